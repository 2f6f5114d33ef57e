namespace Client
{
    partial class PrescriptionParametersPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label releaseDateLabel;
            System.Windows.Forms.Label writeOutDateLabel;
            Controls.MyListBoxItem myListBoxItem1 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem2 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem3 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem4 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem5 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem6 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem7 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem8 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem9 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem10 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem11 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem12 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem13 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem14 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem15 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem16 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem17 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem18 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem19 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem20 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem21 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem22 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem23 = new Controls.MyListBoxItem();
            Controls.MyListBoxItem myListBoxItem24 = new Controls.MyListBoxItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._radioGroupGrouping = new DevExpress.XtraEditors.RadioGroup();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this._stateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._noGoodsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._personControl = new Controls.PatientControl();
            this._writeOutInterval = new Controls.IntervalDateTime();
            this._releasePrDateInterval = new Controls.IntervalDateTime();
            this._totalsListBox = new Controls.OrderedCheckedListBox();
            this._fieldsListBox = new Controls.OrderedCheckedListBox();
            this._drugControl = new Controls.MultiSelector.MultiSelectorControl();
            this._trnControl = new Controls.MultiSelector.MultiSelectorControl();
            this._benefitCategoryControl = new Controls.MultiSelector.MultiSelectorControl();
            this._diseaseControl = new Controls.MultiSelector.MultiSelectorControl();
            this._doctorControl = new Controls.MultiSelector.MultiSelectorControl();
            this._pharmasyControl = new Controls.MultiSelector.MultiSelectorControl();
            this._mnnControl = new Controls.MultiSelector.MultiSelectorControl();
            this._hcuControl = new Controls.MultiSelector.MultiSelectorControl();
            this._isEssentialCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._regBenefitsWithFedPrСheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._fedBenefitsWithRegPrCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            releaseDateLabel = new System.Windows.Forms.Label();
            writeOutDateLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioGroupGrouping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._noGoodsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isEssentialCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._regBenefitsWithFedPrСheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fedBenefitsWithRegPrCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // releaseDateLabel
            // 
            releaseDateLabel.AutoSize = true;
            releaseDateLabel.Location = new System.Drawing.Point(9, 217);
            releaseDateLabel.Name = "releaseDateLabel";
            releaseDateLabel.Size = new System.Drawing.Size(76, 13);
            releaseDateLabel.TabIndex = 70;
            releaseDateLabel.Text = "Дата отпуска";
            // 
            // writeOutDateLabel
            // 
            writeOutDateLabel.AutoSize = true;
            writeOutDateLabel.Location = new System.Drawing.Point(5, 191);
            writeOutDateLabel.Name = "writeOutDateLabel";
            writeOutDateLabel.Size = new System.Drawing.Size(80, 13);
            writeOutDateLabel.TabIndex = 69;
            writeOutDateLabel.Text = "Дата выписки";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(45, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 54;
            this.labelControl1.Text = "Аптека";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(61, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(21, 13);
            this.labelControl4.TabIndex = 54;
            this.labelControl4.Text = "ЛПУ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(41, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 61;
            this.label9.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(88, 57);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(292, 20);
            this._budgetLookUpEdit.TabIndex = 2;
            this._budgetLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(434, 11);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 54;
            this.labelControl5.Text = "МНН";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(437, 37);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(19, 13);
            this.labelControl6.TabIndex = 54;
            this.labelControl6.Text = "ТРН";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(442, 63);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(14, 13);
            this.labelControl7.TabIndex = 54;
            this.labelControl7.Text = "ЛС";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 302);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Колонки";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 302);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 61;
            this.label3.Text = "Итоги";
            // 
            // _radioGroupGrouping
            // 
            this._radioGroupGrouping.Location = new System.Drawing.Point(451, 327);
            this._radioGroupGrouping.Name = "_radioGroupGrouping";
            this._radioGroupGrouping.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._radioGroupGrouping.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this._radioGroupGrouping.Properties.Appearance.Options.UseBackColor = true;
            this._radioGroupGrouping.Properties.Appearance.Options.UseForeColor = true;
            this._radioGroupGrouping.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._radioGroupGrouping.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Лекарственные средства"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Без группировки (группировка вручную)")});
            this._radioGroupGrouping.Size = new System.Drawing.Size(246, 52);
            this._radioGroupGrouping.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(449, 310);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 64;
            this.label4.Text = "Группировка";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(444, 310);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(259, 121);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(58, 86);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(24, 13);
            this.labelControl8.TabIndex = 54;
            this.labelControl8.Text = "Врач";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(39, 164);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(43, 13);
            this.labelControl9.TabIndex = 54;
            this.labelControl9.Text = "Пациент";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(61, 112);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(21, 13);
            this.labelControl10.TabIndex = 54;
            this.labelControl10.Text = "МКБ";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(28, 138);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(54, 13);
            this.labelControl11.TabIndex = 54;
            this.labelControl11.Text = "Категория";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(420, 89);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(36, 13);
            this.labelControl12.TabIndex = 54;
            this.labelControl12.Text = "Статус";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Enabled = false;
            this.checkEdit1.Location = new System.Drawing.Point(460, 112);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Отпущено иногородним";
            this.checkEdit1.Size = new System.Drawing.Size(147, 19);
            this.checkEdit1.TabIndex = 13;
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(460, 137);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "7 нозологий";
            this.checkEdit2.Size = new System.Drawing.Size(147, 19);
            this.checkEdit2.TabIndex = 14;
            // 
            // _stateLookUpEdit
            // 
            this._stateLookUpEdit.Location = new System.Drawing.Point(462, 86);
            this._stateLookUpEdit.Name = "_stateLookUpEdit";
            this._stateLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._stateLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._stateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._stateLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._stateLookUpEdit.Properties.DisplayMember = "Value";
            this._stateLookUpEdit.Properties.DropDownRows = 5;
            this._stateLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._stateLookUpEdit.Properties.NullText = "";
            this._stateLookUpEdit.Properties.ShowFooter = false;
            this._stateLookUpEdit.Properties.ShowHeader = false;
            this._stateLookUpEdit.Properties.ValueMember = "Id";
            this._stateLookUpEdit.Size = new System.Drawing.Size(292, 20);
            this._stateLookUpEdit.TabIndex = 12;
            this._stateLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit_ButtonClick);
            // 
            // _noGoodsCheckEdit
            // 
            this._noGoodsCheckEdit.Location = new System.Drawing.Point(460, 162);
            this._noGoodsCheckEdit.Name = "_noGoodsCheckEdit";
            this._noGoodsCheckEdit.Properties.Caption = "Без списания";
            this._noGoodsCheckEdit.Size = new System.Drawing.Size(147, 19);
            this._noGoodsCheckEdit.TabIndex = 15;
            // 
            // _personControl
            // 
            this._personControl.Employee = null;
            this._personControl.IsPatient = true;
            this._personControl.Location = new System.Drawing.Point(88, 161);
            this._personControl.LpuId = null;
            this._personControl.Name = "_personControl";
            this._personControl.Patient = null;
            this._personControl.ReadOnly = false;
            this._personControl.Size = new System.Drawing.Size(292, 22);
            this._personControl.TabIndex = 6;
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = false;
            this._writeOutInterval.IsInterval = false;
            this._writeOutInterval.Location = new System.Drawing.Point(85, 188);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 7;
            this._writeOutInterval.Tag = "\"Дата выписки\"";
            // 
            // _releasePrDateInterval
            // 
            this._releasePrDateInterval.Date = null;
            this._releasePrDateInterval.EndDate = null;
            this._releasePrDateInterval.FixedState = false;
            this._releasePrDateInterval.IsInterval = false;
            this._releasePrDateInterval.Location = new System.Drawing.Point(85, 213);
            this._releasePrDateInterval.Name = "_releasePrDateInterval";
            this._releasePrDateInterval.Size = new System.Drawing.Size(293, 26);
            this._releasePrDateInterval.TabIndex = 8;
            this._releasePrDateInterval.Tag = "\"Дата отпуска\"";
            // 
            // _totalsListBox
            // 
            myListBoxItem1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem1.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.None;
            myListBoxItem1.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.PrescriptionsCount;
            myListBoxItem1.Value = "Кол-во рецептов";
            myListBoxItem2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem2.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.None;
            myListBoxItem2.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.DrugCount;
            myListBoxItem2.Value = "Кол-во товара";
            myListBoxItem3.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem3.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.None;
            myListBoxItem3.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.DrugSumPrice;
            myListBoxItem3.Value = "Сумма";
            this._totalsListBox.Items.Add(myListBoxItem1);
            this._totalsListBox.Items.Add(myListBoxItem2);
            this._totalsListBox.Items.Add(myListBoxItem3);
            this._totalsListBox.Location = new System.Drawing.Point(227, 318);
            this._totalsListBox.Name = "_totalsListBox";
            this._totalsListBox.Size = new System.Drawing.Size(190, 120);
            this._totalsListBox.TabIndex = 18;
            // 
            // _fieldsListBox
            // 
            myListBoxItem4.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem4.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Pharmasy;
            myListBoxItem4.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem4.Value = "Аптека";
            myListBoxItem5.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem5.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.HCU;
            myListBoxItem5.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem5.Value = "ЛПУ";
            myListBoxItem6.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem6.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Doctor;
            myListBoxItem6.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem6.Value = "Врач";
            myListBoxItem7.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem7.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.EmployeeNo;
            myListBoxItem7.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem7.Value = "Табельный номер";
            myListBoxItem8.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem8.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Patient;
            myListBoxItem8.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem8.Value = "Больной";
            myListBoxItem9.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem9.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Snils;
            myListBoxItem9.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem9.Value = "Снилс";
            myListBoxItem10.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem10.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.InsurancePolicy;
            myListBoxItem10.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem10.Value = "Полис";
            myListBoxItem11.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem11.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.BenefitCategoryCode;
            myListBoxItem11.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem11.Value = "Код категории";
            myListBoxItem12.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem12.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.BenefitCategory;
            myListBoxItem12.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem12.Value = "Категория";
            myListBoxItem13.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem13.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.DiseaseCode;
            myListBoxItem13.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem13.Value = "Код МКБ";
            myListBoxItem14.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem14.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.DiseaseName;
            myListBoxItem14.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem14.Value = "МКБ";
            myListBoxItem15.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem15.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.BirthDate;
            myListBoxItem15.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem15.Value = "Дата рождения";
            myListBoxItem16.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem16.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Prescription;
            myListBoxItem16.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem16.Value = "Рецепт";
            myListBoxItem17.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem17.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.WriteOutDate;
            myListBoxItem17.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem17.Value = "Дата выписки";
            myListBoxItem18.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem18.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.ReleaseDate;
            myListBoxItem18.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem18.Value = "Дата отпуска";
            myListBoxItem19.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem19.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.DrugMnn;
            myListBoxItem19.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem19.Value = "МНН";
            myListBoxItem20.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem20.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.DrugTrn;
            myListBoxItem20.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem20.Value = "ТРН";
            myListBoxItem21.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem21.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Drug;
            myListBoxItem21.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem21.Value = "Товар";
            myListBoxItem22.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem22.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Producer;
            myListBoxItem22.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem22.Value = "Производитель";
            myListBoxItem23.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem23.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.Contractor;
            myListBoxItem23.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem23.Value = "Поставщик";
            myListBoxItem24.CheckState = System.Windows.Forms.CheckState.Unchecked;
            myListBoxItem24.CustomReportGrouping = GALBERIX.DrugBenefit.Entities.CustomReportGrouping.State;
            myListBoxItem24.ReportTotal = GALBERIX.DrugBenefit.Entities.CustomReportTotals.None;
            myListBoxItem24.Value = "Статус";
            this._fieldsListBox.Items.Add(myListBoxItem4);
            this._fieldsListBox.Items.Add(myListBoxItem5);
            this._fieldsListBox.Items.Add(myListBoxItem6);
            this._fieldsListBox.Items.Add(myListBoxItem7);
            this._fieldsListBox.Items.Add(myListBoxItem8);
            this._fieldsListBox.Items.Add(myListBoxItem9);
            this._fieldsListBox.Items.Add(myListBoxItem10);
            this._fieldsListBox.Items.Add(myListBoxItem11);
            this._fieldsListBox.Items.Add(myListBoxItem12);
            this._fieldsListBox.Items.Add(myListBoxItem13);
            this._fieldsListBox.Items.Add(myListBoxItem14);
            this._fieldsListBox.Items.Add(myListBoxItem15);
            this._fieldsListBox.Items.Add(myListBoxItem16);
            this._fieldsListBox.Items.Add(myListBoxItem17);
            this._fieldsListBox.Items.Add(myListBoxItem18);
            this._fieldsListBox.Items.Add(myListBoxItem19);
            this._fieldsListBox.Items.Add(myListBoxItem20);
            this._fieldsListBox.Items.Add(myListBoxItem21);
            this._fieldsListBox.Items.Add(myListBoxItem22);
            this._fieldsListBox.Items.Add(myListBoxItem23);
            this._fieldsListBox.Items.Add(myListBoxItem24);
            this._fieldsListBox.Location = new System.Drawing.Point(14, 318);
            this._fieldsListBox.Name = "_fieldsListBox";
            this._fieldsListBox.Size = new System.Drawing.Size(190, 120);
            this._fieldsListBox.TabIndex = 17;
            // 
            // _drugControl
            // 
            this._drugControl.Location = new System.Drawing.Point(462, 60);
            this._drugControl.Name = "_drugControl";
            this._drugControl.Size = new System.Drawing.Size(292, 20);
            this._drugControl.TabIndex = 11;
            this._drugControl.ValueFieldName = "Name";
            // 
            // _trnControl
            // 
            this._trnControl.Location = new System.Drawing.Point(462, 34);
            this._trnControl.Name = "_trnControl";
            this._trnControl.Size = new System.Drawing.Size(292, 20);
            this._trnControl.TabIndex = 10;
            this._trnControl.ValueFieldName = "Name";
            // 
            // _benefitCategoryControl
            // 
            this._benefitCategoryControl.Location = new System.Drawing.Point(88, 135);
            this._benefitCategoryControl.Name = "_benefitCategoryControl";
            this._benefitCategoryControl.Size = new System.Drawing.Size(292, 20);
            this._benefitCategoryControl.TabIndex = 5;
            this._benefitCategoryControl.ValueFieldName = "CodeAndName";
            // 
            // _diseaseControl
            // 
            this._diseaseControl.Location = new System.Drawing.Point(88, 109);
            this._diseaseControl.Name = "_diseaseControl";
            this._diseaseControl.Size = new System.Drawing.Size(292, 20);
            this._diseaseControl.TabIndex = 4;
            this._diseaseControl.ValueFieldName = "CodePlusName";
            // 
            // _doctorControl
            // 
            this._doctorControl.Location = new System.Drawing.Point(88, 83);
            this._doctorControl.Name = "_doctorControl";
            this._doctorControl.Size = new System.Drawing.Size(292, 20);
            this._doctorControl.TabIndex = 3;
            this._doctorControl.ValueFieldName = "PersonFio";
            // 
            // _pharmasyControl
            // 
            this._pharmasyControl.Location = new System.Drawing.Point(88, 31);
            this._pharmasyControl.Name = "_pharmasyControl";
            this._pharmasyControl.Size = new System.Drawing.Size(292, 20);
            this._pharmasyControl.TabIndex = 1;
            this._pharmasyControl.ValueFieldName = "FullName";
            // 
            // _mnnControl
            // 
            this._mnnControl.Location = new System.Drawing.Point(462, 8);
            this._mnnControl.Name = "_mnnControl";
            this._mnnControl.Size = new System.Drawing.Size(292, 20);
            this._mnnControl.TabIndex = 9;
            this._mnnControl.ValueFieldName = "Name";
            // 
            // _hcuControl
            // 
            this._hcuControl.Location = new System.Drawing.Point(88, 5);
            this._hcuControl.Name = "_hcuControl";
            this._hcuControl.Size = new System.Drawing.Size(292, 20);
            this._hcuControl.TabIndex = 0;
            this._hcuControl.ValueFieldName = "FullName";
            // 
            // _isEssentialCheckEdit
            // 
            this._isEssentialCheckEdit.Location = new System.Drawing.Point(460, 185);
            this._isEssentialCheckEdit.Name = "_isEssentialCheckEdit";
            this._isEssentialCheckEdit.Properties.Caption = "ЖВНЛС";
            this._isEssentialCheckEdit.Size = new System.Drawing.Size(75, 19);
            this._isEssentialCheckEdit.TabIndex = 16;
            // 
            // _regBenefitsWithFedPrСheckEdit
            // 
            this._regBenefitsWithFedPrСheckEdit.Location = new System.Drawing.Point(10, 245);
            this._regBenefitsWithFedPrСheckEdit.Name = "_regBenefitsWithFedPrСheckEdit";
            this._regBenefitsWithFedPrСheckEdit.Properties.Caption = "Областные льготники, получившие ЛС по федеральным льготам";
            this._regBenefitsWithFedPrСheckEdit.Size = new System.Drawing.Size(365, 19);
            this._regBenefitsWithFedPrСheckEdit.TabIndex = 16;
            // 
            // _fedBenefitsWithRegPrCheckEdit
            // 
            this._fedBenefitsWithRegPrCheckEdit.Location = new System.Drawing.Point(10, 270);
            this._fedBenefitsWithRegPrCheckEdit.Name = "_fedBenefitsWithRegPrCheckEdit";
            this._fedBenefitsWithRegPrCheckEdit.Properties.Caption = "Федеральные льготники, получившие ЛС по областным льготам";
            this._fedBenefitsWithRegPrCheckEdit.Size = new System.Drawing.Size(365, 19);
            this._fedBenefitsWithRegPrCheckEdit.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(11, 451);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(390, 16);
            this.label1.TabIndex = 71;
            this.label1.Text = "Внимание! Данные актуальны на предыдущий день.";
            // 
            // PrescriptionParametersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._fedBenefitsWithRegPrCheckEdit);
            this.Controls.Add(this._regBenefitsWithFedPrСheckEdit);
            this.Controls.Add(this._isEssentialCheckEdit);
            this.Controls.Add(this._personControl);
            this.Controls.Add(this._noGoodsCheckEdit);
            this.Controls.Add(this.checkEdit2);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this._writeOutInterval);
            this.Controls.Add(this._releasePrDateInterval);
            this.Controls.Add(releaseDateLabel);
            this.Controls.Add(writeOutDateLabel);
            this.Controls.Add(this._radioGroupGrouping);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._totalsListBox);
            this.Controls.Add(this._fieldsListBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._drugControl);
            this.Controls.Add(this._stateLookUpEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._trnControl);
            this.Controls.Add(this._benefitCategoryControl);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this._diseaseControl);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this._doctorControl);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this._pharmasyControl);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this._mnnControl);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this._hcuControl);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl1);
            this.Name = "PrescriptionParametersPanel";
            this.Size = new System.Drawing.Size(758, 475);
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioGroupGrouping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._noGoodsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isEssentialCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._regBenefitsWithFedPrСheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fedBenefitsWithRegPrCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MultiSelector.MultiSelectorControl _hcuControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Controls.MultiSelector.MultiSelectorControl _pharmasyControl;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Controls.MultiSelector.MultiSelectorControl _mnnControl;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private Controls.MultiSelector.MultiSelectorControl _trnControl;
        private Controls.MultiSelector.MultiSelectorControl _drugControl;
        private System.Windows.Forms.Label label2;
        private Controls.OrderedCheckedListBox _fieldsListBox;
        private System.Windows.Forms.Label label3;
        private Controls.OrderedCheckedListBox _totalsListBox;
        private DevExpress.XtraEditors.RadioGroup _radioGroupGrouping;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private Controls.MultiSelector.MultiSelectorControl _doctorControl;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private Controls.MultiSelector.MultiSelectorControl _diseaseControl;
        private Controls.MultiSelector.MultiSelectorControl _benefitCategoryControl;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private Controls.IntervalDateTime _writeOutInterval;
        private Controls.IntervalDateTime _releasePrDateInterval;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.LookUpEdit _stateLookUpEdit;
        private Controls.PatientControl _personControl;
        private DevExpress.XtraEditors.CheckEdit _noGoodsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit _isEssentialCheckEdit;
        private DevExpress.XtraEditors.CheckEdit _regBenefitsWithFedPrСheckEdit;
        private DevExpress.XtraEditors.CheckEdit _fedBenefitsWithRegPrCheckEdit;
        private System.Windows.Forms.Label label1;
    }
}
