namespace Controls
{
    partial class IntervalDateTime
    {
        private System.ComponentModel.IContainer components = null;
        private MaskDateEdit _dateEdit;
        private System.Windows.Forms.LinkLabel linkLabel1;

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
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this._dateEdit = new MaskDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this._dateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkColor = System.Drawing.Color.SteelBlue;
            this.linkLabel1.Location = new System.Drawing.Point(109, 6);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(78, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Диапазон дат";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // _dateEdit
            // 
            this._dateEdit.EditValue = null;
            this._dateEdit.Location = new System.Drawing.Point(3, 3);
            this._dateEdit.Name = "_dateEdit";
            this._dateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._dateEdit.Properties.Mask.BeepOnError = true;
            this._dateEdit.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this._dateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._dateEdit.Size = new System.Drawing.Size(100, 20);
            this._dateEdit.TabIndex = 0;
            this._dateEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._dateEdit_KeyUp);
            // 
            // IntervalDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this._dateEdit);
            this.Name = "IntervalDateTime";
            this.Size = new System.Drawing.Size(293, 26);
            ((System.ComponentModel.ISupportInitialize)(this._dateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
