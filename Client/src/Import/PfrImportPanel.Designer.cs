namespace Client
{
    partial class PfrImportPanel
    {
        private void InitializeComponent()
        {
            this._documentsPathLabel = new System.Windows.Forms.Label();
            this._documentsPathButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._fullPacketCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._documentsPathButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _pathLabel
            // 
            this._pathLabel.Text = "Таблица льготников:";
            // 
            // _documentsPathLabel
            // 
            this._documentsPathLabel.AutoSize = true;
            this._documentsPathLabel.Location = new System.Drawing.Point(8, 37);
            this._documentsPathLabel.Name = "_documentsPathLabel";
            this._documentsPathLabel.Text = "Таблица документов:";
            // 
            // _documentsPathButtonEdit
            // 
            this._documentsPathButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._documentsPathButtonEdit.Location = new System.Drawing.Point(160, 34);
            this._documentsPathButtonEdit.Name = "_documentsPathButtonEdit";
            this._documentsPathButtonEdit.Size = new System.Drawing.Size(470, 20);
            this._documentsPathButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PathButtonEdit_ButtonClick);
            // 
            // _fullPacketCheckBox
            // 
            this._fullPacketCheckBox.AutoSize = true;
            this._fullPacketCheckBox.Location = new System.Drawing.Point(160, 62);
            this._fullPacketCheckBox.Name = "_fullPacketCheckBox";
            this._fullPacketCheckBox.Text = "Полный пакет";
            // 
            // PfrImportPanel
            // 
            this._paramsPanel.Controls.Add(this._documentsPathLabel);
            this._paramsPanel.Controls.Add(this._documentsPathButtonEdit);
            this._paramsPanel.Controls.Add(this._fullPacketCheckBox);
            this.Name = "PfrImportPanel";
            ((System.ComponentModel.ISupportInitialize)(this._documentsPathButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _documentsPathLabel;
        private DevExpress.XtraEditors.ButtonEdit _documentsPathButtonEdit;
        private System.Windows.Forms.CheckBox _fullPacketCheckBox;
    }
}
