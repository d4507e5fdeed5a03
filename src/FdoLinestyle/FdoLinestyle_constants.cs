/*
 * Locates the add-in's own DLL on disk and reads string settings from the .config file beside it,
 * with Constants exposing two of those settings as static fields. The first read of
 * Constants.APP_NAME or COMPANY_NAME runs GetAppSetting. That call goes through getModulePath to
 * getModuleFile, which resolves the DLL path; the path is then trimmed to its folder and the
 * matching configuration is opened. Failures along the way show an error dialog titled with
 * Constants.APP_NAME and return null or an empty string instead of throwing.
 */
using System;
using System.IO;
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
    public class Constants
    {
        public Constants()
        {
        }

        /// <summary>
        /// Evaluated once, when Constants is first used; the shown code never reassigns these
        /// fields, so later edits to the config file are not picked up.
        /// </summary>
        public static string APP_NAME = Utils.GetAppSetting("AppName");
        public static string COMPANY_NAME = Utils.GetAppSetting("CompanyName");
    }
    public class Utils
    {
        #region Path helpers
        public static string getModulePath()
        {

            // Built only to read the error text for the dialog; it uses the same key that
            // FdoLSRes.ERR_MODULE_PATH looks up.
            System.Resources.ResourceManager stringsResourceManager = new System.Resources.ResourceManager("FdoLinestyle.FdoLSRes", System.Reflection.Assembly.GetExecutingAssembly());

            try
            {
                string module_path = getModuleFile();
                // Cuts at the last directory separator, so "C:\\Addins\\FdoLinestyle.dll" becomes
                // "C:\\Addins"; a path without one makes Substring throw and shows the error
                // dialog.
                module_path = module_path.Substring(0, module_path.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                return module_path;
            }
            catch
            {
                MessageBox.Show(stringsResourceManager.GetString("ERR_MODULE_PATH"), Constants.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached only after the dialog, so callers get null when the path cannot be
            // determined.
            return null;
        }

        public static string getModuleFile()
        {

            System.Resources.ResourceManager stringsResourceManager = new System.Resources.ResourceManager("FdoLinestyle.FdoLSRes", System.Reflection.Assembly.GetExecutingAssembly());

            try
            {
                System.Reflection.Module[] asmMods = System.Reflection.Assembly.GetExecutingAssembly().GetModules(false);
                // GetModules(false) leaves out resource modules; the first entry is taken, and its
                // FullyQualifiedName gives the full path including the file name.
                System.Reflection.Module asmMod = asmMods[0];
                return asmMod.FullyQualifiedName;
            }
            catch
            {
                MessageBox.Show(stringsResourceManager.GetString("ERR_MODULE_PATH"), Constants.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Null after the error dialog; getModulePath then fails on that null and shows the
            // same dialog a second time.
            return null;
        }
        public static string getcuiPath()
        {
            // Returns the current user's roaming application-data folder, which is unrelated to
            // where the module itself lives.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
        #endregion

        #region Configuration
        public static string GetAppSetting(string key)
        {

            try
            {
                // The configuration read is FdoLinestyle.dll.config beside the module; a null
                // module path gives the separator and "FdoLinestyle.dll" alone.
                System.Configuration.Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(getModulePath() + System.IO.Path.DirectorySeparatorChar + "FdoLinestyle.dll");

                // Indexing Settings with a key that is not present yields null rather than
                // throwing, which the check below handles.
                System.Configuration.KeyValueConfigurationElement keyValueElement = configuration.AppSettings.Settings[key];

                if (keyValueElement != null)
                {
                    string keyValue = keyValueElement.Value;
                    // A missing value and an empty value both come back as an empty string, as
                    // does an absent key, so callers cannot tell these cases apart.
                    if (!string.IsNullOrEmpty(keyValue))
                        return keyValue;
                    else
                        return string.Empty;
                }

            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable config file, is shown to the user and then
                // returned as an empty string.
                MessageBox.Show(ex.Message, Constants.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
            // Reached when the key is not present in appSettings.
            return string.Empty;
        }
        #endregion
    }

}
