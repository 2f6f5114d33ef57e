namespace Client
{
    partial class PatientSearchPanel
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label firstNameLabel;
            System.Windows.Forms.Label policyNumberLabel;
            System.Windows.Forms.Label personBirthDateLabel;
            System.Windows.Forms.Label label2;
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this._fioTextBox = new System.Windows.Forms.TextBox();
            this._policyNumberTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.anotherTownCheckBox = new System.Windows.Forms.CheckBox();
            this._personBirthDateDateTimePicker = new Controls.MaskDateEdit();
            this._sevenNosologyCheckBox = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            firstNameLabel = new System.Windows.Forms.Label();
            policyNumberLabel = new System.Windows.Forms.Label();
            personBirthDateLabel = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._personBirthDateDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._personBirthDateDateTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // firstNameLabel
            // 
            firstNameLabel.AutoSize = true;
            firstNameLabel.Location = new System.Drawing.Point(13, 22);
            firstNameLabel.Name = "firstNameLabel";
            firstNameLabel.Size = new System.Drawing.Size(37, 13);
            firstNameLabel.TabIndex = 7;
            firstNameLabel.Text = "ФИО:";
            // 
            // policyNumberLabel
            // 
            policyNumberLabel.AutoSize = true;
            policyNumberLabel.Location = new System.Drawing.Point(233, 22);
            policyNumberLabel.Name = "policyNumberLabel";
            policyNumberLabel.Size = new System.Drawing.Size(83, 13);
            policyNumberLabel.TabIndex = 11;
            policyNumberLabel.Text = "Номер полиса:";
            // 
            // personBirthDateLabel
            // 
            personBirthDateLabel.AutoSize = true;
            personBirthDateLabel.Location = new System.Drawing.Point(427, 21);
            personBirthDateLabel.Name = "personBirthDateLabel";
            personBirthDateLabel.Size = new System.Drawing.Size(89, 13);
            personBirthDateLabel.TabIndex = 14;
            personBirthDateLabel.Text = "Дата рождения:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 10);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(34, 13);
            label2.TabIndex = 28;
            label2.Text = "ЛПУ:";
            // 
            // _fioTextBox
            // 
            this._fioTextBox.Location = new System.Drawing.Point(56, 19);
            this._fioTextBox.Name = "_fioTextBox";
            this._fioTextBox.Size = new System.Drawing.Size(168, 20);
            this._fioTextBox.TabIndex = 0;
            this._fioTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._fioTextBox_KeyUp);
            // 
            // _policyNumberTextBox
            // 
            this._policyNumberTextBox.Location = new System.Drawing.Point(322, 19);
            this._policyNumberTextBox.Name = "_policyNumberTextBox";
            this._policyNumberTextBox.Size = new System.Drawing.Size(100, 20);
            this._policyNumberTextBox.TabIndex = 1;
            this._policyNumberTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._policyNumberTextBox_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._budgetLookUpEdit);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.anotherTownCheckBox);
            this.groupBox1.Controls.Add(this._personBirthDateDateTimePicker);
            this.groupBox1.Controls.Add(this._fioTextBox);
            this.groupBox1.Controls.Add(this._sevenNosologyCheckBox);
            this.groupBox1.Controls.Add(personBirthDateLabel);
            this.groupBox1.Controls.Add(firstNameLabel);
            this.groupBox1.Controls.Add(policyNumberLabel);
            this.groupBox1.Controls.Add(this._policyNumberTextBox);
            this.groupBox1.Location = new System.Drawing.Point(2, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(628, 120);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Поля поиска для пациента";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(56, 45);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BudgetLookUpEdit_Properties_ButtonClick);
            this._budgetLookUpEdit.Size = new System.Drawing.Size(168, 20);
            this._budgetLookUpEdit.TabIndex = 34;
            this._budgetLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BudgetLookUpEdit_KeyUp);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Бюджет:";
            // 
            // anotherTownCheckBox
            // 
            this.anotherTownCheckBox.AutoSize = true;
            this.anotherTownCheckBox.Location = new System.Drawing.Point(10, 101);
            this.anotherTownCheckBox.Name = "anotherTownCheckBox";
            this.anotherTownCheckBox.Size = new System.Drawing.Size(93, 17);
            this.anotherTownCheckBox.TabIndex = 15;
            this.anotherTownCheckBox.Text = "Иногородние";
            this.anotherTownCheckBox.UseVisualStyleBackColor = true;
            // 
            // _personBirthDateDateTimePicker
            // 
            this._personBirthDateDateTimePicker.EditValue = null;
            this._personBirthDateDateTimePicker.EnterMoveNextControl = true;
            this._personBirthDateDateTimePicker.Location = new System.Drawing.Point(522, 18);
            this._personBirthDateDateTimePicker.Name = "_personBirthDateDateTimePicker";
            this._personBirthDateDateTimePicker.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._personBirthDateDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._personBirthDateDateTimePicker.Properties.Mask.BeepOnError = true;
            this._personBirthDateDateTimePicker.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this._personBirthDateDateTimePicker.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._personBirthDateDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._personBirthDateDateTimePicker.Size = new System.Drawing.Size(100, 20);
            this._personBirthDateDateTimePicker.TabIndex = 2;
            this._personBirthDateDateTimePicker.KeyUp += new System.Windows.Forms.KeyEventHandler(this._personBirthDateDateTimePicker_KeyUp);
            // 
            // _sevenNosologyCheckBox
            // 
            this._sevenNosologyCheckBox.AutoSize = true;
            this._sevenNosologyCheckBox.Location = new System.Drawing.Point(10, 80);
            this._sevenNosologyCheckBox.Name = "_sevenNosologyCheckBox";
            this._sevenNosologyCheckBox.Size = new System.Drawing.Size(88, 17);
            this._sevenNosologyCheckBox.TabIndex = 3;
            this._sevenNosologyCheckBox.Text = "7 нозологий";
            this._sevenNosologyCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(415, 163);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(106, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "На учете в ЛПУ";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.checkBox1_KeyUp);
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(555, 159);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(47, 7);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._hcuLookUpEdit_Properties_ButtonClick);
            this._hcuLookUpEdit.Size = new System.Drawing.Size(583, 20);
            this._hcuLookUpEdit.TabIndex = 0;
            this._hcuLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // PatientSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this.groupBox1);
            this.Name = "PatientSearchPanel";
            this.Size = new System.Drawing.Size(638, 189);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._personBirthDateDateTimePicker.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._personBirthDateDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _fioTextBox;
        private System.Windows.Forms.TextBox _policyNumberTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private System.Windows.Forms.CheckBox checkBox1;
        private Controls.MaskDateEdit _personBirthDateDateTimePicker;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.CheckBox _sevenNosologyCheckBox;
        private System.Windows.Forms.CheckBox anotherTownCheckBox;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
    }
}
