/*
 * Runs when AutoCAD loads the assembly. It prints a loaded message when a drawing is open and,
 * unless a menu group named FDOLINESTYLE is already present, loads the add-in's CUIX file through
 * the COM application object. It then shows that group's toolbars and adds its pulldown menus to
 * the menu bar. Any exception on this path is shown in a message box and Terminate is called.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;

namespace FdoLinestyle
{
    public class FdoLsApp : IExtensionApplication
    {
        public void Initialize()
        {
 
            System.Resources.ResourceManager vResources = new System.Resources.ResourceManager("FdoLinestyle.FdoLSRes", System.Reflection.Assembly.GetExecutingAssembly());
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Editor.WriteMessage(vResources.GetString("AppLoaded"));

            try
            {

                // APP_NAME is used both in the CUIX path and as the message box caption.
                if (string.IsNullOrEmpty(Constants.APP_NAME))
                {
                    MessageBox.Show(vResources.GetString("ERR_MODULE_PATH"), Constants.APP_NAME, 
                        System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Terminate();
                }

                    // Interop inizialization
                Autodesk.AutoCAD.Interop.AcadApplication oApp = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
            
                // Il menu è già caricato
                foreach (Autodesk.AutoCAD.Interop.AcadMenuGroup oGroup in oApp.MenuGroups)
                { 
                    // Returning here keeps the menu group from being loaded twice.
                    if (oGroup.Name == "FDOLINESTYLE") 
                    {
                        return;
                    }
                }

                  // Builds "<cui
                  // path>\Autodesk\ApplicationPlugins\<COMPANY_NAME>\<APP_NAME>\<CUIX>", with the
                  // file name taken from the resources.
                  string cuiPath = Utils.getcuiPath();
              
                    cuiPath += @"\";

                    // Carica il menu            
                    cuiPath += @"Autodesk\ApplicationPlugins" + @"\";
                    cuiPath += Constants.COMPANY_NAME + @"\";
                    cuiPath += Constants.APP_NAME + @"\";
                    cuiPath += vResources.GetString("CUIX");


                    // The second argument is passed as BaseMenu.
                    Autodesk.AutoCAD.Interop.AcadMenuGroup fdolsGroup = oApp.MenuGroups.Load(cuiPath, false);

                    foreach (Autodesk.AutoCAD.Interop.AcadToolbar oToolBar in fdolsGroup.Toolbars)
                    {
                        oToolBar.Visible = true;
                    }
                    foreach (Autodesk.AutoCAD.Interop.AcadPopupMenu oPopup in fdolsGroup.Menus)
                    {    
                        // Each popup menu is inserted at index 99 of the menu bar.
                        oPopup.InsertInMenuBar(99);                       
                    }
               
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(vResources.GetString("InitError") + "\n"+ ex.Message , Constants.APP_NAME, 
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Terminate();
            
            }
        }

        /// <summary>
        /// Empty; AutoCAD calls it at shutdown, and Initialize also calls it after an error.
        /// </summary>
        public void Terminate()
        {
            // Azioni da eseguire allo scaricamento dell'assembly
        }
    }
}
