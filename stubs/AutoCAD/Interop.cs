/*
 * Stands in for AutoCAD: the COM application's menu groups, toolbars and menu bar. A menu group
 * is loaded from a CUIX, a zip whose MenuGroup.cui names the group, its toolbars and its menus.
 * Showing a toolbar and inserting a menu in the menu bar each print a line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml.Linq;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadComApplication
    {
        public AcadMenuGroups MenuGroups { get; } = new AcadMenuGroups();

        public List<AcadPopupMenu> MenuBar { get; } = new List<AcadPopupMenu>();
    }

    public class AcadMenuGroups : IEnumerable
    {
        public List<AcadMenuGroup> Groups { get; } = new List<AcadMenuGroup>();

        public IEnumerator GetEnumerator()
        {
            return Groups.GetEnumerator();
        }

        /// <summary>Throws when the file is missing or is not a CUIX. Backslashes are taken as AutoCAD on Windows takes them.</summary>
        public AcadMenuGroup Load(string MenuFileName, object BaseMenu)
        {
            XDocument cui;
            using (ZipArchive cuix = ZipFile.OpenRead(MenuFileName.Replace('\\', Path.DirectorySeparatorChar)))
            using (Stream stream = cuix.GetEntry("MenuGroup.cui").Open())
                cui = XDocument.Load(stream);
            XElement menuGroup = cui.Descendants("MenuGroup").First();
            AcadMenuGroup group = new AcadMenuGroup { Name = (string)menuGroup.Attribute("Name") };
            group.Toolbars.AddRange(menuGroup.Descendants("ToolbarRoot").Elements("Toolbar").Select(toolbar => new AcadToolbar { Name = (string)toolbar.Element("Name") }));
            group.Menus.AddRange(menuGroup.Descendants("PopMenuRoot").Elements("PopMenu").Select(menu => new AcadPopupMenu { Name = (string)menu.Element("Name") }));
            Groups.Add(group);
            return group;
        }
    }

    public class AcadMenuGroup
    {
        public string Name { get; set; }
        public List<AcadToolbar> Toolbars { get; } = new List<AcadToolbar>();
        public List<AcadPopupMenu> Menus { get; } = new List<AcadPopupMenu>();
    }

    public class AcadToolbar
    {
        private bool visible;

        public string Name { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Console.WriteLine("Toolbar " + Name + (value ? " shown." : " hidden."));
            }
        }
    }

    public class AcadPopupMenu
    {
        public string Name { get; set; }

        /// <summary>Inserts the menu at Index, or at the end when Index is past it.</summary>
        public void InsertInMenuBar(object Index)
        {
            List<AcadPopupMenu> menuBar = ApplicationServices.Application.ComApplication.MenuBar;
            int index = Math.Min(Convert.ToInt32(Index), menuBar.Count);
            menuBar.Insert(index, this);
            Console.WriteLine("Menu " + Name + " inserted in the menu bar at " + index + ".");
        }
    }

    /// <summary>
    /// What COM does for a plug-in's embedded interop interfaces: the proxy casts to any interface
    /// and calls the member of the same name on the object behind it. A result that doesn't
    /// implement the interface the caller expects is wrapped the same way.
    /// </summary>
    internal class ComProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly object target;

        private ComProxy(object target) : base(typeof(MarshalByRefObject))
        {
            this.target = target;
        }

        public string TypeName { get; set; }

        internal static object Wrap(object target)
        {
            return new ComProxy(target).GetTransparentProxy();
        }

        public bool CanCastTo(Type fromType, object o)
        {
            return true;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            try
            {
                object result = target.GetType().GetMethod(call.MethodName).Invoke(target, call.Args);
                Type expected = ((MethodInfo)call.MethodBase).ReturnType;
                if (result != null && expected.IsInterface && !expected.IsInstanceOfType(result))
                    result = Wrap(result);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
