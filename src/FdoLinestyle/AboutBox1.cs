/*
 * The about box: the plug-in's name and company from the settings, the assembly's version and the
 * description from the resources.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace FdoLinestyle
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            this.Text = "About " + Constants.APP_NAME;
            this.labelProductName.Text = Constants.APP_NAME;
            this.labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            this.labelCompanyName.Text = Constants.COMPANY_NAME;
            this.textBoxDescription.Text = FdoLSRes.AppDescription;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
