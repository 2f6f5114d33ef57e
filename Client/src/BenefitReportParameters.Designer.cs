namespace Client
{
    partial class BenefitReportParameters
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
            this.components = new System.ComponentModel.Container();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._hcuLabel = new System.Windows.Forms.Label();
            this._budgetLabel = new System.Windows.Forms.Label();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _hcuLabel
            // 
            this._hcuLabel.AutoSize = true;
            this._hcuLabel.Location = new System.Drawing.Point(7, 10);
            this._hcuLabel.Name = "_hcuLabel";
            this._hcuLabel.Text = "ЛПУ:";
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(70, 7);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование")});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.NullText = "все ЛПУ";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit_Properties_ButtonClick);
            this._hcuLookUpEdit.Size = new System.Drawing.Size(400, 20);
            this._hcuLookUpEdit.TabIndex = 0;
            // 
            // _budgetLabel
            // 
            this._budgetLabel.AutoSize = true;
            this._budgetLabel.Location = new System.Drawing.Point(7, 36);
            this._budgetLabel.Name = "_budgetLabel";
            this._budgetLabel.Text = "Бюджет:";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(70, 33);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.NullText = "любой";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit_Properties_ButtonClick);
            this._budgetLookUpEdit.Size = new System.Drawing.Size(220, 20);
            this._budgetLookUpEdit.TabIndex = 1;
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(364, 33);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // BenefitReportParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLabel);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "BenefitReportParameters";
            this.Size = new System.Drawing.Size(478, 62);
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private System.Windows.Forms.Label _hcuLabel;
        private System.Windows.Forms.Label _budgetLabel;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
    }
}
