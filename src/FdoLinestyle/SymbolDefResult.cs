/*
 * Shows what FDOLS produced as an FDO simple symbol definition (SymbolDefinition-1.1.0): a line
 * path, a fill path and a text, each only when FDOLS filled it, and the repeat length. The text
 * can be edited before Save writes it to an XML file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FdoLinestyle
{
    public partial class SymbolDefResult : Form
    {
        public SymbolDefResult()
        {
            // InitializeComponent has to run first: it creates the labels and the text box that
            // the next lines fill, and those fields are null before it.
            InitializeComponent();
            this.Text = Constants.APP_NAME;
            // The static fields of FdoLinestyle are read once, here, so they must be set before
            // the form is built; a later change to them does not reach the shown text.
            this.labelSelected.Text = FdoLSRes.SelectedObjects + " " + FdoLinestyle.m_Selected;
            this.labelTextValue.Text = FdoLSRes.TEXTVALUE + " " + FdoLinestyle.m_sTxtValue;

            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            XElement graphics = new XElement("Graphics");
            // A result equal to "" leaves its element out, so a symbol can have a line path, a
            // fill path, a text, any mix of them, or an empty Graphics element.
            if (FdoLinestyle.m_sRes != "")
            {
                graphics.Add(new XElement("Path", new XElement("Geometry", FdoLinestyle.m_sRes),
                    new XElement("LineColor", FdoLSRes.LineColor), new XElement("LineWeight", FdoLSRes.LineWeight)));
            }
            if (FdoLinestyle.m_sFillRes != "")
            {
                graphics.Add(new XElement("Path", new XElement("Geometry", FdoLinestyle.m_sFillRes),
                    new XElement("FillColor", FdoLSRes.FillColor)));
            }
            // The text element depends only on the text value, while labelTextValue above shows
            // that value even when it is empty.
            if (FdoLinestyle.m_sTxtValue != "")
            {
                graphics.Add(new XElement("Text", new XElement("Content", FdoLinestyle.m_sTxtValue),
                    new XElement("FontName", FdoLinestyle.m_sTxtFont), new XElement("Height", FdoLinestyle.m_sTxtHeight),
                    new XElement("PositionX", FdoLinestyle.m_sTxtX), new XElement("PositionY", FdoLinestyle.m_sTxtY),
                    new XElement("HorizontalAlignment", FdoLinestyle.m_sTxtHorAlign), new XElement("VerticalAlignment", FdoLinestyle.m_sTxtVerAlign)));
            }
            // Declaring the xmlns:xsi attribute on the root makes noNamespaceSchemaLocation come
            // out with the xsi prefix; LineUsage with its Repeat is always written, whatever
            // Graphics holds.
            XElement symbolDefinition = new XElement("SimpleSymbolDefinition",
                new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                new XAttribute(xsi + "noNamespaceSchemaLocation", "SymbolDefinition-1.1.0.xsd"),
                new XAttribute("version", "1.1.0"),
                new XElement("Name", Constants.APP_NAME),
                graphics,
                new XElement("LineUsage", new XElement("Repeat", FdoLinestyle.m_sResRepeat)));
            // XElement.ToString indents the tree and writes no XML declaration, so the saved file
            // has none either.
            this.textBoxResult.Text = symbolDefinition.ToString();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = FdoLSRes.SaveXmlFilter;
            // Cancel or closing the dialog writes nothing.
            if (saveDialog.ShowDialog(this) == DialogResult.OK)
            {
                Save(saveDialog.FileName);
            }
        }

        /// <summary>
        /// Writes the definition as the text box holds it, with the user's edits.
        /// </summary>
        internal void Save(string fileName)
        {
            // WriteAllText replaces any existing file, and the text is not parsed first, so edits
            // that break the XML are saved as typed.
            File.WriteAllText(fileName, this.textBoxResult.Text);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
