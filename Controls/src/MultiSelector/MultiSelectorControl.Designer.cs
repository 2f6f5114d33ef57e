namespace Controls.MultiSelector
{
    partial class MultiSelectorControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ButtonEdit _textEdit;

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
            this._textEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this._textEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _textEdit
            // 
            this._textEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._textEdit.Location = new System.Drawing.Point(0, 0);
            this._textEdit.Name = "_textEdit";
            this._textEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Редактировать"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Очистить")});
            this._textEdit.Size = new System.Drawing.Size(370, 20);
            this._textEdit.TabIndex = 1;
            this._textEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TextEdit_ButtonClick);
            // 
            // MultiSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textEdit);
            this.Name = "MultiSelectorControl";
            this.Size = new System.Drawing.Size(370, 20);
            ((System.ComponentModel.ISupportInitialize)(this._textEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
