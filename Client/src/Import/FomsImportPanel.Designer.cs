namespace Client
{
    partial class FomsImportPanel
    {
        private void InitializeComponent()
        {
            this._startRowLabel = new System.Windows.Forms.Label();
            this._startRowNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._startRowNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // _startRowLabel
            // 
            this._startRowLabel.AutoSize = true;
            this._startRowLabel.Location = new System.Drawing.Point(8, 37);
            this._startRowLabel.Name = "_startRowLabel";
            this._startRowLabel.Text = "Начать со строки:";
            // 
            // _startRowNumericUpDown
            // 
            this._startRowNumericUpDown.Location = new System.Drawing.Point(160, 34);
            this._startRowNumericUpDown.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this._startRowNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._startRowNumericUpDown.Name = "_startRowNumericUpDown";
            this._startRowNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this._startRowNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FomsImportPanel
            // 
            this._paramsPanel.Controls.Add(this._startRowLabel);
            this._paramsPanel.Controls.Add(this._startRowNumericUpDown);
            this.Name = "FomsImportPanel";
            ((System.ComponentModel.ISupportInitialize)(this._startRowNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _startRowLabel;
        private System.Windows.Forms.NumericUpDown _startRowNumericUpDown;
    }
}
