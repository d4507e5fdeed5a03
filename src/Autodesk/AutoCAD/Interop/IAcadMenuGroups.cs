/*
 * Declares the COM menu groups interface, with type identity, so menu groups can be enumerated
 * with foreach and loaded from a file.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections;

namespace Autodesk.AutoCAD.Interop
{
    #region Classe AcadMenuGroups

    [Guid("403247ae-af21-404c-b205-2ac75e3bf7b3")]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [ComImport]
    public interface IAcadMenuGroups : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enumerator member; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator for foreach.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Maps to the COM Load method; BaseMenu is an optional VARIANT argument.
        /// </summary>
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AcadMenuGroup Load([In, MarshalAs(UnmanagedType.BStr)] string MenuFileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BaseMenu);

    
    }
    #endregion

}
