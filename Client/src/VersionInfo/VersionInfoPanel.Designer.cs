namespace Client.VersionInfo
{
    partial class VersionInfoPanel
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
            this._filesListBox = new System.Windows.Forms.ListBox();
            this._textBox = new System.Windows.Forms.RichTextBox();
            this._buttonPanel = new System.Windows.Forms.Panel();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _filesListBox
            // 
            this._filesListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._filesListBox.Name = "_filesListBox";
            this._filesListBox.Size = new System.Drawing.Size(180, 530);
            this._filesListBox.TabIndex = 0;
            this._filesListBox.SelectedIndexChanged += new System.EventHandler(this._filesListBox_SelectedIndexChanged);
            // 
            // _textBox
            // 
            this._textBox.BackColor = System.Drawing.SystemColors.Window;
            this._textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.TabIndex = 1;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Controls.Add(this._closeButton);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(700, 32);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(619, 5);
            this._closeButton.LookAndFeel.SkinName = "Blue";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 2;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // VersionInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._filesListBox);
            this.Controls.Add(this._buttonPanel);
            this.Name = "VersionInfoPanel";
            this.Size = new System.Drawing.Size(700, 562);
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox _filesListBox;
        private System.Windows.Forms.RichTextBox _textBox;
        private System.Windows.Forms.Panel _buttonPanel;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
