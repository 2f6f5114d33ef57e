using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Controls;

namespace Client
{
    internal partial class PrescriptionReleasePanel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._prescriptionBindingSource = new BindingSource(this.components);
            this._financeSourceListBindingSource = new BindingSource(this.components);
            this._expirationDateBindingSource = new BindingSource(this.components);
            this._drugMeasureBindingSource = new BindingSource(this.components);
            this._benefitsBindingSource = new BindingSource(this.components);
            this._pharmacyDrugViewsBindingSource = new BindingSource(this.components);
            this._employeePermissionBindingSource = new BindingSource(this.components);
            this._phemployeePermissionBindingSource = new BindingSource(this.components);
            this._drugsToReleaseBindingSource = new BindingSource(this.components);
            this._drugNameWithCountBindingSource = new BindingSource(this.components);
            this.drugNameDosagePackingViewBindingSource = new BindingSource(this.components);
            this._captionLabel = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this._prescriptionSeriesTextBox = new TextBox();
            this.label3 = new Label();
            this._docNumber = new TextEdit();
            this._handMadeNumberCheckEdit = new CheckEdit();
            this.label5 = new Label();
            this._docCreateDate = new MaskDateEdit();
            this.label8 = new Label();
            this._expitationDateLookUpEdit = new LookUpEdit();
            this.label25 = new Label();
            this.label23 = new Label();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.groupBox1 = new GroupBox();
            this.label9 = new Label();
            this._doctorLookUpEdit = new LookUpEdit();
            this.label10 = new Label();
            this._appointment = new TextBox();
            this.label11 = new Label();
            this._organizationCode = new TextBox();
            this.groupBox2 = new GroupBox();
            this.label12 = new Label();
            this.personControl1 = new PatientControl();
            this.simpleButton1 = new SimpleButton();
            this.label13 = new Label();
            this._benefit = new LookUpEdit();
            this.label20 = new Label();
            this._diagnose = new Diagnose();
            this.groupBox4 = new GroupBox();
            this.label15 = new Label();
            this._writeOutDrugPopupContainerEdit = new PopupContainerEdit();
            this.label16 = new Label();
            this._latinDrugNameTextBox = new TextBox();
            this.label38 = new Label();
            this._drugDosagePackingLookUpEdit = new LookUpEdit();
            this.label17 = new Label();
            this._measureLookUpEdit = new LookUpEdit();
            this.label14 = new Label();
            this._writeOutCountTextEdit = new TextEdit();
            this.label22 = new Label();
            this._partCountTextEdit = new TextEdit();
            this.label18 = new Label();
            this._applicationMethodTextBox = new TextBox();
            this.popupContainerControl1 = new PopupContainerControl();
            this.panel3 = new Panel();
            this._drugFilterButtonEdit = new ButtonEdit();
            this._drugNamesOnlyCheckEdit = new CheckEdit();
            this.labelControl1 = new LabelControl();
            this._drugTreeList = new TreeList();
            this.colName = new TreeListColumn();
            this.colLatinName = new TreeListColumn();
            this.colFederalCount = new TreeListColumn();
            this.colRegionalCount = new TreeListColumn();
            this.xtraTabPage2 = new XtraTabPage();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.groupBox10 = new GroupBox();
            this.label32 = new Label();
            this._writeOutDrugNameWithCountLookUpEdit = new LookUpEdit();
            this.label33 = new Label();
            this._latinNameInPharmacyTextBox = new TextBox();
            this.label34 = new Label();
            this._dosagePackingInPharmacyTextBox = new TextBox();
            this.label35 = new Label();
            this._drugMesureInPharmacyLookUpEdit = new LookUpEdit();
            this.groupBox12 = new GroupBox();
            this.label37 = new Label();
            this._writeOutCountInPharmacyTextEdit = new TextEdit();
            this.label36 = new Label();
            this._partCountInPharmacyTextEdit = new TextEdit();
            this.groupBox11 = new GroupBox();
            this.textBox7 = new TextBox();
            this.groupBox3 = new GroupBox();
            this.label6 = new Label();
            this._releasedDrug = new LookUpEdit();
            this.label4 = new Label();
            this._releasedLatinDrugNameTextBox = new TextBox();
            this.label2 = new Label();
            this._releasedDrugDoseTextBox = new TextBox();
            this.label19 = new Label();
            this._releaseMeasurelookUpEdit = new LookUpEdit();
            this.label21 = new Label();
            this._releaseDateEdit = new MaskDateEdit();
            this.label24 = new Label();
            this._releasedEmployeeLookUpEdit = new LookUpEdit();
            this._noGoodsCheckEdit = new CheckEdit();
            this.groupBox5 = new GroupBox();
            this.textBox1 = new TextBox();
            this._releaseDrugsGrid = new GridControl();
            this.gridView1 = new GridView();
            this._drugNameColumn = new GridColumn();
            this._seriesColumn = new GridColumn();
            this._expirationDateColumn = new GridColumn();
            this._invoiceDateColumn = new GridColumn();
            this._priceColumn = new GridColumn();
            this._availableCountColumn = new GridColumn();
            this._availablePartCountgridColumn = new GridColumn();
            this._countGridColumn = new GridColumn();
            this._partCountGridColumn = new GridColumn();
            this._decemalPartCountGridColumn = new GridColumn();
            this._summColumn = new GridColumn();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
            this._releasedPartCountSpinEdit = new RepositoryItemSpinEdit();
            this._priceRepositaryTextEdit = new RepositoryItemTextEdit();
            this._countRepositaryTextEdit = new RepositoryItemTextEdit();
            this._partCountRepositoryItemTextEdit = new RepositoryItemTextEdit();
            this.xtraTabPage3 = new XtraTabPage();
            this._patientPrescriptionsJournal = new Journal();
            this.xtraTabPage4 = new XtraTabPage();
            this.groupBox6 = new GroupBox();
            this.label7 = new Label();
            this.textBox2 = new TextBox();
            this.label26 = new Label();
            this.textBox3 = new TextBox();
            this.groupBox8 = new GroupBox();
            this.label27 = new Label();
            this.textBox4 = new TextBox();
            this.label28 = new Label();
            this.label31 = new Label();
            this.groupBox9 = new GroupBox();
            this.label29 = new Label();
            this.textEdit2 = new TextEdit();
            this.label30 = new Label();
            this.textEdit3 = new TextEdit();
            this.panel2 = new Panel();
            this.button2 = new Button();
            this._quickPrintCheckEdit = new CheckEdit();
            this._deferCheckEdit = new CheckEdit();
            this._releaseButton = new SimpleButton();
            this._saveButton = new SimpleButton();
            this._closeButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._prescriptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._releaseDrugsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // binding sources over the prescription
            // 
            this._prescriptionBindingSource.DataSourceChanged += new System.EventHandler(this.PrescriptionBindingSource_DataSourceChanged);
            // 
            // _captionLabel
            // 
            this._captionLabel.Dock = DockStyle.Top;
            this._captionLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this._captionLabel.Height = 26;
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Text = "Рецепт";
            this._captionLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1: номер, серия, даты
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            Caption(this.panel1, this.label1, "Серия", 5, 8);
            Put(this.panel1, this._prescriptionSeriesTextBox, 55, 5, 80);
            Caption(this.panel1, this.label3, "Номер", 145, 8);
            Put(this.panel1, this._docNumber, 195, 5, 120);
            this._docNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._docNumber.Properties.Mask.EditMask = "[0-9]{13}";
            this._docNumber.Properties.ReadOnly = true;
            this._docNumber.EditValueChanging += new ChangingEventHandler(this.DocNumber_EditValueChanging);
            Put(this.panel1, this._handMadeNumberCheckEdit, 325, 5, 160);
            this._handMadeNumberCheckEdit.Properties.Caption = "Ручной ввод номера";
            this._handMadeNumberCheckEdit.Enabled = false;
            this._handMadeNumberCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit2_CheckedChanged);
            Caption(this.panel1, this.label5, "Дата выписки", 5, 34);
            Put(this.panel1, this._docCreateDate, 95, 31, 100);
            Caption(this.panel1, this.label8, "Срок действия", 205, 34);
            Put(this.panel1, this._expitationDateLookUpEdit, 300, 31, 120);
            SetLookUp(this._expitationDateLookUpEdit, this._expirationDateBindingSource, "Value", "Id", new LookUpColumnInfo("Value", "Срок действия"));
            Caption(this.panel1, this.label25, "ЛПУ:", 430, 34);
            Caption(this.panel1, this.label23, "", 465, 34);
            // 
            // groupBox1: врач
            // 
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 50;
            this.groupBox1.Text = "Врач";
            Caption(this.groupBox1, this.label9, "Врач", 6, 22);
            Put(this.groupBox1, this._doctorLookUpEdit, 60, 19, 250);
            SetLookUp(this._doctorLookUpEdit, this._employeePermissionBindingSource, "PersonFio", "Id", new LookUpColumnInfo("PersonFio", 200, "ФИО"), new LookUpColumnInfo("JobName", 150, "Должность"));
            this._doctorLookUpEdit.EditValueChanged += new System.EventHandler(this.DoctorLookUpEdit_EditValueChanged);
            Caption(this.groupBox1, this.label10, "Должность", 320, 22);
            Put(this.groupBox1, this._appointment, 390, 19, 150);
            this._appointment.ReadOnly = true;
            Caption(this.groupBox1, this.label11, "Код", 550, 22);
            Put(this.groupBox1, this._organizationCode, 580, 19, 80);
            this._organizationCode.ReadOnly = true;
            // 
            // groupBox2: пациент, льгота, диагноз
            // 
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Height = 105;
            this.groupBox2.Text = "Пациент";
            Caption(this.groupBox2, this.label12, "Пациент", 6, 22);
            Put(this.groupBox2, this.personControl1, 60, 18, 420);
            this.personControl1.ValueChanged += new System.EventHandler(this.PersonControl1_ValueChanged);
            Put(this.groupBox2, this.simpleButton1, 490, 18, 90);
            this.simpleButton1.Text = "Карточка";
            this.simpleButton1.Click += new System.EventHandler(this.SimpleButton1_Click);
            Caption(this.groupBox2, this.label13, "Льгота", 6, 50);
            Put(this.groupBox2, this._benefit, 60, 47, 520);
            SetLookUp(this._benefit, this._benefitsBindingSource, "BenefitTextView", "Id", new LookUpColumnInfo("BenefitCategoryCode", 50, "Код"), new LookUpColumnInfo("BenefitTextView", 300, "Льгота"), new LookUpColumnInfo("DiseaseCode", 60, "Диагноз"));
            this._benefit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Plus, "Добавить льготу"));
            this._benefit.Properties.ButtonClick += new ButtonPressedEventHandler(this.Benefit_Properties_ButtonClick);
            this._benefit.EditValueChanged += new System.EventHandler(this.Benefit_EditValueChanged);
            Caption(this.groupBox2, this.label20, "Диагноз", 6, 78);
            Put(this.groupBox2, this._diagnose, 60, 75, 520);
            // 
            // groupBox4: препарат (непосредственно на xtraTabPage1: обработчик выбора проверяет Parent.Parent)
            // 
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Text = "Препарат";
            Caption(this.groupBox4, this.label15, "Препарат", 6, 22);
            Put(this.groupBox4, this._writeOutDrugPopupContainerEdit, 120, 19, 420);
            this._writeOutDrugPopupContainerEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            this._writeOutDrugPopupContainerEdit.Properties.PopupControl = this.popupContainerControl1;
            this._writeOutDrugPopupContainerEdit.QueryDisplayText += new QueryDisplayTextEventHandler(this.PopupContainerEdit1_QueryDisplayText);
            this._writeOutDrugPopupContainerEdit.QueryResultValue += new QueryResultValueEventHandler(this.PopupContainerEdit1_QueryResultValue);
            this._writeOutDrugPopupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.PopupContainerEdit1_QueryPopUp);
            this._writeOutDrugPopupContainerEdit.Popup += new System.EventHandler(this.WriteOutDrugPopupContainerEdit_Popup);
            this._writeOutDrugPopupContainerEdit.EditValueChanged += new System.EventHandler(this.PopupContainerEdit1_EditValueChanged);
            this._writeOutDrugPopupContainerEdit.KeyPress += new KeyPressEventHandler(this.WriteOutDrugPopupContainerEdit_KeyPress);
            Caption(this.groupBox4, this.label16, "Лат. наименование", 6, 48);
            Put(this.groupBox4, this._latinDrugNameTextBox, 120, 45, 420);
            this._latinDrugNameTextBox.ReadOnly = true;
            Caption(this.groupBox4, this.label38, "Дозировка, фасовка", 6, 74);
            Put(this.groupBox4, this._drugDosagePackingLookUpEdit, 120, 71, 250);
            SetLookUp(this._drugDosagePackingLookUpEdit, this.drugNameDosagePackingViewBindingSource, "DisplayName", "Id", new LookUpColumnInfo("DisplayName", "Дозировка, фасовка"));
            Caption(this.groupBox4, this.label17, "Ед. изм.", 380, 74);
            Put(this.groupBox4, this._measureLookUpEdit, 440, 71, 100);
            SetLookUp(this._measureLookUpEdit, this._drugMeasureBindingSource, "Name", "Id", new LookUpColumnInfo("Name", "Ед. изм."));
            this._measureLookUpEdit.Properties.ReadOnly = true;
            Caption(this.groupBox4, this.label14, "Кол-во", 6, 100);
            Put(this.groupBox4, this._writeOutCountTextEdit, 120, 97, 80);
            this._writeOutCountTextEdit.ParseEditValue += new ConvertEditValueEventHandler(this.WriteOutCountTextEdit_ParseEditValue);
            this._writeOutCountTextEdit.Enter += new System.EventHandler(this.WriteOutCountTextEdit_Enter);
            this._writeOutCountTextEdit.Click += new System.EventHandler(this.WriteOutCountTextEdit_Click);
            Caption(this.groupBox4, this.label22, "Часть", 210, 100);
            Put(this.groupBox4, this._partCountTextEdit, 260, 97, 80);
            this._partCountTextEdit.ParseEditValue += new ConvertEditValueEventHandler(this.TextEdit2_ParseEditValue);
            this._partCountTextEdit.Click += new System.EventHandler(this.PartCountTextEdit_Click);
            this._partCountTextEdit.Enter += new System.EventHandler(this._partCountTextEdit_Enter);
            Caption(this.groupBox4, this.label18, "Способ применения", 6, 126);
            Put(this.groupBox4, this._applicationMethodTextBox, 120, 123, 420);
            this._applicationMethodTextBox.Multiline = true;
            this._applicationMethodTextBox.Height = 40;
            // 
            // popupContainerControl1: дерево препаратов с поиском
            // 
            this.popupContainerControl1.Size = new Size(520, 300);
            this.popupContainerControl1.Controls.Add(this._drugTreeList);
            this.popupContainerControl1.Controls.Add(this.panel3);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Height = 26;
            Put(this.panel3, this._drugFilterButtonEdit, 2, 2, 300);
            this._drugFilterButtonEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, "Найти далее"));
            this._drugFilterButtonEdit.Properties.ButtonClick += new ButtonPressedEventHandler(this.DrugFilterButtonEdit_Properties_ButtonClick);
            this._drugFilterButtonEdit.TextChanged += new System.EventHandler(this.DrugFilterButtonEdit_TextChanged);
            this._drugFilterButtonEdit.KeyDown += new KeyEventHandler(this.DrugFilterButtonEdit_KeyDown);
            Put(this.panel3, this._drugNamesOnlyCheckEdit, 310, 3, 140);
            this._drugNamesOnlyCheckEdit.Properties.Caption = "Только наименования";
            Put(this.panel3, this.labelControl1, 455, 6, 60);
            this.labelControl1.Text = "F3";
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Width = 250;
            this.colLatinName.Caption = "Лат. наименование";
            this.colLatinName.FieldName = "LatinName";
            this.colLatinName.Width = 150;
            this.colFederalCount.Caption = "Фед.";
            this.colFederalCount.FieldName = "FederalCount";
            this.colRegionalCount.Caption = "Рег.";
            this.colRegionalCount.FieldName = "RegionalCount";
            this.colName.Visible = this.colLatinName.Visible = this.colFederalCount.Visible = this.colRegionalCount.Visible = true;
            this._drugTreeList.Columns.AddRange(new TreeListColumn[] { this.colName, this.colLatinName, this.colFederalCount, this.colRegionalCount });
            this._drugTreeList.Dock = DockStyle.Fill;
            this._drugTreeList.KeyFieldName = "Id";
            this._drugTreeList.ParentFieldName = "MnnId";
            this._drugTreeList.DataSource = this._pharmacyDrugViewsBindingSource;
            this._drugTreeList.DoubleClick += new System.EventHandler(this.TreeList1_DoubleClick);
            this._drugTreeList.KeyDown += new KeyEventHandler(this._drugTreeList_KeyDown);
            // 
            // xtraTabPage1: выписка
            // 
            this.xtraTabPage1.Text = "Выписка";
            this.xtraTabPage1.Controls.Add(this.groupBox4);
            this.xtraTabPage1.Controls.Add(this.groupBox2);
            this.xtraTabPage1.Controls.Add(this.groupBox1);
            // 
            // groupBox10: выписанный препарат (аптека)
            // 
            this.groupBox10.Dock = DockStyle.Fill;
            this.groupBox10.Text = "Выписано";
            Caption(this.groupBox10, this.label32, "Препарат", 6, 22);
            Put(this.groupBox10, this._writeOutDrugNameWithCountLookUpEdit, 110, 19, 300);
            SetLookUp(this._writeOutDrugNameWithCountLookUpEdit, this._drugNameWithCountBindingSource, "Name", "Id", new LookUpColumnInfo("Name", "Препарат"));
            this._writeOutDrugNameWithCountLookUpEdit.ParseEditValue += new ConvertEditValueEventHandler(this.DrugItem_ParseEditValue);
            Caption(this.groupBox10, this.label33, "Лат. наим.", 420, 22);
            Put(this.groupBox10, this._latinNameInPharmacyTextBox, 490, 19, 150);
            this._latinNameInPharmacyTextBox.ReadOnly = true;
            Caption(this.groupBox10, this.label34, "Дозировка", 6, 48);
            Put(this.groupBox10, this._dosagePackingInPharmacyTextBox, 110, 45, 300);
            this._dosagePackingInPharmacyTextBox.ReadOnly = true;
            Caption(this.groupBox10, this.label35, "Ед. изм.", 420, 48);
            Put(this.groupBox10, this._drugMesureInPharmacyLookUpEdit, 490, 45, 150);
            SetLookUp(this._drugMesureInPharmacyLookUpEdit, this._drugMeasureBindingSource, "Name", "Id", new LookUpColumnInfo("Name", "Ед. изм."));
            this._drugMesureInPharmacyLookUpEdit.Properties.ReadOnly = true;
            // 
            // groupBox12, groupBox11: количество и способ применения по рецепту
            // 
            this.groupBox12.Dock = DockStyle.Fill;
            this.groupBox12.Text = "Количество";
            Caption(this.groupBox12, this.label37, "Кол-во", 6, 22);
            Put(this.groupBox12, this._writeOutCountInPharmacyTextEdit, 80, 19, 70);
            this._writeOutCountInPharmacyTextEdit.Properties.ReadOnly = true;
            this._writeOutCountInPharmacyTextEdit.ParseEditValue += new ConvertEditValueEventHandler(this.WriteOutCountTextEdit_ParseEditValue);
            Caption(this.groupBox12, this.label36, "Часть", 160, 22);
            Put(this.groupBox12, this._partCountInPharmacyTextEdit, 200, 19, 70);
            this._partCountInPharmacyTextEdit.Properties.ReadOnly = true;
            this._partCountInPharmacyTextEdit.ParseEditValue += new ConvertEditValueEventHandler(this.TextEdit2_ParseEditValue);
            this.groupBox11.Dock = DockStyle.Fill;
            this.groupBox11.Text = "Способ применения";
            this.groupBox11.Controls.Add(this.textBox7);
            this.textBox7.Dock = DockStyle.Fill;
            this.textBox7.Multiline = true;
            this.textBox7.ReadOnly = true;
            // 
            // groupBox3: отпуск
            // 
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Size = new Size(646, 300);
            this.groupBox3.Text = "Отпуск";
            Caption(this.groupBox3, this.label6, "Препарат", 6, 22);
            Put(this.groupBox3, this._releasedDrug, 110, 19, 300);
            SetLookUp(this._releasedDrug, this._pharmacyDrugViewsBindingSource, "Name", "GroupId", new LookUpColumnInfo("Name", 250, "Препарат"), new LookUpColumnInfo("FederalCount", 60, "Фед."), new LookUpColumnInfo("RegionalCount", 60, "Рег."));
            this._releasedDrug.EditValueChanged += new System.EventHandler(this.ReleasedDrug_EditValueChanged);
            Caption(this.groupBox3, this.label4, "Лат. наим.", 420, 22);
            Put(this.groupBox3, this._releasedLatinDrugNameTextBox, 490, 19, 150);
            this._releasedLatinDrugNameTextBox.ReadOnly = true;
            Caption(this.groupBox3, this.label2, "Дозировка", 6, 48);
            Put(this.groupBox3, this._releasedDrugDoseTextBox, 110, 45, 300);
            this._releasedDrugDoseTextBox.ReadOnly = true;
            Caption(this.groupBox3, this.label19, "Ед. изм.", 420, 48);
            Put(this.groupBox3, this._releaseMeasurelookUpEdit, 490, 45, 150);
            SetLookUp(this._releaseMeasurelookUpEdit, this._drugMeasureBindingSource, "Name", "Id", new LookUpColumnInfo("Name", "Ед. изм."));
            this._releaseMeasurelookUpEdit.Properties.ReadOnly = true;
            Caption(this.groupBox3, this.label21, "Дата отпуска", 6, 74);
            Put(this.groupBox3, this._releaseDateEdit, 110, 71, 100);
            Caption(this.groupBox3, this.label24, "Отпустил", 220, 74);
            Put(this.groupBox3, this._releasedEmployeeLookUpEdit, 290, 71, 200);
            SetLookUp(this._releasedEmployeeLookUpEdit, this._phemployeePermissionBindingSource, "PersonFio", "Id", new LookUpColumnInfo("PersonFio", "ФИО"));
            Put(this.groupBox3, this._noGoodsCheckEdit, 500, 72, 140);
            this._noGoodsCheckEdit.Properties.Caption = "Нет в наличии";
            this._noGoodsCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit3_CheckedChanged);
            Put(this.groupBox3, this.groupBox5, 6, 97, 634);
            this.groupBox5.Height = 45;
            this.groupBox5.Text = "Способ применения при отпуске";
            this.groupBox5.Controls.Add(this.textBox1);
            this.textBox1.Dock = DockStyle.Fill;
            Put(this.groupBox3, this._releaseDrugsGrid, 6, 145, 634);
            this._releaseDrugsGrid.Height = 150;
            this._releaseDrugsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // _releaseDrugsGrid, gridView1: партии к отпуску
            // 
            this._releaseDrugsGrid.DataSource = this._drugsToReleaseBindingSource;
            this._releaseDrugsGrid.MainView = this.gridView1;
            this._releaseDrugsGrid.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemTextEdit1, this.repositoryItemSpinEdit1, this._releasedPartCountSpinEdit, this._priceRepositaryTextEdit, this._countRepositaryTextEdit, this._partCountRepositoryItemTextEdit });
            this._releaseDrugsGrid.ViewCollection.Add(this.gridView1);
            this._partCountRepositoryItemTextEdit.ParseEditValue += new ConvertEditValueEventHandler(this.PartCountRepositoryItemTextEdit_ParseEditValue);
            Column(this._drugNameColumn, "Препарат", "Name", 0, false, this.repositoryItemTextEdit1);
            Column(this._seriesColumn, "Серия", "Series", 1, false, null);
            Column(this._expirationDateColumn, "Срок годности", "ExpirationDate", 2, false, null);
            Column(this._invoiceDateColumn, "Дата прихода", "InvoiceDate", 3, false, null);
            Column(this._priceColumn, "Цена", "Price", 4, false, this._priceRepositaryTextEdit);
            Column(this._availableCountColumn, "Остаток", "Count", 5, false, this._countRepositaryTextEdit);
            Column(this._availablePartCountgridColumn, "Остаток (часть)", "PartCount", -1, false, null);
            Column(this._countGridColumn, "Отпустить", "ReleaseCount", 6, true, this.repositoryItemSpinEdit1);
            Column(this._partCountGridColumn, "Отпустить (часть)", "ReleasePartCount", -1, true, this._partCountRepositoryItemTextEdit);
            Column(this._decemalPartCountGridColumn, "Отпустить", "ReleaseDecimalCount", -1, true, this._releasedPartCountSpinEdit);
            Column(this._summColumn, "Сумма", "_summ", 7, false, null);
            this._summColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._expirationDateColumn.DisplayFormat.FormatType = this._invoiceDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._expirationDateColumn.DisplayFormat.FormatString = this._invoiceDateColumn.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.gridView1.Columns.AddRange(new GridColumn[] { this._drugNameColumn, this._seriesColumn, this._expirationDateColumn, this._invoiceDateColumn, this._priceColumn, this._availableCountColumn, this._availablePartCountgridColumn, this._countGridColumn, this._partCountGridColumn, this._decemalPartCountGridColumn, this._summColumn });
            this.gridView1.GridControl = this._releaseDrugsGrid;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridView1_ValidateRow);
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridView1_CustomUnboundColumnData);
            // 
            // xtraTabPage2: отпуск в аптеке
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 78F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox10, 0, 0);
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox10, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox12, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox11, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox3, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.xtraTabPage2.Text = "Отпуск";
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel2);
            // 
            // xtraTabPage3: рецепты пациента
            // 
            this._patientPrescriptionsJournal.Dock = DockStyle.Fill;
            this.xtraTabPage3.Text = "Рецепты пациента";
            this.xtraTabPage3.Controls.Add(this._patientPrescriptionsJournal);
            // 
            // xtraTabPage4: пациент и льгота по рецепту (аптека)
            // 
            this.groupBox6.Dock = DockStyle.Top;
            this.groupBox6.Height = 50;
            this.groupBox6.Text = "Пациент";
            Caption(this.groupBox6, this.label7, "ФИО", 6, 22);
            Put(this.groupBox6, this.textBox2, 110, 19, 300);
            Caption(this.groupBox6, this.label26, "СНИЛС", 420, 22);
            Put(this.groupBox6, this.textBox3, 490, 19, 150);
            this.groupBox8.Dock = DockStyle.Top;
            this.groupBox8.Height = 50;
            this.groupBox8.Text = "Льгота";
            Caption(this.groupBox8, this.label27, "Категория", 6, 22);
            Put(this.groupBox8, this.textBox4, 110, 19, 60);
            Caption(this.groupBox8, this.label28, "Диагноз", 180, 22);
            Caption(this.groupBox8, this.label31, "", 240, 22);
            this.groupBox9.Dock = DockStyle.Top;
            this.groupBox9.Height = 50;
            this.groupBox9.Text = "Полис";
            Caption(this.groupBox9, this.label29, "Номер полиса", 6, 22);
            Put(this.groupBox9, this.textEdit2, 110, 19, 200);
            Caption(this.groupBox9, this.label30, "Дата рождения", 320, 22);
            Put(this.groupBox9, this.textEdit3, 420, 19, 100);
            this.textBox2.ReadOnly = this.textBox3.ReadOnly = this.textBox4.ReadOnly = true;
            this.textEdit2.Properties.ReadOnly = this.textEdit3.Properties.ReadOnly = true;
            this.xtraTabPage4.Text = "Пациент";
            this.xtraTabPage4.Controls.Add(this.groupBox9);
            this.xtraTabPage4.Controls.Add(this.groupBox8);
            this.xtraTabPage4.Controls.Add(this.groupBox6);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2, this.xtraTabPage3, this.xtraTabPage4 });
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            // 
            // panel2: кнопки
            // 
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Name = "panel2";
            Put(this.panel2, this.button2, 5, 6, 80);
            this.button2.Text = "Печать";
            this.button2.Click += new System.EventHandler(this.PrintButton_Click);
            Put(this.panel2, this._quickPrintCheckEdit, 90, 8, 130);
            this._quickPrintCheckEdit.Properties.Caption = "Быстрая печать";
            Put(this.panel2, this._deferCheckEdit, 225, 8, 110);
            this._deferCheckEdit.Properties.Caption = "Отсрочить";
            Put(this.panel2, this._releaseButton, 340, 6, 95);
            this._releaseButton.Text = "Отпустить";
            this._releaseButton.Click += new System.EventHandler(this._releaseButton_Click);
            Put(this.panel2, this._saveButton, 440, 6, 95);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // At the right edge, clear of «Провести» (506, 6, 139 wide, anchored bottom-right), which the posting panel puts in place of the release buttons.
            Put(this.panel2, this._closeButton, 650, 6, 95);
            this._closeButton.Dock = DockStyle.Right;
            this.panel2.Padding = new Padding(0, 6, 5, 1);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.xtraTabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // data bindings
            // 
            Bind(this._prescriptionSeriesTextBox, "Text", "PrescriptionSeries");
            Bind(this._docNumber, "Text", "PrescriptionNumber");
            Bind(this._docCreateDate, "EditValue", "WriteOutDate");
            Bind(this._expitationDateLookUpEdit, "EditValue", "ExpirationDateId");
            Bind(this._doctorLookUpEdit, "EditValue", "WriteOutDoctor");
            Bind(this._benefit, "EditValue", "BenefitId");
            Bind(this._diagnose, "DiseaseId", "DiseaseId");
            Bind(this._writeOutDrugPopupContainerEdit, "EditValue", "WriteOutDrugId");
            Bind(this._writeOutCountTextEdit, "EditValue", "WriteOutDrugCount");
            Bind(this._writeOutCountInPharmacyTextEdit, "EditValue", "WriteOutDrugCount");
            Bind(this._partCountTextEdit, "EditValue", "WriteOutPartCount");
            Bind(this._partCountInPharmacyTextEdit, "EditValue", "WriteOutPartCount");
            Bind(this._applicationMethodTextBox, "Text", "ApplicationMethod");
            Bind(this.textBox7, "Text", "ApplicationMethod");
            Bind(this.textBox1, "Text", "ReleaseApplicationMethod");
            Bind(this._releaseDateEdit, "EditValue", "ReleaseDate");
            Bind(this._releasedEmployeeLookUpEdit, "EditValue", "ReleaseEmployee");
            Bind(this._noGoodsCheckEdit, "EditValue", "NoGoods");
            this.ClosePrescriptionEvent += new System.EventHandler(this.CloseButton_Click);
            this.DrugNameChanged += new System.EventHandler(this.OnDrugNameChanged);
            // 
            // PrescriptionReleasePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._captionLabel);
            this.Controls.Add(this.popupContainerControl1);
            this.Name = "PrescriptionReleasePanel";
            this.Size = new Size(680, 560);
            ((System.ComponentModel.ISupportInitialize)(this._prescriptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._releaseDrugsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The lists hang on the bound prescription; a saved one shows its patient (the pharmacy page: its benefit and patient).
        /// </summary>
        private void PrescriptionBindingSource_DataSourceChanged(object sender, System.EventArgs e)
        {
            GALBERIX.DrugBenefit.Entities.Prescription prescription = this._prescriptionBindingSource.DataSource as GALBERIX.DrugBenefit.Entities.Prescription;
            if (prescription == null)
                return;
            this._expirationDateBindingSource.DataSource = prescription.ExpirationDate;
            this._financeSourceListBindingSource.DataSource = prescription.FinanceSourceList;
            if (prescription.BenefitId != null)
                this.personControl1.Patient = prescription.Patient;
            GALBERIX.DrugBenefit.Entities.Benefit benefit = this.xtraTabPage4.PageVisible ? prescription.Benefit : null;
            if (benefit != null)
            {
                this.textBox2.Text = benefit.PatientFIO;
                this.textBox3.Text = benefit.PatientSnils;
                this.textBox4.Text = benefit.BenefitCategoryCode;
                this.label31.Text = benefit.DiseaseName;
                this.textEdit2.EditValue = benefit.PatientPolicyNumber;
                this.textEdit3.EditValue = benefit.PatientBirth.ToShortDateString();
            }
        }

        private static void Caption(Control parent, Label label, string text, int x, int y)
        {
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            parent.Controls.Add(label);
        }

        private static void Put(Control parent, Control control, int x, int y, int width)
        {
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
        }

        private static void SetLookUp(LookUpEdit edit, BindingSource source, string displayMember, string valueMember, params LookUpColumnInfo[] columns)
        {
            BenefitPanel.SetLookUp(edit, source, displayMember, columns);
            edit.Properties.ValueMember = valueMember;
        }

        private static void Column(GridColumn column, string caption, string fieldName, int visibleIndex, bool editable, RepositoryItem edit)
        {
            column.Caption = caption;
            column.FieldName = fieldName;
            column.Visible = visibleIndex >= 0;
            column.VisibleIndex = visibleIndex;
            column.OptionsColumn.AllowEdit = editable;
            column.OptionsColumn.ReadOnly = !editable;
            column.ColumnEdit = edit;
        }

        private void Bind(Control control, string property, string member)
        {
            BenefitPanel.Bind(control, property, this._prescriptionBindingSource, member);
        }
    }
}
