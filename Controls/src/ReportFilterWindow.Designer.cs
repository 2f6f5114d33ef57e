namespace Controls
{
    partial class ReportFilterWindow
    {
        private System.ComponentModel.IContainer components = null;
        private DrugSelector _drugSelector;
        private ProducerSelector _producerSelector;
        private System.Windows.Forms.Label _periodLabel;
        private System.Windows.Forms.ComboBox _periodComboBox;
        private System.Windows.Forms.Label _yearLabel;
        private System.Windows.Forms.TextBox _yearTextBox;
        private System.Windows.Forms.Button _okButton;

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
            this._drugSelector = new DrugSelector();
            this._producerSelector = new ProducerSelector();
            this._periodLabel = new System.Windows.Forms.Label();
            this._periodComboBox = new System.Windows.Forms.ComboBox();
            this._yearLabel = new System.Windows.Forms.Label();
            this._yearTextBox = new System.Windows.Forms.TextBox();
            this._okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _drugSelector
            // 
            this._drugSelector.Location = new System.Drawing.Point(3, 3);
            this._drugSelector.Name = "_drugSelector";
            this._drugSelector.Size = new System.Drawing.Size(649, 250);
            this._drugSelector.TabIndex = 0;
            // 
            // _producerSelector
            // 
            this._producerSelector.Location = new System.Drawing.Point(3, 256);
            this._producerSelector.Name = "_producerSelector";
            this._producerSelector.Size = new System.Drawing.Size(649, 250);
            this._producerSelector.TabIndex = 1;
            // 
            // _periodLabel
            // 
            this._periodLabel.AutoSize = true;
            this._periodLabel.Location = new System.Drawing.Point(6, 515);
            this._periodLabel.Name = "_periodLabel";
            this._periodLabel.Text = "Период закупки";
            // 
            // _periodComboBox
            // 
            this._periodComboBox.DisplayMember = "Value";
            this._periodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._periodComboBox.Location = new System.Drawing.Point(100, 512);
            this._periodComboBox.Name = "_periodComboBox";
            this._periodComboBox.Size = new System.Drawing.Size(150, 21);
            this._periodComboBox.TabIndex = 2;
            this._periodComboBox.ValueMember = "Id";
            // 
            // _yearLabel
            // 
            this._yearLabel.AutoSize = true;
            this._yearLabel.Location = new System.Drawing.Point(270, 515);
            this._yearLabel.Name = "_yearLabel";
            this._yearLabel.Text = "Год";
            // 
            // _yearTextBox
            // 
            this._yearTextBox.Location = new System.Drawing.Point(300, 512);
            this._yearTextBox.MaxLength = 4;
            this._yearTextBox.Name = "_yearTextBox";
            this._yearTextBox.Size = new System.Drawing.Size(60, 20);
            this._yearTextBox.TabIndex = 3;
            // 
            // _okButton
            // 
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(577, 510);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 4;
            this._okButton.Text = "OK";
            // 
            // ReportFilterWindow
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 540);
            this.Controls.Add(this._drugSelector);
            this.Controls.Add(this._producerSelector);
            this.Controls.Add(this._periodLabel);
            this.Controls.Add(this._periodComboBox);
            this.Controls.Add(this._yearLabel);
            this.Controls.Add(this._yearTextBox);
            this.Controls.Add(this._okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ReportFilterWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Фильтры";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
