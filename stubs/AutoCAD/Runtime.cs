/*
 * Stands in for AutoCAD: the Runtime types a plug-in names, and empty placeholders for the
 * Windows and Colors namespaces, which the plug-in imports and does not use.
 */
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Initialize runs when the host loads the plug-in, Terminate when it quits.</summary>
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    /// <summary>Marks a public static method as the command typed at the prompt under GlobalName.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }

    public class RXObject
    {
    }

    public class RXClass
    {
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class PaletteSet
    {
    }
}

namespace Autodesk.AutoCAD.Colors
{
    public class EntityColor
    {
    }
}
