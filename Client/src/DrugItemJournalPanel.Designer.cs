namespace Client
{
    partial class DrugItemJournalPanel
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
            this._positionStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugItemStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._searchPanel = new Client.DrugItemSearchPanel();
            this._buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._replaceDivisionButton = new DevExpress.XtraEditors.SimpleButton();
            this._replaceToPharmacyButton = new DevExpress.XtraEditors.SimpleButton();
            this._replaceToHcuButton = new DevExpress.XtraEditors.SimpleButton();
            this._returnToVendorButton = new DevExpress.XtraEditors.SimpleButton();
            this._deductButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountToReplace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colISN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrug = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeries = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpirationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDecimalCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDivision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBudget = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceCreatedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPositionState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugItemState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._divisionRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._budgetRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._positionStateRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugItemStateRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._warehouseDrugsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDrugs);
            this._positionStateBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._drugItemStateBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._drugsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            // 
            // _searchPanel
            // 
            this._searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchPanel.Name = "_searchPanel";
            this._searchPanel.SearchBegin += new Controls.SearchEventHandler(this._searchPanel_SearchBegin);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.AutoSize = true;
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._buttonsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this._replaceDivisionButton, this._replaceToPharmacyButton, this._replaceToHcuButton, this._returnToVendorButton, this._deductButton, this._printButton});
            this._replaceDivisionButton.AutoSize = true;
            this._replaceDivisionButton.Text = "Переместить в отдел";
            this._replaceDivisionButton.Click += new System.EventHandler(this.ActionButton_Click);
            this._replaceToPharmacyButton.AutoSize = true;
            this._replaceToPharmacyButton.Text = "Переместить в аптеку";
            this._replaceToPharmacyButton.Click += new System.EventHandler(this.ActionButton_Click);
            this._replaceToHcuButton.AutoSize = true;
            this._replaceToHcuButton.Text = "Переместить в ЛПУ";
            this._replaceToHcuButton.Click += new System.EventHandler(this.ActionButton_Click);
            this._returnToVendorButton.AutoSize = true;
            this._returnToVendorButton.Text = "Вернуть поставщику";
            this._returnToVendorButton.Click += new System.EventHandler(this.ActionButton_Click);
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
            this._divisionRepositoryItem.DataSource = this._searchPanel.WarehouseDivisionBindingSource;
            this._divisionRepositoryItem.DisplayMember = "Name";
            this._divisionRepositoryItem.ValueMember = "Id";
            this._divisionRepositoryItem.NullText = "";
            this._budgetRepositoryItem.DisplayMember = "Value";
            this._budgetRepositoryItem.ValueMember = "Id";
            this._budgetRepositoryItem.NullText = "";
            this._positionStateRepositoryItem.DataSource = this._positionStateBindingSource;
            this._positionStateRepositoryItem.DisplayMember = "Value";
            this._positionStateRepositoryItem.ValueMember = "Id";
            this._positionStateRepositoryItem.NullText = "";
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
            this.colDrugCode.Caption = "Код";
            this.colDrugCode.FieldName = "DrugCode";
            this.colDrugCode.Name = "colDrugCode";
            this.colDrugCode.OptionsColumn.AllowEdit = false;
            this.colDrugCode.VisibleIndex = 3;
            this.colDrug.Caption = "Наименование";
            this.colDrug.FieldName = "DrugId";
            this.colDrug.Name = "colDrug";
            this.colDrug.ColumnEdit = this._drugRepositoryItem;
            this.colDrug.OptionsColumn.AllowEdit = false;
            this.colDrug.VisibleIndex = 4;
            this.colSeries.Caption = "Серия";
            this.colSeries.FieldName = "Series";
            this.colSeries.Name = "colSeries";
            this.colSeries.OptionsColumn.AllowEdit = false;
            this.colSeries.VisibleIndex = 5;
            this.colExpirationDate.Caption = "Срок годности";
            this.colExpirationDate.FieldName = "ExpirationDate";
            this.colExpirationDate.Name = "colExpirationDate";
            this.colExpirationDate.OptionsColumn.AllowEdit = false;
            this.colExpirationDate.VisibleIndex = 6;
            this.colPrice.Caption = "Цена";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.VisibleIndex = 7;
            this.colDecimalCount.Caption = "Остаток";
            this.colDecimalCount.FieldName = "DecimalCount";
            this.colDecimalCount.Name = "colDecimalCount";
            this.colDecimalCount.OptionsColumn.AllowEdit = false;
            this.colDecimalCount.VisibleIndex = 8;
            this.colDivision.Caption = "Отдел";
            this.colDivision.FieldName = "WarehouseDivision_ID";
            this.colDivision.Name = "colDivision";
            this.colDivision.ColumnEdit = this._divisionRepositoryItem;
            this.colDivision.OptionsColumn.AllowEdit = false;
            this.colDivision.VisibleIndex = 9;
            this.colBudget.Caption = "Бюджет";
            this.colBudget.FieldName = "Budget";
            this.colBudget.Name = "colBudget";
            this.colBudget.ColumnEdit = this._budgetRepositoryItem;
            this.colBudget.OptionsColumn.AllowEdit = false;
            this.colBudget.VisibleIndex = 10;
            this.colContractor.Caption = "Поставщик";
            this.colContractor.FieldName = "Contractor";
            this.colContractor.Name = "colContractor";
            this.colContractor.OptionsColumn.AllowEdit = false;
            this.colContractor.VisibleIndex = 11;
            this.colDocumentNumber.Caption = "Накладная";
            this.colDocumentNumber.FieldName = "DocumentNumber";
            this.colDocumentNumber.Name = "colDocumentNumber";
            this.colDocumentNumber.OptionsColumn.AllowEdit = false;
            this.colDocumentNumber.VisibleIndex = 12;
            this.colInvoiceCreatedDate.Caption = "Дата накладной";
            this.colInvoiceCreatedDate.FieldName = "InvoiceCreatedDate";
            this.colInvoiceCreatedDate.Name = "colInvoiceCreatedDate";
            this.colInvoiceCreatedDate.OptionsColumn.AllowEdit = false;
            this.colInvoiceCreatedDate.VisibleIndex = 13;
            this.colPurchase.Caption = "Закупка";
            this.colPurchase.FieldName = "Purchase";
            this.colPurchase.Name = "colPurchase";
            this.colPurchase.OptionsColumn.AllowEdit = false;
            this.colPurchase.VisibleIndex = 14;
            this.colPositionState.Caption = "Состояние позиции";
            this.colPositionState.FieldName = "InvoicePositionState";
            this.colPositionState.Name = "colPositionState";
            this.colPositionState.ColumnEdit = this._positionStateRepositoryItem;
            this.colPositionState.OptionsColumn.AllowEdit = false;
            this.colPositionState.VisibleIndex = 15;
            this.colDrugItemState.Caption = "Состояние";
            this.colDrugItemState.FieldName = "DrugItemState";
            this.colDrugItemState.Name = "colDrugItemState";
            this.colDrugItemState.ColumnEdit = this._drugItemStateRepositoryItem;
            this.colDrugItemState.OptionsColumn.AllowEdit = false;
            this.colDrugItemState.VisibleIndex = 16;
            this.colComment.Caption = "Примечание";
            this.colComment.FieldName = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.OptionsColumn.AllowEdit = false;
            this.colComment.VisibleIndex = 17;
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelected, this.colCountToReplace, this.colISN, this.colDrugCode, this.colDrug, this.colSeries, this.colExpirationDate, this.colPrice, this.colDecimalCount, this.colDivision, this.colBudget, this.colContractor, this.colDocumentNumber, this.colInvoiceCreatedDate, this.colPurchase, this.colPositionState, this.colDrugItemState, this.colComment});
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
            this._drugRepositoryItem, this._divisionRepositoryItem, this._budgetRepositoryItem, this._positionStateRepositoryItem, this._drugItemStateRepositoryItem});
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // DrugItemJournalPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._buttonsPanel);
            this.Controls.Add(this._searchPanel);
            this.Name = "DrugItemJournalPanel";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            this._buttonsPanel.ResumeLayout(false);
            this._buttonsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _positionStateBindingSource;
        private System.Windows.Forms.BindingSource _drugItemStateBindingSource;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private Client.DrugItemSearchPanel _searchPanel;
        private System.Windows.Forms.FlowLayoutPanel _buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton _replaceDivisionButton;
        private DevExpress.XtraEditors.SimpleButton _replaceToPharmacyButton;
        private DevExpress.XtraEditors.SimpleButton _replaceToHcuButton;
        private DevExpress.XtraEditors.SimpleButton _returnToVendorButton;
        private DevExpress.XtraEditors.SimpleButton _deductButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colCountToReplace;
        private DevExpress.XtraGrid.Columns.GridColumn colISN;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDrug;
        private DevExpress.XtraGrid.Columns.GridColumn colSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDecimalCount;
        private DevExpress.XtraGrid.Columns.GridColumn colDivision;
        private DevExpress.XtraGrid.Columns.GridColumn colBudget;
        private DevExpress.XtraGrid.Columns.GridColumn colContractor;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceCreatedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchase;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionState;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugItemState;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _divisionRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _budgetRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _positionStateRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugItemStateRepositoryItem;
    }
}
