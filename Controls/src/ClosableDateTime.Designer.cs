namespace Controls
{
    partial class ClosableDateTime
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _toLabel;
        private MaskDateEdit _dateEdit;
        private System.Windows.Forms.LinkLabel _hideLink;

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
            this._toLabel = new System.Windows.Forms.Label();
            this._dateEdit = new MaskDateEdit();
            this._hideLink = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // _toLabel
            // 
            this._toLabel.AutoSize = true;
            this._toLabel.Location = new System.Drawing.Point(0, 3);
            this._toLabel.Name = "_toLabel";
            this._toLabel.Size = new System.Drawing.Size(19, 13);
            this._toLabel.Text = "до";
            // 
            // _dateEdit
            // 
            this._dateEdit.EditValue = null;
            this._dateEdit.Location = new System.Drawing.Point(22, 0);
            this._dateEdit.Name = "_dateEdit";
            this._dateEdit.Size = new System.Drawing.Size(100, 20);
            this._dateEdit.TabIndex = 0;
            this._dateEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._dateEdit_KeyUp);
            // 
            // _hideLink
            // 
            this._hideLink.AutoSize = true;
            this._hideLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._hideLink.Location = new System.Drawing.Point(128, 3);
            this._hideLink.Name = "_hideLink";
            this._hideLink.Size = new System.Drawing.Size(58, 13);
            this._hideLink.TabIndex = 1;
            this._hideLink.TabStop = true;
            this._hideLink.Text = "Одна дата";
            this._hideLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._hideLink_LinkClicked);
            // 
            // ClosableDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._toLabel);
            this.Controls.Add(this._dateEdit);
            this.Controls.Add(this._hideLink);
            this.Name = "ClosableDateTime";
            this.Size = new System.Drawing.Size(190, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
