namespace Client
{
    partial class PrescriptionSearchPanel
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
            this._seriesTextBox = new System.Windows.Forms.TextBox();
            this._numberTextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label seriesLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label numberLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label writeOutDateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label releaseDateLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._writeOutInterval = new Controls.IntervalDateTime();
            this.label1 = new System.Windows.Forms.Label();
            this._releasePrDateInterval = new Controls.IntervalDateTime();
            this._sessionInterval = new Controls.IntervalDateTime();
            this._patientControl = new Controls.PatientControl();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this._fedFinSourceRadioButton = new System.Windows.Forms.RadioButton();
            this._localFinSourceRadioButton = new System.Windows.Forms.RadioButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // seriesLabel
            // 
            seriesLabel.AutoSize = true;
            seriesLabel.Location = new System.Drawing.Point(12, 22);
            seriesLabel.Name = "seriesLabel";
            seriesLabel.Size = new System.Drawing.Size(41, 13);
            seriesLabel.TabIndex = 2;
            seriesLabel.Text = "Серия:";
            // 
            // numberLabel
            // 
            numberLabel.AutoSize = true;
            numberLabel.Location = new System.Drawing.Point(249, 22);
            numberLabel.Name = "numberLabel";
            numberLabel.Size = new System.Drawing.Size(44, 13);
            numberLabel.TabIndex = 4;
            numberLabel.Text = "Номер:";
            // 
            // writeOutDateLabel
            // 
            writeOutDateLabel.AutoSize = true;
            writeOutDateLabel.Location = new System.Drawing.Point(12, 52);
            writeOutDateLabel.Name = "writeOutDateLabel";
            writeOutDateLabel.Size = new System.Drawing.Size(83, 13);
            writeOutDateLabel.TabIndex = 6;
            writeOutDateLabel.Text = "Дата выписки:";
            // 
            // releaseDateLabel
            // 
            releaseDateLabel.AutoSize = true;
            releaseDateLabel.Location = new System.Drawing.Point(12, 83);
            releaseDateLabel.Name = "releaseDateLabel";
            releaseDateLabel.Size = new System.Drawing.Size(79, 13);
            releaseDateLabel.TabIndex = 14;
            releaseDateLabel.Text = "Дата отпуска:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 188);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 13);
            label2.TabIndex = 29;
            label2.Text = "Пациент:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(15, 12);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(77, 13);
            label3.TabIndex = 35;
            label3.Text = "Организация:";
            // 
            // _seriesTextBox
            // 
            this._seriesTextBox.Location = new System.Drawing.Point(105, 19);
            this._seriesTextBox.Name = "_seriesTextBox";
            this._seriesTextBox.Size = new System.Drawing.Size(100, 20);
            this._seriesTextBox.TabIndex = 0;
            this._seriesTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._seriesTextBox_KeyUp);
            // 
            // _numberTextBox
            // 
            this._numberTextBox.Location = new System.Drawing.Point(294, 19);
            this._numberTextBox.Name = "_numberTextBox";
            this._numberTextBox.Size = new System.Drawing.Size(100, 20);
            this._numberTextBox.TabIndex = 1;
            this._numberTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._numberTextBox_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._writeOutInterval);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._releasePrDateInterval);
            this.groupBox1.Controls.Add(this._sessionInterval);
            this.groupBox1.Controls.Add(seriesLabel);
            this.groupBox1.Controls.Add(releaseDateLabel);
            this.groupBox1.Controls.Add(this._seriesTextBox);
            this.groupBox1.Controls.Add(this._numberTextBox);
            this.groupBox1.Controls.Add(numberLabel);
            this.groupBox1.Controls.Add(writeOutDateLabel);
            this.groupBox1.Location = new System.Drawing.Point(3, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 139);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Данные рецепта";
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = false;
            this._writeOutInterval.IsInterval = false;
            this._writeOutInterval.Location = new System.Drawing.Point(101, 45);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 3;
            this._writeOutInterval.Tag = "\"Дата выписки\"";
            this._writeOutInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this._writeOutInterval_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Смена:";
            // 
            // _releasePrDateInterval
            // 
            this._releasePrDateInterval.Date = null;
            this._releasePrDateInterval.EndDate = null;
            this._releasePrDateInterval.FixedState = false;
            this._releasePrDateInterval.IsInterval = false;
            this._releasePrDateInterval.Location = new System.Drawing.Point(101, 77);
            this._releasePrDateInterval.Name = "_releasePrDateInterval";
            this._releasePrDateInterval.Size = new System.Drawing.Size(293, 26);
            this._releasePrDateInterval.TabIndex = 2;
            this._releasePrDateInterval.Tag = "\"Дата отпуска\"";
            this._releasePrDateInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this._releasePrDateInterval_KeyUp);
            // 
            // _sessionInterval
            // 
            this._sessionInterval.Date = null;
            this._sessionInterval.EndDate = null;
            this._sessionInterval.FixedState = false;
            this._sessionInterval.IsInterval = false;
            this._sessionInterval.Location = new System.Drawing.Point(101, 105);
            this._sessionInterval.Name = "_sessionInterval";
            this._sessionInterval.Size = new System.Drawing.Size(293, 26);
            this._sessionInterval.TabIndex = 26;
            this._sessionInterval.Tag = "\"Смена\"";
            this._sessionInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this._sessionInterval_KeyUp);
            // 
            // _patientControl
            // 
            this._patientControl.Employee = null;
            this._patientControl.IsPatient = true;
            this._patientControl.Location = new System.Drawing.Point(78, 183);
            this._patientControl.LpuId = null;
            this._patientControl.Name = "_patientControl";
            this._patientControl.Patient = null;
            this._patientControl.ReadOnly = false;
            this._patientControl.Size = new System.Drawing.Size(325, 27);
            this._patientControl.TabIndex = 28;
            this._patientControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this._patientControl_KeyUp);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this._fedFinSourceRadioButton);
            this.groupBox3.Controls.Add(this._localFinSourceRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(410, 35);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(163, 96);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Источник финансирования";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 66);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(43, 17);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "оба";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radioButton1_KeyUp);
            // 
            // _fedFinSourceRadioButton
            // 
            this._fedFinSourceRadioButton.AutoSize = true;
            this._fedFinSourceRadioButton.Location = new System.Drawing.Point(12, 43);
            this._fedFinSourceRadioButton.Name = "_fedFinSourceRadioButton";
            this._fedFinSourceRadioButton.Size = new System.Drawing.Size(95, 17);
            this._fedFinSourceRadioButton.TabIndex = 1;
            this._fedFinSourceRadioButton.TabStop = true;
            this._fedFinSourceRadioButton.Text = "федеральный";
            this._fedFinSourceRadioButton.UseVisualStyleBackColor = true;
            this._fedFinSourceRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this._fedFinSourceRadioButton_KeyUp);
            // 
            // _localFinSourceRadioButton
            // 
            this._localFinSourceRadioButton.AutoSize = true;
            this._localFinSourceRadioButton.Checked = true;
            this._localFinSourceRadioButton.Location = new System.Drawing.Point(12, 20);
            this._localFinSourceRadioButton.Name = "_localFinSourceRadioButton";
            this._localFinSourceRadioButton.Size = new System.Drawing.Size(98, 17);
            this._localFinSourceRadioButton.TabIndex = 0;
            this._localFinSourceRadioButton.TabStop = true;
            this._localFinSourceRadioButton.Text = "региональный";
            this._localFinSourceRadioButton.UseVisualStyleBackColor = true;
            this._localFinSourceRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this._localFinSourceRadioButton_KeyUp);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(498, 178);
            this.simpleButton1.LookAndFeel.SkinName = "Blue";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 29;
            this.simpleButton1.Text = "Найти";
            this.simpleButton1.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._hcuLookUpEdit.Location = new System.Drawing.Point(108, 9);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все ЛПУ", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._hcuLookUpEdit_Properties_ButtonClick);
            this._hcuLookUpEdit.Size = new System.Drawing.Size(465, 20);
            this._hcuLookUpEdit.TabIndex = 36;
            this._hcuLookUpEdit.EditValueChanged += new System.EventHandler(this._hcuLookUpEdit_EditValueChanged);
            this._hcuLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // PrescriptionSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this._patientControl);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "PrescriptionSearchPanel";
            this.Size = new System.Drawing.Size(582, 209);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _seriesTextBox;
        private System.Windows.Forms.TextBox _numberTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton _fedFinSourceRadioButton;
        private System.Windows.Forms.RadioButton _localFinSourceRadioButton;
        private Controls.IntervalDateTime _writeOutInterval;
        private Controls.IntervalDateTime _releasePrDateInterval;
        private Controls.IntervalDateTime _sessionInterval;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Controls.PatientControl _patientControl;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
