/*
 * Stands in for AutoCAD: the drawing database as far as the plug-in reads it. Every value is
 * computed from the entities and text styles that Dxf.cs read from the opened drawing.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite, ForNotify }

    public enum SegmentType { Line, Arc, Coincident, Point, Empty }

    /// <summary>Numbered as DXF group 72 numbers them.</summary>
    public enum TextHorizontalMode { TextLeft, TextCenter, TextRight, TextAlign, TextMid, TextFit }

    /// <summary>Numbered as DXF group 73 numbers them.</summary>
    public enum TextVerticalMode { TextBase, TextBottom, TextVerticalMid, TextTop }

    public enum DxfCode { Operator = -4, Start = 0 }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = typeCode;
            Value = value;
        }

        public int TypeCode { get; }
        public object Value { get; }
    }

    public class ResultBuffer
    {
    }

    public static class HostApplicationServices
    {
        /// <summary>The database of the active document.</summary>
        public static Database WorkingDatabase
        {
            get { return ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database; }
        }
    }

    public partial class Database
    {
        /// <summary>The entities of model space, in drawing order.</summary>
        public readonly List<Entity> Entities = new List<Entity>();

        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }

    public class TransactionManager
    {
        public Transaction StartTransaction()
        {
            return new Transaction();
        }
    }

    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            return id.GetObject(mode);
        }

        public void Dispose()
        {
        }
    }

    public struct ObjectId
    {
        private readonly DBObject dbObject;

        internal ObjectId(DBObject dbObject)
        {
            this.dbObject = dbObject;
        }

        public DBObject GetObject(OpenMode mode)
        {
            return dbObject;
        }
    }

    public class DBObject
    {
        public ObjectId ObjectId
        {
            get { return new ObjectId(this); }
        }
    }

    public class FontDescriptor
    {
        public string TypeFace { get; set; }
    }

    public class TextStyleTableRecord : DBObject
    {
        public FontDescriptor Font { get; } = new FontDescriptor();
    }

    /// <summary>Any entity; DxfName is the type name the drawing gives it, which a selection filter tests.</summary>
    public class Entity : DBObject
    {
        public string DxfName { get; set; }
    }

    public class Line : Entity
    {
        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
    }

    /// <summary>Counterclockwise from StartAngle to EndAngle, both in radians.</summary>
    public class Arc : Entity
    {
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }

        public Point3d StartPoint
        {
            get { return PointAt(StartAngle); }
        }

        public Point3d EndPoint
        {
            get { return PointAt(EndAngle); }
        }

        /// <summary>EndAngle - StartAngle, in (0, 2pi].</summary>
        public double TotalAngle
        {
            get
            {
                double angle = (EndAngle - StartAngle) % (2 * Math.PI);
                return angle <= 0 ? angle + 2 * Math.PI : angle;
            }
        }

        internal Point3d PointAt(double angle)
        {
            return new Point3d(Center.X + Radius * Math.Cos(angle), Center.Y + Radius * Math.Sin(angle), Center.Z);
        }
    }

    /// <summary>A full turn that starts and ends at angle 0; it shares the arc's geometry.</summary>
    public class Circle : Arc
    {
        public Point3d GetPointAtDist(double value)
        {
            return PointAt(value / Radius);
        }
    }

    public class Polyline : Entity
    {
        /// <summary>Each vertex with the bulge of the segment that leaves it.</summary>
        public readonly List<Point2d> Vertices = new List<Point2d>();
        public readonly List<double> Bulges = new List<double>();

        public bool Closed { get; set; }
        public double Elevation { get; set; }

        public int NumberOfVertices
        {
            get { return Vertices.Count; }
        }

        public Point3d GetPoint3dAt(int value)
        {
            return new Point3d(Vertices[value].X, Vertices[value].Y, Elevation);
        }

        public SegmentType GetSegmentType(int index)
        {
            return Bulges[index] != 0 ? SegmentType.Arc : SegmentType.Line;
        }

        /// <summary>The arc from vertex index to the next one, with the included angle 4 atan |bulge|.</summary>
        public CircularArc2d GetArcSegment2dAt(int index)
        {
            Point2d start = Vertices[index];
            Point2d end = Vertices[(index + 1) % Vertices.Count];
            double angle = 4 * Math.Atan(Math.Abs(Bulges[index]));
            double chord = Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Y - start.Y) * (end.Y - start.Y));
            return new CircularArc2d
            {
                Radius = chord / (2 * Math.Sin(angle / 2)),
                IsClockWise = Bulges[index] < 0,
                StartAngle = 0,
                EndAngle = angle,
                EndPoint = end
            };
        }
    }

    public class DBText : Entity
    {
        public string TextString { get; set; }
        public double Height { get; set; }
        public Point3d Position { get; set; }
        public Point3d AlignmentPoint { get; set; }
        public TextHorizontalMode HorizontalMode { get; set; }
        public TextVerticalMode VerticalMode { get; set; }
        public ObjectId TextStyleId { get; set; }

        public bool IsDefaultAlignment
        {
            get { return HorizontalMode == TextHorizontalMode.TextLeft && VerticalMode == TextVerticalMode.TextBase; }
        }
    }
}
