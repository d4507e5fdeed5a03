/*
 * Stands in for AutoCAD: the application object and its documents. The active document is the
 * drawing last opened, or an empty one.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Interop;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        /// <summary>The COM application, which holds the menu groups and the menu bar.</summary>
        public static readonly AcadComApplication ComApplication = new AcadComApplication();

        /// <summary>The COM application as COM hands it out: it answers any interface by member name.</summary>
        public static object AcadApplication
        {
            get { return ComProxy.Wrap(ComApplication); }
        }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; private set; } = new Document(new Database());

        /// <summary>Reads a DXF drawing and makes it the active document.</summary>
        public Document Open(string fileName)
        {
            MdiActiveDocument = new Document(Database.ReadDxf(fileName));
            return MdiActiveDocument;
        }
    }

    public class Document
    {
        internal Document(Database database)
        {
            Database = database;
            Editor = new Editor(database);
        }

        public Database Database { get; }
        public Editor Editor { get; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}
