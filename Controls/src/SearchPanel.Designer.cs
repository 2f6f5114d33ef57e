namespace Controls
{
    partial class SearchPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _fioLabel;
        private System.Windows.Forms.TextBox _fioTextBox;
        private System.Windows.Forms.Button _searchButton;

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
            this._fioLabel = new System.Windows.Forms.Label();
            this._fioTextBox = new System.Windows.Forms.TextBox();
            this._searchButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _fioLabel
            // 
            this._fioLabel.AutoSize = true;
            this._fioLabel.Location = new System.Drawing.Point(3, 7);
            this._fioLabel.Name = "_fioLabel";
            this._fioLabel.Text = "ФИО";
            // 
            // _fioTextBox
            // 
            this._fioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._fioTextBox.Location = new System.Drawing.Point(40, 4);
            this._fioTextBox.Name = "_fioTextBox";
            this._fioTextBox.Size = new System.Drawing.Size(330, 20);
            this._fioTextBox.TabIndex = 0;
            this._fioTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fioTextBox_KeyDown);
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(376, 2);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 1;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // SearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._fioLabel);
            this.Controls.Add(this._fioTextBox);
            this.Controls.Add(this._searchButton);
            this.Name = "SearchPanel";
            this.Size = new System.Drawing.Size(454, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
