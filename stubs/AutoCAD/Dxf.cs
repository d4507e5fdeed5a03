/*
 * Stands in for AutoCAD: reads an ASCII DXF drawing into a Database. Entities: LINE, LWPOLYLINE,
 * ARC, CIRCLE and TEXT; any other entity stays a plain Entity with its DXF name. Tables: the
 * text styles, whose typeface is the one in their ACAD xdata, else their font file's name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        private readonly Dictionary<string, TextStyleTableRecord> textStyles = new Dictionary<string, TextStyleTableRecord>(StringComparer.OrdinalIgnoreCase);

        internal static Database ReadDxf(string fileName)
        {
            // Each record is one object: its group 0 pair (the type) and every pair up to the next 0.
            string[] lines = File.ReadAllLines(fileName);
            List<List<KeyValuePair<int, string>>> records = new List<List<KeyValuePair<int, string>>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                if (code == 0)
                    records.Add(new List<KeyValuePair<int, string>>());
                records.Last().Add(new KeyValuePair<int, string>(code, lines[i + 1]));
            }

            Database db = new Database();
            string section = null;
            foreach (List<KeyValuePair<int, string>> record in records)
            {
                string type = record[0].Value.Trim();
                // A style with no ACAD xdata takes its font file's name as its typeface here,
                // while AutoCAD leaves Font.TypeFace empty for an SHX style.
                if (type == "SECTION")
                    section = Text(record, 2);
                else if (section == "TABLES" && type == "STYLE")
                    db.textStyles[Text(record, 2)] = new TextStyleTableRecord { Font = { TypeFace = Text(record, 1000) ?? Path.GetFileNameWithoutExtension(Text(record, 3) ?? "") } };
                else if (section == "ENTITIES" && type != "ENDSEC")
                    db.Entities.Add(db.ReadEntity(type, record));
            }
            return db;
        }

        private Entity ReadEntity(string type, List<KeyValuePair<int, string>> record)
        {
            Entity entity;
            switch (type)
            {
                case "LINE":
                    entity = new Line { StartPoint = Point(record, 10), EndPoint = Point(record, 11) };
                    break;
                case "ARC":
                case "CIRCLE":
                    // A CIRCLE is built here as a subclass of Arc, and its missing groups 50 and
                    // 51 give both angles 0, so TotalAngle is 2pi; in AutoCAD a Circle does not
                    // derive from Arc.
                    Arc arc = type == "ARC" ? new Arc() : new Circle();
                    arc.Center = Point(record, 10);
                    arc.Radius = Number(record, 40);
                    arc.StartAngle = Number(record, 50) * Math.PI / 180;
                    arc.EndAngle = Number(record, 51) * Math.PI / 180;
                    entity = arc;
                    break;
                case "LWPOLYLINE":
                    Polyline polyline = new Polyline { Closed = ((int)Number(record, 70) & 1) == 1, Elevation = Number(record, 38) };
                    // Each 10 starts a vertex; its 20 and 42 (the bulge) follow it.
                    foreach (KeyValuePair<int, string> pair in record)
                    {
                        int last = polyline.Vertices.Count - 1;
                        if (pair.Key == 10)
                        {
                            polyline.Vertices.Add(new Point2d(Parse(pair.Value), 0));
                            polyline.Bulges.Add(0);
                        }
                        else if (pair.Key == 20)
                            polyline.Vertices[last] = new Point2d(polyline.Vertices[last].X, Parse(pair.Value));
                        else if (pair.Key == 42)
                            polyline.Bulges[last] = Parse(pair.Value);
                    }
                    entity = polyline;
                    break;
                case "TEXT":
                    TextStyleTableRecord style;
                    if (!textStyles.TryGetValue(Text(record, 7) ?? "Standard", out style))
                        style = new TextStyleTableRecord { Font = { TypeFace = "" } };
                    entity = new DBText
                    {
                        TextString = Text(record, 1),
                        Height = Number(record, 40),
                        Position = Point(record, 10),
                        AlignmentPoint = Point(record, 11),
                        HorizontalMode = (TextHorizontalMode)Number(record, 72),
                        VerticalMode = (TextVerticalMode)Number(record, 73),
                        TextStyleId = style.ObjectId
                    };
                    break;
                default:
                    entity = new Entity();
                    break;
            }
            entity.DxfName = type;
            return entity;
        }

        private static string Text(List<KeyValuePair<int, string>> record, int code)
        {
            return record.Where(pair => pair.Key == code).Select(pair => pair.Value).FirstOrDefault();
        }

        private static double Number(List<KeyValuePair<int, string>> record, int code)
        {
            string text = Text(record, code);
            return text == null ? 0 : Parse(text);
        }

        private static double Parse(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static Point3d Point(List<KeyValuePair<int, string>> record, int code)
        {
            return new Point3d(Number(record, code), Number(record, code + 10), Number(record, code + 20));
        }
    }
}
