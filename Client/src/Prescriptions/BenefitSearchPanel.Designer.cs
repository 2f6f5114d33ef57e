namespace Client
{
    partial class BenefitSearchPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._benefitStatusComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this._periodRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this._writeOutInterval = new Controls.IntervalDateTime();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._benefitStatusComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 105);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(75, 13);
            label1.TabIndex = 24;
            label1.Text = "Статус льгот:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(34, 13);
            label2.TabIndex = 26;
            label2.Text = "ЛПУ:";
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(404, 97);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 20;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _benefitStatusComboBoxEdit
            // 
            this._benefitStatusComboBoxEdit.Location = new System.Drawing.Point(91, 100);
            this._benefitStatusComboBoxEdit.Name = "_benefitStatusComboBoxEdit";
            this._benefitStatusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._benefitStatusComboBoxEdit.Properties.Items.AddRange(new object[] {
            "любой",
            "действует",
            "не действует"});
            this._benefitStatusComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this._benefitStatusComboBoxEdit.TabIndex = 23;
            this._benefitStatusComboBoxEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._benefitStatusComboBoxEdit_KeyUp);
            // 
            // _periodRadioGroup
            // 
            this._periodRadioGroup.EditValue = true;
            this._periodRadioGroup.Location = new System.Drawing.Point(10, 32);
            this._periodRadioGroup.Name = "_periodRadioGroup";
            this._periodRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._periodRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this._periodRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Дата выдачи"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "На текущий момент")});
            this._periodRadioGroup.Properties.LookAndFeel.SkinName = "Blue";
            this._periodRadioGroup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._periodRadioGroup.Size = new System.Drawing.Size(402, 63);
            this._periodRadioGroup.TabIndex = 25;
            this._periodRadioGroup.EditValueChanged += new System.EventHandler(this._periodRadioGroup_EditValueChanged);
            this._periodRadioGroup.KeyUp += new System.Windows.Forms.KeyEventHandler(this._periodRadioGroup_KeyUp);
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = false;
            this._writeOutInterval.IsInterval = true;
            this._writeOutInterval.Location = new System.Drawing.Point(116, 37);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 21;
            this._writeOutInterval.Tag = "\"Дата выписки\"";
            this._writeOutInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this._writeOutInterval_KeyUp);
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(52, 6);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._hcuLookUpEdit_Properties_ButtonClick);
            this._hcuLookUpEdit.Size = new System.Drawing.Size(360, 20);
            this._hcuLookUpEdit.TabIndex = 27;
            this._hcuLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // BenefitSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this._benefitStatusComboBoxEdit);
            this.Controls.Add(this._writeOutInterval);
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this._periodRadioGroup);
            this.Name = "BenefitSearchPanel";
            this.Size = new System.Drawing.Size(482, 126);
            ((System.ComponentModel.ISupportInitialize)(this._benefitStatusComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private Controls.IntervalDateTime _writeOutInterval;
        private DevExpress.XtraEditors.ComboBoxEdit _benefitStatusComboBoxEdit;
        private DevExpress.XtraEditors.RadioGroup _periodRadioGroup;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
    }
}
