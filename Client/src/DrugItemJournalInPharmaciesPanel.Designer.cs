namespace Client
{
    partial class DrugItemJournalInPharmaciesPanel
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
            this._warehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugItemStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._filterPanel = new System.Windows.Forms.Panel();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationLookUpEditLabel = new System.Windows.Forms.Label();
            this._divisionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._divisionLookUpEditLabel = new System.Windows.Forms.Label();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._replaceDivisionButton = new DevExpress.XtraEditors.SimpleButton();
            this._replaceToPharmacyButton = new DevExpress.XtraEditors.SimpleButton();
            this._replaceLpuButton = new DevExpress.XtraEditors.SimpleButton();
            this._deductButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountToReplace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrganizationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrug = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeries = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpirationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDecimalCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDivision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLpuName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugItemState = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._divisionRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugItemStateRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._filterPanel.SuspendLayout();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._warehouseDrugsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDrugs);
            this._drugItemStateBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            this._drugsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            this._organizationViewBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this._organizationViewBindingSource_ListChanged);
            // 
            // filters
            // 
            this._organizationLookUpEditLabel.Location = new System.Drawing.Point(6, 9);
            this._organizationLookUpEditLabel.Size = new System.Drawing.Size(50, 16);
            this._organizationLookUpEditLabel.Text = "Аптека";
            this._organizationLookUpEdit.Location = new System.Drawing.Point(61, 6);
            this._organizationLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Аптека")});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            this._organizationLookUpEdit.Size = new System.Drawing.Size(320, 20);
            this._divisionLookUpEditLabel.Location = new System.Drawing.Point(440, 9);
            this._divisionLookUpEditLabel.Size = new System.Drawing.Size(50, 16);
            this._divisionLookUpEditLabel.Text = "Отдел";
            this._divisionLookUpEdit.Location = new System.Drawing.Point(495, 6);
            this._divisionLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Отдел")});
            this._divisionLookUpEdit.Properties.DataSource = this._warehouseDivisionBindingSource;
            this._divisionLookUpEdit.Properties.DisplayMember = "Name";
            this._divisionLookUpEdit.Properties.ValueMember = "Id";
            this._divisionLookUpEdit.Properties.NullText = "";
            this._divisionLookUpEdit.Properties.ShowHeader = false;
            this._divisionLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._searchButton.Location = new System.Drawing.Point(710, 5);
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            this._filterPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._organizationLookUpEditLabel, this._organizationLookUpEdit, this._divisionLookUpEditLabel, this._divisionLookUpEdit, this._searchButton});
            this._filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._filterPanel.Height = 34;
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.AutoSize = true;
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._buttonsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._replaceDivisionButton, this._replaceToPharmacyButton, this._replaceLpuButton, this._deductButton, this._printButton});
            this._replaceDivisionButton.AutoSize = true;
            this._replaceDivisionButton.Text = "Переместить в отдел";
            this._replaceDivisionButton.Click += new System.EventHandler(this.ActionButton_Click);
            this._replaceToPharmacyButton.AutoSize = true;
            this._replaceToPharmacyButton.Text = "Переместить в аптеку";
            this._replaceToPharmacyButton.Click += new System.EventHandler(this.ActionButton_Click);
            this._replaceLpuButton.AutoSize = true;
            this._replaceLpuButton.Text = "Переместить в ЛПУ";
            this._replaceLpuButton.Click += new System.EventHandler(this.ActionButton_Click);
            this._deductButton.AutoSize = true;
            this._deductButton.Text = "Списать";
            this._deductButton.Click += new System.EventHandler(this.ActionButton_Click);
            this._printButton.AutoSize = true;
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.ActionButton_Click);
            // 
            // repository items
            // 
            this._drugRepositoryItem.DataSource = this._drugsBindingSource;
            this._drugRepositoryItem.DisplayMember = "Name";
            this._drugRepositoryItem.ValueMember = "Id";
            this._drugRepositoryItem.NullText = "";
            this._divisionRepositoryItem.DataSource = this._warehouseDivisionBindingSource;
            this._divisionRepositoryItem.DisplayMember = "Name";
            this._divisionRepositoryItem.ValueMember = "Id";
            this._divisionRepositoryItem.NullText = "";
            this._drugItemStateRepositoryItem.DataSource = this._drugItemStateBindingSource;
            this._drugItemStateRepositoryItem.DisplayMember = "Value";
            this._drugItemStateRepositoryItem.ValueMember = "Id";
            this._drugItemStateRepositoryItem.NullText = "";
            // 
            // columns
            // 
            this.colSelected.Caption = " ";
            this.colSelected.FieldName = "Selected";
            this.colSelected.Name = "colSelected";
            this.colSelected.VisibleIndex = 0;
            this.colCountToReplace.Caption = "Количество";
            this.colCountToReplace.FieldName = "colCountToReplace";
            this.colCountToReplace.Name = "colCountToReplace";
            this.colCountToReplace.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colCountToReplace.VisibleIndex = 1;
            this.colISN.Caption = "ISN";
            this.colISN.FieldName = "ISN";
            this.colISN.Name = "colISN";
            this.colISN.OptionsColumn.AllowEdit = false;
            this.colISN.VisibleIndex = 2;
            this.colOrganizationName.Caption = "Аптека";
            this.colOrganizationName.FieldName = "OrganizationName";
            this.colOrganizationName.Name = "colOrganizationName";
            this.colOrganizationName.OptionsColumn.AllowEdit = false;
            this.colOrganizationName.VisibleIndex = 3;
            this.colDrugCode.Caption = "Код";
            this.colDrugCode.FieldName = "DrugCode";
            this.colDrugCode.Name = "colDrugCode";
            this.colDrugCode.OptionsColumn.AllowEdit = false;
            this.colDrugCode.VisibleIndex = 4;
            this.colDrug.Caption = "Наименование";
            this.colDrug.FieldName = "DrugId";
            this.colDrug.Name = "colDrug";
            this.colDrug.ColumnEdit = this._drugRepositoryItem;
            this.colDrug.OptionsColumn.AllowEdit = false;
            this.colDrug.VisibleIndex = 5;
            this.colSeries.Caption = "Серия";
            this.colSeries.FieldName = "Series";
            this.colSeries.Name = "colSeries";
            this.colSeries.OptionsColumn.AllowEdit = false;
            this.colSeries.VisibleIndex = 6;
            this.colExpirationDate.Caption = "Срок годности";
            this.colExpirationDate.FieldName = "ExpirationDate";
            this.colExpirationDate.Name = "colExpirationDate";
            this.colExpirationDate.OptionsColumn.AllowEdit = false;
            this.colExpirationDate.VisibleIndex = 7;
            this.colPrice.Caption = "Цена";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.VisibleIndex = 8;
            this.colDecimalCount.Caption = "Остаток";
            this.colDecimalCount.FieldName = "DecimalCount";
            this.colDecimalCount.Name = "colDecimalCount";
            this.colDecimalCount.OptionsColumn.AllowEdit = false;
            this.colDecimalCount.VisibleIndex = 9;
            this.colDivision.Caption = "Отдел";
            this.colDivision.FieldName = "WarehouseDivision_ID";
            this.colDivision.Name = "colDivision";
            this.colDivision.ColumnEdit = this._divisionRepositoryItem;
            this.colDivision.OptionsColumn.AllowEdit = false;
            this.colDivision.VisibleIndex = 10;
            this.colLpuName.Caption = "ЛПУ";
            this.colLpuName.FieldName = "LpuName";
            this.colLpuName.Name = "colLpuName";
            this.colLpuName.OptionsColumn.AllowEdit = false;
            this.colLpuName.VisibleIndex = 11;
            this.colContractor.Caption = "Поставщик";
            this.colContractor.FieldName = "Contractor";
            this.colContractor.Name = "colContractor";
            this.colContractor.OptionsColumn.AllowEdit = false;
            this.colContractor.VisibleIndex = 12;
            this.colDocumentNumber.Caption = "Накладная";
            this.colDocumentNumber.FieldName = "DocumentNumber";
            this.colDocumentNumber.Name = "colDocumentNumber";
            this.colDocumentNumber.OptionsColumn.AllowEdit = false;
            this.colDocumentNumber.VisibleIndex = 13;
            this.colDrugItemState.Caption = "Состояние";
            this.colDrugItemState.FieldName = "DrugItemState";
            this.colDrugItemState.Name = "colDrugItemState";
            this.colDrugItemState.ColumnEdit = this._drugItemStateRepositoryItem;
            this.colDrugItemState.OptionsColumn.AllowEdit = false;
            this.colDrugItemState.VisibleIndex = 14;
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelected, this.colCountToReplace, this.colISN, this.colOrganizationName, this.colDrugCode, this.colDrug, this.colSeries, this.colExpirationDate, this.colPrice, this.colDecimalCount, this.colDivision, this.colLpuName, this.colContractor, this.colDocumentNumber, this.colDrugItemState});
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this._gridView_CustomUnboundColumnData);
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._warehouseDrugsBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugRepositoryItem, this._divisionRepositoryItem, this._drugItemStateRepositoryItem});
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // DrugItemJournalInPharmaciesPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._buttonsPanel);
            this.Controls.Add(this._filterPanel);
            this.Name = "DrugItemJournalInPharmaciesPanel";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            this._filterPanel.ResumeLayout(false);
            this._buttonsPanel.ResumeLayout(false);
            this._buttonsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _drugItemStateBindingSource;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.Panel _filterPanel;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private System.Windows.Forms.Label _organizationLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit _divisionLookUpEdit;
        private System.Windows.Forms.Label _divisionLookUpEditLabel;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private System.Windows.Forms.FlowLayoutPanel _buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton _replaceDivisionButton;
        private DevExpress.XtraEditors.SimpleButton _replaceToPharmacyButton;
        private DevExpress.XtraEditors.SimpleButton _replaceLpuButton;
        private DevExpress.XtraEditors.SimpleButton _deductButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colCountToReplace;
        private DevExpress.XtraGrid.Columns.GridColumn colISN;
        private DevExpress.XtraGrid.Columns.GridColumn colOrganizationName;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDrug;
        private DevExpress.XtraGrid.Columns.GridColumn colSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDecimalCount;
        private DevExpress.XtraGrid.Columns.GridColumn colDivision;
        private DevExpress.XtraGrid.Columns.GridColumn colLpuName;
        private DevExpress.XtraGrid.Columns.GridColumn colContractor;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugItemState;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _divisionRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugItemStateRepositoryItem;
    }
}
