namespace Controls
{
    partial class DocumentTypeSelector
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckedComboBoxEdit _checkedComboBoxEdit;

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
            this._checkedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this._checkedComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkedComboBoxEdit
            // 
            this._checkedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._checkedComboBoxEdit.Location = new System.Drawing.Point(3, 3);
            this._checkedComboBoxEdit.Name = "_checkedComboBoxEdit";
            this._checkedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._checkedComboBoxEdit.Properties.ShowAllItemCaption = "(Выбрать все...)";
            this._checkedComboBoxEdit.Properties.ShowPopupCloseButton = false;
            this._checkedComboBoxEdit.Size = new System.Drawing.Size(388, 20);
            this._checkedComboBoxEdit.TabIndex = 0;
            // 
            // DocumentTypeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._checkedComboBoxEdit);
            this.Name = "DocumentType";
            this.Size = new System.Drawing.Size(393, 26);
            ((System.ComponentModel.ISupportInitialize)(this._checkedComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
