namespace Client.Reports.Inventory
{
    partial class InventoryReportsPanel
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._printControl = new DevExpress.XtraPrinting.Preview.PrintControl();
            this._topPanel = new System.Windows.Forms.Panel();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._bindingData = new System.Windows.Forms.BindingSource(this.components);
            this._bindingDocument = new System.Windows.Forms.BindingSource(this.components);
            this._topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _printControl
            // 
            this._printControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._printControl.Name = "_printControl";
            // 
            // _topPanel
            // 
            this._topPanel.Controls.Add(this._printButton);
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Height = 32;
            this._topPanel.Name = "_topPanel";
            // 
            // _printButton
            // 
            this._printButton.Location = new System.Drawing.Point(4, 4);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(120, 23);
            this._printButton.Text = "Печать...";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // InventoryReportsPanel
            // 
            this.Controls.Add(this._printControl);
            this.Controls.Add(this._topPanel);
            this.Name = "InventoryReportsPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this._topPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraPrinting.Preview.PrintControl _printControl;
        private System.Windows.Forms.Panel _topPanel;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private System.Windows.Forms.BindingSource _bindingData;
        private System.Windows.Forms.BindingSource _bindingDocument;
    }
}
