namespace Controls
{
    partial class SearchEmployeePanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _fioLabel;
        private System.Windows.Forms.TextBox _fioTextBox;
        private System.Windows.Forms.Label _organizationLabel;
        private System.Windows.Forms.ComboBox _organizationComboBox;
        private System.Windows.Forms.Button _searchButton;
        private System.Windows.Forms.BindingSource _organizationsBindingSource;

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
            this.components = new System.ComponentModel.Container();
            this._fioLabel = new System.Windows.Forms.Label();
            this._fioTextBox = new System.Windows.Forms.TextBox();
            this._organizationLabel = new System.Windows.Forms.Label();
            this._organizationComboBox = new System.Windows.Forms.ComboBox();
            this._searchButton = new System.Windows.Forms.Button();
            this._organizationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._organizationsBindingSource)).BeginInit();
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
            this._fioTextBox.Location = new System.Drawing.Point(40, 4);
            this._fioTextBox.Name = "_fioTextBox";
            this._fioTextBox.Size = new System.Drawing.Size(160, 20);
            this._fioTextBox.TabIndex = 0;
            this._fioTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fioTextBox_KeyDown);
            // 
            // _organizationLabel
            // 
            this._organizationLabel.AutoSize = true;
            this._organizationLabel.Location = new System.Drawing.Point(206, 7);
            this._organizationLabel.Name = "_organizationLabel";
            this._organizationLabel.Text = "Организация";
            // 
            // _organizationComboBox
            // 
            this._organizationComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._organizationComboBox.DisplayMember = "FullName";
            this._organizationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._organizationComboBox.Location = new System.Drawing.Point(284, 4);
            this._organizationComboBox.Name = "_organizationComboBox";
            this._organizationComboBox.Size = new System.Drawing.Size(160, 21);
            this._organizationComboBox.TabIndex = 1;
            this._organizationComboBox.DropDown += new System.EventHandler(this._organizationComboBox_DropDown);
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(450, 2);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _organizationsBindingSource
            // 
            this._organizationsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // SearchEmployeePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._fioLabel);
            this.Controls.Add(this._fioTextBox);
            this.Controls.Add(this._organizationLabel);
            this.Controls.Add(this._organizationComboBox);
            this.Controls.Add(this._searchButton);
            this.Name = "SearchEmployeePanel";
            this.Size = new System.Drawing.Size(528, 28);
            ((System.ComponentModel.ISupportInitialize)(this._organizationsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
