namespace Client
{
    partial class DataErrorsForm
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
            this._headerLabel = new System.Windows.Forms.Label();
            this._errorsListBox = new System.Windows.Forms.ListBox();
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _headerLabel
            // 
            this._headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._headerLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._headerLabel.Location = new System.Drawing.Point(12, 9);
            this._headerLabel.Name = "_headerLabel";
            this._headerLabel.Size = new System.Drawing.Size(426, 36);
            // 
            // _errorsListBox
            // 
            this._errorsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._errorsListBox.HorizontalScrollbar = true;
            this._errorsListBox.Location = new System.Drawing.Point(12, 48);
            this._errorsListBox.Name = "_errorsListBox";
            this._errorsListBox.Size = new System.Drawing.Size(426, 186);
            this._errorsListBox.TabIndex = 1;
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.Location = new System.Drawing.Point(363, 240);
            this._okButton.LookAndFeel.SkinName = "Blue";
            this._okButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 0;
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // DataErrorsForm
            // 
            this.AcceptButton = this._okButton;
            this.CancelButton = this._okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 272);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._errorsListBox);
            this.Controls.Add(this._headerLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataErrorsForm";
            this.ShowInTaskbar = false;
            this.Text = "Ошибка";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataErrorsForm_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _headerLabel;
        private System.Windows.Forms.ListBox _errorsListBox;
        private DevExpress.XtraEditors.SimpleButton _okButton;
    }
}
