using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static FdoLinestyle.FdoLinestyle;

namespace FdoLinestyle.Tests
{
    /// <summary>Drives the plug-in as the stand-in host does: a drawing opened, prompts answered on standard input.</summary>
    static class Acad
    {
        public const string Sample = "sample.dxf";

        /// <summary>Runs the command with the drawing open and the answers given; returns what it printed.</summary>
        public static string Run(Action command, string drawing, params string[] answers)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(drawing);
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", answers)));
            Console.SetOut(output);
            command();
            return output.ToString();
        }

        /// <summary>FDOLS from (0,0) to (20,0) on the drawing; the result window it opened, if any.</summary>
        public static SymbolDefResult Fdols(string drawing, string selection = "ALL")
        {
            Run(fdoLs, drawing, "0,0", "20,0", selection);
            return Window<SymbolDefResult>();
        }

        public static T Window<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().SingleOrDefault();
        }

        /// <summary>A drawing of the entities given as space-separated DXF group codes and values, e.g. "LINE 10 0 20 1 11 5 21 1".</summary>
        public static string Drawing(params string[] entities)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, ("0 SECTION 2 ENTITIES 0 " + string.Join(" 0 ", entities) + " 0 ENDSEC 0 EOF").Split(' '));
            return path;
        }
    }
}
