/*
 * Implements three commands: FDOLSABOUT shows the about box, FDOLSHELP opens the help file named
 * in the resources, and FDOLS turns a selection into line style path data. FDOLS asks for two
 * points and keeps their distance as the repeat length. It then reads each selected line, arc,
 * polyline, circle and text inside one read-only transaction. Coordinates are written relative to
 * the first picked point with three decimals, with open shapes going to one path and closed shapes
 * to a fill path. The local endPoint carries the end of the previous open shape, so touching
 * shapes join into one continuous path; results land in public static fields before the result
 * window opens.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;


namespace FdoLinestyle
{
    public class FdoLinestyle
    {
        private static Editor ed;
        /// <summary>
        /// These three are reassigned on every FDOLS run; the transaction is started and disposed
        /// within that one command.
        /// </summary>
        public static Database db;
        public static TransactionManager tm;
        public static Transaction myT;
        /// <summary>
        /// m_sRes gets the open path from lines, arcs and open polylines; m_sFillRes gets closed
        /// polylines and circles, each subpath ending in Z.
        /// </summary>
        public static string m_sRes="";
        public static string m_sFillRes="";
        /// <summary>
        /// Repeat length, the distance between the two picked points, formatted like the
        /// coordinates.
        /// </summary>
        public static string m_sResRepeat = "";
        /// <summary>
        /// The text fields describe only the last text object processed, because each text
        /// overwrites them. Only m_sTxtValue is cleared at the start of FDOLS, so with no text
        /// selected the others keep values from an earlier run.
        /// </summary>
        public static string m_sTxtHorAlign = "";
        public static string m_sTxtVerAlign = "";
        public static string m_sTxtValue = "";
        public static string m_sTxtFont = "";
        public static string m_sTxtHeight = "";
        public static string m_sTxtX = "";
        public static string m_sTxtY = "";
        /// <summary>
        /// Counts every selected object, including ones that add nothing to the output.
        /// </summary>
        public static int m_Selected = 0;

       [CommandMethod("FDOLSABOUT")]
        public static void fdoLsAbout()
        {
            // Shown modeless, so the command returns at once.
            AboutBox1 acboxForm = new AboutBox1();
            acboxForm.Show();
            
        }


       [CommandMethod("FDOLSHELP")]
       public static void fdoLsHelp()
       {
       
            // The help file name comes from the embedded FdoLSRes resources and is resolved
            // against the module folder; the shell then opens it with its associated program.
            System.Resources.ResourceManager vResources = new System.Resources.ResourceManager("FdoLinestyle.FdoLSRes", System.Reflection.Assembly.GetExecutingAssembly());
            string helpFile = (Utils.getModulePath() + System.IO.Path.DirectorySeparatorChar + vResources.GetString("fdolshelp"));
            System.Diagnostics.Process.Start(helpFile);
      
       }



        [CommandMethod("FDOLS")]
        public static void fdoLs()
        {
            // A fixed en-US culture keeps the decimal separator a dot on any system locale, so the
            // comma between X and Y stays unambiguous; F3 gives three decimals, e.g. 2.5 becomes
            // 2.500.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-us");
            string pattern = "F3";
            
            Autodesk.AutoCAD.Geometry.Point3d startPoint = new Autodesk.AutoCAD.Geometry.Point3d();            
            string lineResult="";
           
            string fillResult = "";
            
            string entityResult="";
            // End of the last open shape written; it starts at the origin, so the first line or
            // arc gets M unless it begins exactly at (0,0,0).
            Autodesk.AutoCAD.Geometry.Point3d endPoint = new Autodesk.AutoCAD.Geometry.Point3d();
            Autodesk.AutoCAD.Geometry.CircularArc2d arc2d = new Autodesk.AutoCAD.Geometry.CircularArc2d();
            string largeArcFlag = "";   
            string sweepFlag = ""; 
            System.Resources.ResourceManager vResources = new System.Resources.ResourceManager("FdoLinestyle.FdoLSRes", System.Reflection.Assembly.GetExecutingAssembly());

            m_sTxtValue = "";
            db = HostApplicationServices.WorkingDatabase;

            tm = db.TransactionManager;
            ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;            
            // Used only for reading; every exit after this point disposes it without a commit.
            myT = tm.StartTransaction();
            Autodesk.AutoCAD.EditorInput.PromptPointResult startPointResult = ed.GetPoint(vResources.GetString("StartPoint"));
            // A cancelled pick ends the command like a cancelled selection below.
            if (startPointResult.Status != PromptStatus.OK)
            {
                myT.Dispose();
                return;
            }
            Autodesk.AutoCAD.EditorInput.PromptPointResult endPointResult = ed.GetPoint(vResources.GetString("EndPoint"));
            if (endPointResult.Status != PromptStatus.OK)
            {
                myT.Dispose();
                return;
            }

            
            // Straight distance between the picks, e.g. (10,5) and (30,5) give 20.000.
            m_sResRepeat = endPointResult.Value.DistanceTo(startPointResult.Value).ToString(pattern, culture);

            // <OR ... OR> lets an object pass when it matches any one of the names; LWPOLYLINE
            // arrives below as Polyline and TEXT as DBText.
            TypedValue[] acTypValAr = new TypedValue[7];
            acTypValAr.SetValue(new TypedValue((int)DxfCode.Operator,"<OR"), 0);
            acTypValAr.SetValue(new TypedValue((int)DxfCode.Start,"LWPOLYLINE"), 1);
            acTypValAr.SetValue(new TypedValue((int)DxfCode.Start,"LINE"), 2);
            acTypValAr.SetValue(new TypedValue((int)DxfCode.Start,"ARC"), 3);
            acTypValAr.SetValue(new TypedValue((int)DxfCode.Start,"CIRCLE"), 4);
            acTypValAr.SetValue(new TypedValue((int)DxfCode.Start, "TEXT"), 5);
            acTypValAr.SetValue(new TypedValue((int)DxfCode.Operator,"OR>"), 6);
            SelectionFilter acSelFtr = new SelectionFilter(acTypValAr);
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = ed.GetSelection(acSelFtr);

            Autodesk.AutoCAD.EditorInput.SelectionSet acSSet = psr.Value;

            // A cancelled or empty selection ends the command without touching m_sRes or
            // m_sFillRes and without opening the result window.
            if (psr.Value == null)
            {
                myT.Dispose();
                return;
            }

            if (psr.Value.Count < 1)
            {
                myT.Dispose();
                return;
            }

            m_Selected = psr.Value.Count;
           
            ObjectId[] objectIds = acSSet.GetObjectIds();

            foreach (ObjectId objId in objectIds)
            {
                // Collects one polyline or circle before it is routed to the line or fill result.
                entityResult = "";
                Entity ent = (Entity)myT.GetObject(objId, OpenMode.ForRead, false);
                switch (ent.GetType().FullName)
                {
                    case "Autodesk.AutoCAD.DatabaseServices.MPolygon":
                        break;
                    case "Autodesk.AutoCAD.DatabaseServices.Line":
                        Autodesk.AutoCAD.DatabaseServices.Line line = (Autodesk.AutoCAD.DatabaseServices.Line)ent;
                        startPoint = line.StartPoint;

                        // A line that starts where the previous open shape ended continues with L;
                        // otherwise M starts a new subpath. With first point (10,5), a line
                        // (12,5)-(15,5) gives "M 2.000,0.000 L 5.000,0.000 ", and a next line from
                        // (15,5) adds "L 5.000,0.000 " before its own end.
                        if (startPoint != endPoint)
                        {
                            lineResult += "M " + (startPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture) + " ";
                        }
                        else
                        {
                            lineResult += "L " + (startPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture) + " ";
                        }
                        
                        lineResult +="L " + (line.EndPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (line.EndPoint.Y - startPointResult.Value.Y).ToString(pattern, culture) + " ";
              
               
                        // Becomes the join point tested by the next line, arc or open polyline.
                        endPoint = line.EndPoint;

                        break;
                    case "Autodesk.AutoCAD.DatabaseServices.Polyline":
                        Autodesk.AutoCAD.DatabaseServices.Polyline poly = (Autodesk.AutoCAD.DatabaseServices.Polyline)ent;

                        // A closed polyline whose closing segment is an arc runs one step more, so
                        // that arc is written back to vertex 0.
                        for (int k = 0; k < poly.NumberOfVertices + (poly.Closed && poly.GetSegmentType(poly.NumberOfVertices - 1) == Autodesk.AutoCAD.DatabaseServices.SegmentType.Arc ? 1 : 0); k++)
                        {

                            startPoint = poly.GetPoint3dAt(k % poly.NumberOfVertices);

                            if (k == 0)
                            {
                                // The first vertex only moves the pen. It is skipped when an open
                                // polyline continues from the previous end, but a closed one
                                // always opens its own subpath so that its Z returns to its own
                                // first vertex.
                                if (startPoint != endPoint || poly.Closed == true)
                                {
                                    entityResult += "M " + (startPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture) + " ";                                                                
                                }
                            }
                            else
                            {
                                // Segment k-1 runs from vertex k-1 to vertex k, so its type
                                // decides how vertex k is reached: by an arc to the arc's end
                                // point or by a straight L.
                                if (poly.GetSegmentType(k - 1) == Autodesk.AutoCAD.DatabaseServices.SegmentType.Arc)
                                {

                                    arc2d = poly.GetArcSegment2dAt(k - 1);

                                    // Sweep flag is 1 for a clockwise bulge and 0 for a
                                    // counterclockwise one.
                                    if (arc2d.IsClockWise)
                                    {
                                        sweepFlag = "1 ";
                                    }
                                    else
                                    {
                                        sweepFlag = "0 ";
                                    }

                                    // Large-arc flag: the angle span is converted to degrees, so a
                                    // 90° segment gives 0 and a 270° one gives 1.
                                    if (((arc2d.EndAngle - arc2d.StartAngle) / (Math.PI / 180)) < 180)
                                    {
                                        largeArcFlag = "0 ";
                                    }
                                    else
                                    {
                                        largeArcFlag = "1 ";
                                    }


                                    // Written as "A rx,ry rotation large-arc sweep x,y", with the
                                    // radius repeated for both axes and rotation 0.
                                    entityResult += "A " + arc2d.Radius.ToString(pattern, culture) + "," + arc2d.Radius.ToString(pattern, culture) + " 0 " + largeArcFlag + sweepFlag + (arc2d.EndPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (arc2d.EndPoint.Y - startPointResult.Value.Y).ToString(pattern, culture);
                          
                                }
                                else
                                {
            
                                    entityResult += "L " + (startPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture) + " ";  
                                
                                }
                         
                            }
                        }
                        // Z closes back to the first vertex, so no separate straight segment to
                        // vertex 0 is written; closed shapes leave endPoint unchanged.
                        if (poly.Closed == true)
                        {
                            entityResult += "Z ";
                            fillResult += entityResult;
                        }
                        else
                        {
                            lineResult += entityResult;
                            // startPoint still holds the last vertex, which becomes the join point
                            // for the next open shape.
                            endPoint = startPoint;
                        }
                        break;
                    case "Autodesk.AutoCAD.DatabaseServices.Arc":
                        Autodesk.AutoCAD.DatabaseServices.Arc arc = (Autodesk.AutoCAD.DatabaseServices.Arc)ent;
                        startPoint = arc.StartPoint;
                        if (startPoint != endPoint)
                        {
                            lineResult += "M " + (startPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture) + " ";                                                                  
                        }

                        // Arc entities run counterclockwise from StartPoint to EndPoint, so the
                        // sweep flag is always 0, matching counterclockwise polyline arcs.
                        sweepFlag = "0 ";

                        // TotalAngle is in radians; converted to degrees, anything under 180 gives
                        // large-arc 0.
                        if ((arc.TotalAngle / (Math.PI / 180)) < 180)
                        {
                            largeArcFlag = "0 ";
                        }
                        else
                        {
                            largeArcFlag = "1 ";
                        }


                        lineResult += "A " + arc.Radius.ToString(pattern,culture) + "," + arc.Radius.ToString(pattern,culture) + " 0 " + largeArcFlag + sweepFlag + (arc.EndPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (arc.EndPoint.Y - startPointResult.Value.Y).ToString(pattern,culture);
                      
                        endPoint = arc.EndPoint;
                        break;
                    case "Autodesk.AutoCAD.DatabaseServices.Circle":

                        Autodesk.AutoCAD.DatabaseServices.Circle circle = (Autodesk.AutoCAD.DatabaseServices.Circle)ent;

                        // A circle is written as two half arcs, because a single arc whose start
                        // and end coincide cannot describe a full turn. Each half spans exactly
                        // 180°, so large-arc is 1.
                        largeArcFlag = "1 ";
                        sweepFlag = "0 "; 

                        // For a closed curve StartPoint and EndPoint coincide, so the second half
                        // arc ends where the M began.
                        startPoint = circle.StartPoint;
                        entityResult += "M " + (startPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture) + " ";

                        // Half the circumference along the curve reaches the point opposite the
                        // start; for radius 2 the distance is 2π, about 6.283.
                        startPoint = circle.GetPointAtDist((circle.Radius * 2 * Math.PI)/2);

                        entityResult += "A " + circle.Radius.ToString(pattern, culture) + "," + circle.Radius.ToString(pattern, culture) + " 0 " + largeArcFlag + sweepFlag + (startPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture);

                        entityResult += "A " + circle.Radius.ToString(pattern, culture) + "," + circle.Radius.ToString(pattern, culture) + " 0 " + largeArcFlag + sweepFlag + (circle.EndPoint.X - startPointResult.Value.X).ToString(pattern, culture) + "," + (circle.EndPoint.Y - startPointResult.Value.Y).ToString(pattern, culture);
                 
                        entityResult += "Z ";
                        // Circles always go to the fill result and never move endPoint.
                        fillResult += entityResult;
 
                        break;
                    case "Autodesk.AutoCAD.DatabaseServices.DBText":
                        Autodesk.AutoCAD.DatabaseServices.DBText acDBText = (Autodesk.AutoCAD.DatabaseServices.DBText)ent;

                        // Left, Center and Right map directly; any other horizontal mode is
                        // reported as Center.
                        switch (acDBText.HorizontalMode)
                        {
                            case Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode.TextLeft:
                                m_sTxtHorAlign = "'Left'";
                                break;
                            case Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode.TextCenter:
                                m_sTxtHorAlign = "'Center'";
                                break;
                            case Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode.TextRight:
                                m_sTxtHorAlign = "'Right'";
                                break;
                            default:
                                m_sTxtHorAlign = "'Center'";
                                break;
                        }

                        // Baseline, Bottom, Top and middle map directly; any other vertical mode
                        // is reported as Halfline.
                        switch (acDBText.VerticalMode)
                        {
                            case Autodesk.AutoCAD.DatabaseServices.TextVerticalMode.TextBase:
                                m_sTxtVerAlign = "'Baseline'";
                                break;
                            case Autodesk.AutoCAD.DatabaseServices.TextVerticalMode.TextBottom:
                                m_sTxtVerAlign = "'Bottom'";
                                break;
                            case Autodesk.AutoCAD.DatabaseServices.TextVerticalMode.TextTop:
                                m_sTxtVerAlign = "'Top'";
                                break;
                            case Autodesk.AutoCAD.DatabaseServices.TextVerticalMode.TextVerticalMid:
                                m_sTxtVerAlign = "'Halfline'";
                                break;
                            default:
                                m_sTxtVerAlign = "'Halfline'";
                                break;
                        }

                        // Values are wrapped in single quotes as they are written.
                        m_sTxtValue = "'" + acDBText.TextString + "'";

                        // Opened through its ObjectId within the running transaction, only to read
                        // the typeface name of the text style.
                        Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord txtRec = (Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord)acDBText.TextStyleId.GetObject(OpenMode.ForRead);
                        m_sTxtFont = "'" + txtRec.Font.TypeFace + "'";

                        m_sTxtHeight = acDBText.Height.ToString(pattern, culture);

                        // Default alignment places text by Position; every other alignment places
                        // it by AlignmentPoint, so that point is the one written.
                        if (acDBText.IsDefaultAlignment == true)
                        {
                            startPoint = acDBText.Position;
                        }
                        else
                        {
                            startPoint = acDBText.AlignmentPoint;
                        }

                        m_sTxtX = (startPoint.X - startPointResult.Value.X).ToString(pattern, culture);
                        m_sTxtY = (startPoint.Y - startPointResult.Value.Y).ToString(pattern, culture);

                        break;
                    default:
                        break;
                }
            
            }

            // Ends the transaction; nothing in the drawing was changed.
            myT.Dispose();

            // Both results are stored before the window opens, so they are already set when it is
            // shown.
            m_sRes = lineResult;
            m_sFillRes = fillResult;

    
            SymbolDefResult resultForm = new SymbolDefResult();
            resultForm.Show();
        }
    
    }

    

}
