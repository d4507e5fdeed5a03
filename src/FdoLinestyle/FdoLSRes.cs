/*
 * Gives the add-in typed, read-only access to localized strings kept in the assembly's embedded
 * resources under the base name FdoLinestyle.FdoLSRes. Each string property passes its own key and
 * the shared Culture value to one ResourceManager, which is created on first use and then reused
 * for later lookups. Setting Culture before reading a property changes the language of that lookup
 * and of every later one. Leaving Culture null lets ResourceManager fall back to the current UI
 * culture.
 */
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;

using RXObject    = Autodesk.AutoCAD.Runtime.RXObject;
using RXClass     = Autodesk.AutoCAD.Runtime.RXClass;
using ResultBuffer = Autodesk.AutoCAD.DatabaseServices.ResultBuffer;
using TypedValue  = Autodesk.AutoCAD.DatabaseServices.TypedValue;
using DxfCode     = Autodesk.AutoCAD.DatabaseServices.DxfCode;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;

namespace FdoLinestyle
{
    class FdoLSRes
    {
        /// <summary>
        /// Internal, and every member is static, so instances serve no purpose outside the
        /// assembly.
        /// </summary>
        internal FdoLSRes()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Builds the manager only on the first access; later calls return the cached
                // instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name, namespace plus file
                    // name, or GetString lookups throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FdoLinestyle.FdoLSRes", typeof(FdoLSRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Assigning a culture here affects all the string properties below, since each passes
        /// resourceCulture to GetString.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, which makes lookups use the thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static string AppDescription
        {
            get
            {
                // GetString returns null rather than throwing when the key is absent, so callers
                // of any of these properties may receive null.
                return ResourceManager.GetString("AppDescription", resourceCulture);
            }
        }

        internal static string AppLoaded
        {
            get
            {
                return ResourceManager.GetString("AppLoaded", resourceCulture);
            }
        }

        internal static string CUIX
        {
            get
            {
                return ResourceManager.GetString("CUIX", resourceCulture);
            }
        }

        internal static string EndPoint
        {
            get
            {
                return ResourceManager.GetString("EndPoint", resourceCulture);
            }
        }

        internal static string ERR_MODULE_PATH
        {
            get
            {
                // Same key that Utils reads through its own ResourceManager when it cannot
                // determine the module path.
                return ResourceManager.GetString("ERR_MODULE_PATH", resourceCulture);
            }
        }

        internal static string fdolshelp
        {
            get
            {
                return ResourceManager.GetString("fdolshelp", resourceCulture);
            }
        }

        internal static string FillColor
        {
            get
            {
                return ResourceManager.GetString("FillColor", resourceCulture);
            }
        }

        internal static string InitError
        {
            get
            {
                return ResourceManager.GetString("InitError", resourceCulture);
            }
        }

        internal static string LineColor
        {
            get
            {
                return ResourceManager.GetString("LineColor", resourceCulture);
            }
        }

        internal static string LineWeight
        {
            get
            {
                return ResourceManager.GetString("LineWeight", resourceCulture);
            }
        }

        internal static string SaveXmlFilter
        {
            get
            {
                return ResourceManager.GetString("SaveXmlFilter", resourceCulture);
            }
        }

        internal static string SelectedObjects
        {
            get
            {
                return ResourceManager.GetString("SelectedObjects", resourceCulture);
            }
        }

        internal static string StartPoint
        {
            get
            {
                return ResourceManager.GetString("StartPoint", resourceCulture);
            }
        }

        internal static string TEXTVALUE
        {
            get
            {
                // Lookups are case-sensitive by default, so the key must match the stored name
                // exactly.
                return ResourceManager.GetString("TEXTVALUE", resourceCulture);
            }
        }
    }
}
