/*
 * Stands in for AutoCAD: the command line. Messages go to the console; a point or a selection is
 * answered by a line of standard input.
 */
using System;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        private readonly Database database;

        internal Editor(Database database)
        {
            this.database = database;
        }

        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        /// <summary>Reads "x,y" or "x,y,z"; any other answer cancels the pick and leaves Value at (0,0,0).</summary>
        public PromptPointResult GetPoint(string message)
        {
            Console.Write(message);
            double[] xyz = new double[3];
            string[] parts = (Console.ReadLine() ?? "").Split(',');
            bool picked = parts.Length >= 2 && parts.Length <= 3
                && parts.Select((part, i) => double.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out xyz[i])).All(ok => ok);
            return new PromptPointResult { Status = picked ? PromptStatus.OK : PromptStatus.Cancel, Value = picked ? new Point3d(xyz[0], xyz[1], xyz[2]) : new Point3d() };
        }

        /// <summary>"ALL" selects every entity that passes the filter, in drawing order; an empty line selects nothing.</summary>
        public PromptSelectionResult GetSelection(SelectionFilter filter)
        {
            Console.Write("Select objects: ");
            if ((Console.ReadLine() ?? "").Trim().ToUpperInvariant() != "ALL")
                return new PromptSelectionResult();
            ObjectId[] ids = database.Entities.Where(entity => filter.Names.Contains(entity.DxfName)).Select(entity => entity.ObjectId).ToArray();
            return new PromptSelectionResult { Value = new SelectionSet(ids) };
        }
    }

    public enum PromptStatus
    {
        OK,
        Cancel
    }

    public class PromptPointResult
    {
        public PromptStatus Status { get; internal set; }
        public Point3d Value { get; internal set; }
    }

    public class PromptSelectionResult
    {
        public SelectionSet Value { get; internal set; }
    }

    public class SelectionSet
    {
        private readonly ObjectId[] ids;

        internal SelectionSet(ObjectId[] ids)
        {
            this.ids = ids;
        }

        public int Count
        {
            get { return ids.Length; }
        }

        public ObjectId[] GetObjectIds()
        {
            return ids;
        }
    }

    /// <summary>An entity passes when its DXF name is one of the DxfCode.Start values.</summary>
    public class SelectionFilter
    {
        internal readonly string[] Names;

        public SelectionFilter(TypedValue[] value)
        {
            Names = value.Where(typed => typed.TypeCode == (int)DxfCode.Start).Select(typed => (string)typed.Value).ToArray();
        }
    }
}
