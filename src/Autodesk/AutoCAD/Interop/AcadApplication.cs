/*
 * Declares the COM application interface, with type identity, so the menu groups of the running
 * application can be reached. Its Guid and DispId must be those of the host's type library.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
    [Guid("b0f1c1e5-8a6e-4f38-9c59-3a2f1d6e7c41")]
    [TypeIdentifier]
    [ComImport]
    public interface AcadApplication
    {
        [DispId(0x60020008)]
        IAcadMenuGroups MenuGroups { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
