namespace FdoLinestyle
{
    partial class SymbolDefResult
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.labelSelected = new System.Windows.Forms.Label();
            this.labelTextValue = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxResult
            // 
            this.textBoxResult.Location = new System.Drawing.Point(12, 12);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResult.Size = new System.Drawing.Size(560, 300);
            this.textBoxResult.WordWrap = false;
            // 
            // labelSelected
            // 
            this.labelSelected.Location = new System.Drawing.Point(12, 320);
            this.labelSelected.Name = "labelSelected";
            this.labelSelected.Size = new System.Drawing.Size(560, 20);
            // 
            // labelTextValue
            // 
            this.labelTextValue.Location = new System.Drawing.Point(12, 343);
            this.labelTextValue.Name = "labelTextValue";
            this.labelTextValue.Size = new System.Drawing.Size(560, 20);
            this.labelTextValue.UseMnemonic = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(416, 370);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.Text = "&Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(497, 370);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // SymbolDefResult
            // 
            this.ClientSize = new System.Drawing.Size(584, 405);
            this.Controls.Add(this.textBoxResult);
            this.Controls.Add(this.labelSelected);
            this.Controls.Add(this.labelTextValue);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.Name = "SymbolDefResult";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxResult;
        private System.Windows.Forms.Label labelSelected;
        private System.Windows.Forms.Label labelTextValue;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
    }
}
