using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.AutoCAD.Interop;
using Xunit;
using static FdoLinestyle.FdoLinestyle;
using static FdoLinestyle.Tests.Acad;
using static Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Host = Autodesk.AutoCAD.ApplicationServices.Application;

namespace FdoLinestyle.Tests
{
    public class JobTests
    {
        /// <summary>A fresh ApplicationData, with the built CUIX installed where Initialize looks when install is true.</summary>
        private static void NewApplicationData(bool install)
        {
            string appData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string plugin = Path.Combine(appData, "Autodesk/ApplicationPlugins/FdoLinestyle/FdoLinestyle");
            Directory.CreateDirectory(plugin);
            if (install)
                File.Copy(Path.Combine(Utils.getModulePath(), "FdoLinestyle.cuix"), Path.Combine(plugin, "FdoLinestyle.cuix"));
            // Mono takes ApplicationData from XDG_CONFIG_HOME, so Initialize looks for the CUIX
            // under this temp folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            // The host is static; without clearing it, groups and menus from an earlier test would
            // break the Assert.Single checks below.
            Host.ComApplication.MenuGroups.Groups.Clear();
            Host.ComApplication.MenuBar.Clear();
        }

        [Fact]
        public void LoadingLoadsTheMenuGroupOnceWithItsToolbarAndMenu()
        {
            NewApplicationData(true);
            string output = Run(new FdoLsApp().Initialize, Sample);
            new FdoLsApp().Initialize();

            Assert.StartsWith(FdoLSRes.AppLoaded, output);
            AcadMenuGroup group = Assert.Single(Host.ComApplication.MenuGroups.Groups);
            Assert.Equal("FDOLINESTYLE", group.Name);
            Assert.True(Assert.Single(group.Toolbars).Visible);
            Assert.Equal("FdoLinestyle", Assert.Single(Host.ComApplication.MenuBar).Name);

            // Loaded while no drawing is open, it still loads the menu group.
            Host.ComApplication.MenuGroups.Groups.Clear();
            // Reflection sets the active document to null, as when the plug-in loads with no
            // drawing open.
            typeof(Autodesk.AutoCAD.ApplicationServices.DocumentCollection).GetProperty("MdiActiveDocument").SetValue(DocumentManager, null);
            new FdoLsApp().Initialize();
            Assert.Single(Host.ComApplication.MenuGroups.Groups);
        }

        [Fact]
        public void LoadingWithoutTheCuixShowsInitError()
        {
            NewApplicationData(false);
            string message = null;
            // The error box is modal and blocks Initialize; its message loop still runs this
            // timer, whose tick reads the box's text and closes it so Initialize can return.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Mono's message box keeps its text in this field.
                Form box = Application.OpenForms.Cast<Form>().Single();
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                timer.Stop();
                box.Close();
            };
            timer.Start();

            Run(new FdoLsApp().Initialize, Sample);

            // The message is InitError, a line break, and whatever follows it.
            Assert.StartsWith(FdoLSRes.InitError + "\n", message);
            Assert.Empty(Host.ComApplication.MenuGroups.Groups);
        }

        [Fact]
        public void FdolsTurnsTheSampleIntoASymbolDefinition()
        {
            using (SymbolDefResult window = Fdols(Sample))
            {
                // Closed shapes ending in Z go to m_sFillRes; the rest of the outline goes to
                // m_sRes.
                Assert.Equal("M 0.000,1.000 L 5.000,1.000 L 5.000,1.000 L 5.000,3.000 A 2.000,2.000 0 1 0 7.000,5.000"
                    + "L 10.000,5.000 A 2.000,2.000 0 0 1 12.000,7.000", m_sRes);
                Assert.Equal("M 14.000,1.000 L 16.000,1.000 L 16.000,3.000 Z "
                    + "M 19.000,5.000 A 1.000,1.000 0 1 0 17.000,5.000A 1.000,1.000 0 1 0 19.000,5.000Z ", m_sFillRes);
                // The repeat is the distance between the picked points: from (0,0) to (20,0) gives
                // 20.000.
                Assert.Equal("20.000", m_sResRepeat);
                Assert.Equal(new[] { "'Gas & <Oil>'", "'Arial'", "0.500", "3.000", "4.000", "'Center'", "'Baseline'" },
                    new[] { m_sTxtValue, m_sTxtFont, m_sTxtHeight, m_sTxtX, m_sTxtY, m_sTxtHorAlign, m_sTxtVerAlign });
                // Seven of the eight entities pass the filter: the POINT doesn't.
                Assert.Equal(7, m_Selected);

                // Parsing succeeds only if the & and < in the text content were escaped in the
                // XML.
                XElement definition = XElement.Parse(window.Controls["textBoxResult"].Text);
                Assert.Equal(new[] { m_sRes, m_sFillRes }, definition.Element("Graphics").Elements("Path").Select(path => (string)path.Element("Geometry")));
                Assert.Equal(m_sTxtValue, (string)definition.Element("Graphics").Element("Text").Element("Content"));
                Assert.Equal("20.000", (string)definition.Element("LineUsage").Element("Repeat"));
            }
        }

        [Fact]
        public void SaveWritesTheDefinitionAsEdited()
        {
            string file = Path.GetTempFileName();
            using (SymbolDefResult window = Fdols(Sample))
            {
                window.Controls["textBoxResult"].Text += "<!-- edited -->";
                // Save writes the text box as it stands now, edits included, not the definition
                // FDOLS first produced.
                window.Save(file);
                Assert.Equal(window.Controls["textBoxResult"].Text, File.ReadAllText(file));
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            fdoLsAbout();
            using (AboutBox1 box = Window<AboutBox1>())
            {
                Assert.Equal("FdoLinestyle", box.Controls["labelProductName"].Text);
                Assert.Equal("Version 1.0.0.0", box.Controls["labelVersion"].Text);
            }
        }

        [Fact]
        public void HelpFileLiesWhereFdolshelpLooks()
        {
            // fdolshelp names the help file relative to the plug-in's own folder.
            Assert.True(File.Exists(Path.Combine(Utils.getModulePath(), FdoLSRes.fdolshelp)));
        }
    }
}
