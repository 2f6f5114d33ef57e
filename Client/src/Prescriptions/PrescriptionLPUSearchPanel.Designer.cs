namespace Client
{
    partial class PrescriptionLpuSearchPanel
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
            System.Windows.Forms.Label seriesLabel;
            System.Windows.Forms.Label numberLabel;
            System.Windows.Forms.Label writeOutDateLabel;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            this._seriesTextBox = new System.Windows.Forms.TextBox();
            this._numberTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this._fedFinSourceRadioButton = new System.Windows.Forms.RadioButton();
            this._localFinSourceRadioButton = new System.Windows.Forms.RadioButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._patientControl = new Controls.PatientControl();
            this._writeOutInterval = new Controls.IntervalDateTime();
            seriesLabel = new System.Windows.Forms.Label();
            numberLabel = new System.Windows.Forms.Label();
            writeOutDateLabel = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // seriesLabel
            // 
            seriesLabel.AutoSize = true;
            seriesLabel.Location = new System.Drawing.Point(12, 19);
            seriesLabel.Name = "seriesLabel";
            seriesLabel.Size = new System.Drawing.Size(41, 13);
            seriesLabel.TabIndex = 2;
            seriesLabel.Text = "Серия:";
            // 
            // numberLabel
            // 
            numberLabel.AutoSize = true;
            numberLabel.Location = new System.Drawing.Point(249, 19);
            numberLabel.Name = "numberLabel";
            numberLabel.Size = new System.Drawing.Size(44, 13);
            numberLabel.TabIndex = 4;
            numberLabel.Text = "Номер:";
            // 
            // writeOutDateLabel
            // 
            writeOutDateLabel.AutoSize = true;
            writeOutDateLabel.Location = new System.Drawing.Point(12, 46);
            writeOutDateLabel.Name = "writeOutDateLabel";
            writeOutDateLabel.Size = new System.Drawing.Size(83, 13);
            writeOutDateLabel.TabIndex = 6;
            writeOutDateLabel.Text = "Дата выписки:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 117);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 13);
            label2.TabIndex = 31;
            label2.Text = "Пациент:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 13);
            label1.TabIndex = 33;
            label1.Text = "Организация:";
            // 
            // _seriesTextBox
            // 
            this._seriesTextBox.Location = new System.Drawing.Point(105, 16);
            this._seriesTextBox.Name = "_seriesTextBox";
            this._seriesTextBox.Size = new System.Drawing.Size(100, 20);
            this._seriesTextBox.TabIndex = 0;
            this._seriesTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._seriesTextBox_KeyUp);
            // 
            // _numberTextBox
            // 
            this._numberTextBox.Location = new System.Drawing.Point(294, 16);
            this._numberTextBox.Name = "_numberTextBox";
            this._numberTextBox.Size = new System.Drawing.Size(100, 20);
            this._numberTextBox.TabIndex = 1;
            this._numberTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._numberTextBox_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._writeOutInterval);
            this.groupBox1.Controls.Add(seriesLabel);
            this.groupBox1.Controls.Add(this._seriesTextBox);
            this.groupBox1.Controls.Add(this._numberTextBox);
            this.groupBox1.Controls.Add(numberLabel);
            this.groupBox1.Controls.Add(writeOutDateLabel);
            this.groupBox1.Location = new System.Drawing.Point(3, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Данные рецепта";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this._fedFinSourceRadioButton);
            this.groupBox3.Controls.Add(this._localFinSourceRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(409, 29);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(160, 101);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Источник финансирования";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(19, 68);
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
            this._fedFinSourceRadioButton.Location = new System.Drawing.Point(19, 45);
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
            this._localFinSourceRadioButton.Location = new System.Drawing.Point(19, 22);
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
            this.simpleButton1.Location = new System.Drawing.Point(494, 141);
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
            this._hcuLookUpEdit.Location = new System.Drawing.Point(108, 6);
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
            this._hcuLookUpEdit.Size = new System.Drawing.Size(461, 20);
            this._hcuLookUpEdit.TabIndex = 34;
            this._hcuLookUpEdit.EditValueChanged += new System.EventHandler(this._hcuLookUpEdit_EditValueChanged);
            this._hcuLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _patientControl
            // 
            this._patientControl.Employee = null;
            this._patientControl.IsPatient = true;
            this._patientControl.Location = new System.Drawing.Point(74, 110);
            this._patientControl.LpuId = null;
            this._patientControl.Name = "_patientControl";
            this._patientControl.Patient = null;
            this._patientControl.ReadOnly = false;
            this._patientControl.Size = new System.Drawing.Size(329, 25);
            this._patientControl.TabIndex = 32;
            this._patientControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this._patientControl_KeyUp);
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = false;
            this._writeOutInterval.IsInterval = false;
            this._writeOutInterval.Location = new System.Drawing.Point(102, 39);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 3;
            this._writeOutInterval.Tag = "\"Дата выписки\"";
            this._writeOutInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this._writeOutInterval_KeyUp);
            // 
            // PrescriptionLpuSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(label1);
            this.Controls.Add(this._patientControl);
            this.Controls.Add(label2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "PrescriptionLpuSearchPanel";
            this.Size = new System.Drawing.Size(580, 167);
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
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Controls.PatientControl _patientControl;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
