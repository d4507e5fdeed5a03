/*
 * Stands in for AutoCAD: the host. `acad <plug-in.dll> [drawing.dxf]` opens the drawing (or an
 * empty one), loads the plug-in, calls Initialize on each IExtensionApplication in it, then runs
 * the [CommandMethod]s typed at the Command: prompt until QUIT or the end of input, and calls
 * Terminate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices
{
    internal static class Host
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 1)
                Core.Application.DocumentManager.Open(args[1]);
            Type[] types = Assembly.LoadFrom(args[0]).GetTypes();
            List<IExtensionApplication> apps = types.Where(type => typeof(IExtensionApplication).IsAssignableFrom(type))
                .Select(type => (IExtensionApplication)Activator.CreateInstance(type)).ToList();
            apps.ForEach(app => app.Initialize());
            Dictionary<string, MethodInfo> commands = types.SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .Where(method => method.IsDefined(typeof(CommandMethodAttribute)))
                .ToDictionary(method => method.GetCustomAttribute<CommandMethodAttribute>().GlobalName.ToUpperInvariant());
            while (true)
            {
                Console.Write("\nCommand: ");
                string name = Console.ReadLine()?.Trim().ToUpperInvariant();
                if (name == null || name == "QUIT")
                    break;
                MethodInfo command;
                if (!commands.TryGetValue(name, out command))
                {
                    Console.WriteLine("Unknown command \"" + name + "\".");
                    continue;
                }
                try
                {
                    command.Invoke(null, null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(e.InnerException.Message);
                }
                // A window the command opened stays usable until it is closed.
                while (System.Windows.Forms.Application.OpenForms.Count > 0)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            apps.ForEach(app => app.Terminate());
        }
    }
}
