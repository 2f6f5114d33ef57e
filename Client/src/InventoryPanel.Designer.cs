namespace Client
{
    partial class InventoryPanel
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
            this._bindingData = new System.Windows.Forms.BindingSource(this.components);
            this._inventoryPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._invoicePositionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._docNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._organizationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._docDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._divisionsCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this._numberLabel = new System.Windows.Forms.Label();
            this._dateLabel = new System.Windows.Forms.Label();
            this._organizationLabel = new System.Windows.Forms.Label();
            this._budgetLabel = new System.Windows.Forms.Label();
            this._divisionsLabel = new System.Windows.Forms.Label();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._requestRemainsButton = new DevExpress.XtraEditors.SimpleButton();
            this._transactDeficitButton = new DevExpress.XtraEditors.SimpleButton();
            this._transactSurplusButton = new DevExpress.XtraEditors.SimpleButton();
            this._copyCountButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._printCountsButton = new DevExpress.XtraEditors.SimpleButton();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._colDrug = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colSeries = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colProducer = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colExpirationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colExpectedCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colRealCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colDifference = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._seriesRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._producerRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._bindingData.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InventoryDocument);
            this._inventoryPositionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InventoryPosition);
            this._warehouseDivisionsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            this._warehouseDivisionsBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this._warehouseDivisionsBindingSource_ListChanged);
            this._producersBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Organization);
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._invoicePositionsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InvoiceCWDrugItem);
            // 
            // labels
            // 
            this._numberLabel.Location = new System.Drawing.Point(6, 9);
            this._numberLabel.Size = new System.Drawing.Size(90, 16);
            this._numberLabel.Text = "Номер";
            this._dateLabel.Location = new System.Drawing.Point(250, 9);
            this._dateLabel.Size = new System.Drawing.Size(40, 16);
            this._dateLabel.Text = "Дата";
            this._organizationLabel.Location = new System.Drawing.Point(6, 35);
            this._organizationLabel.Size = new System.Drawing.Size(90, 16);
            this._organizationLabel.Text = "Организация";
            this._budgetLabel.Location = new System.Drawing.Point(6, 61);
            this._budgetLabel.Size = new System.Drawing.Size(90, 16);
            this._budgetLabel.Text = "Бюджет";
            this._divisionsLabel.Location = new System.Drawing.Point(250, 61);
            this._divisionsLabel.Size = new System.Drawing.Size(90, 16);
            this._divisionsLabel.Text = "Отделы склада";
            // 
            // _docNumberTextEdit
            // 
            this._docNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._bindingData, "DocNumber", true));
            this._docNumberTextEdit.Location = new System.Drawing.Point(100, 6);
            this._docNumberTextEdit.Size = new System.Drawing.Size(140, 20);
            this._docNumberTextEdit.EditValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // _docDateEdit
            // 
            this._docDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._bindingData, "DocDate", true));
            this._docDateEdit.Location = new System.Drawing.Point(345, 6);
            this._docDateEdit.Size = new System.Drawing.Size(120, 20);
            this._docDateEdit.EditValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // _organizationTextEdit
            // 
            this._organizationTextEdit.Location = new System.Drawing.Point(100, 32);
            this._organizationTextEdit.Properties.ReadOnly = true;
            this._organizationTextEdit.Size = new System.Drawing.Size(500, 20);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._bindingData, "Budget", true));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(100, 58);
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Бюджет")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(140, 20);
            this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // _divisionsCheckedComboBoxEdit
            // 
            this._divisionsCheckedComboBoxEdit.Location = new System.Drawing.Point(345, 58);
            this._divisionsCheckedComboBoxEdit.Size = new System.Drawing.Size(255, 20);
            // 
            // buttons
            // 
            this._requestRemainsButton.Location = new System.Drawing.Point(6, 86);
            this._requestRemainsButton.Size = new System.Drawing.Size(130, 23);
            this._requestRemainsButton.Text = "Получить остатки";
            this._requestRemainsButton.Click += new System.EventHandler(this._requestRemainsButton_Click);
            this._copyCountButton.Location = new System.Drawing.Point(142, 86);
            this._copyCountButton.Size = new System.Drawing.Size(130, 23);
            this._copyCountButton.Text = "Копировать кол-во";
            this._copyCountButton.Click += new System.EventHandler(this._copyCountButton_Click);
            this._transactDeficitButton.Location = new System.Drawing.Point(278, 86);
            this._transactDeficitButton.Size = new System.Drawing.Size(130, 23);
            this._transactDeficitButton.Text = "Списать недостачу";
            this._transactDeficitButton.Click += new System.EventHandler(this._transactDeficitButton_Click);
            this._transactSurplusButton.Location = new System.Drawing.Point(414, 86);
            this._transactSurplusButton.Size = new System.Drawing.Size(130, 23);
            this._transactSurplusButton.Text = "Оприходовать излишки";
            this._transactSurplusButton.Click += new System.EventHandler(this._transactSurplusButton_Click);
            this._saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._saveButton.Location = new System.Drawing.Point(684, 470);
            this._saveButton.Size = new System.Drawing.Size(110, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._printButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._printButton.Location = new System.Drawing.Point(452, 470);
            this._printButton.Size = new System.Drawing.Size(110, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._printCountsButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._printCountsButton.Location = new System.Drawing.Point(568, 470);
            this._printCountsButton.Size = new System.Drawing.Size(110, 23);
            this._printCountsButton.Text = "Печать с кол-вом";
            this._printCountsButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // repository items
            // 
            this._drugRepositoryItem.DataSource = this._invoicePositionsBindingSource;
            this._drugRepositoryItem.DisplayMember = "Name";
            this._drugRepositoryItem.ValueMember = "InvoicePositionId";
            this._drugRepositoryItem.NullText = "";
            this._seriesRepositoryItem.DataSource = this._invoicePositionsBindingSource;
            this._seriesRepositoryItem.DisplayMember = "Series";
            this._seriesRepositoryItem.ValueMember = "InvoicePositionId";
            this._seriesRepositoryItem.NullText = "";
            this._producerRepositoryItem.DataSource = this._producersBindingSource;
            this._producerRepositoryItem.DisplayMember = "FullName";
            this._producerRepositoryItem.ValueMember = "Id";
            this._producerRepositoryItem.NullText = "";
            // 
            // columns
            // 
            this._colDrug.Caption = "Наименование";
            this._colDrug.ColumnEdit = this._drugRepositoryItem;
            this._colDrug.FieldName = "InvoicePositionId";
            this._colDrug.OptionsColumn.AllowEdit = false;
            this._colDrug.VisibleIndex = 0;
            this._colDrug.Width = 250;
            this._colSeries.Caption = "Серия";
            this._colSeries.ColumnEdit = this._seriesRepositoryItem;
            this._colSeries.FieldName = "InvoicePositionId";
            this._colSeries.OptionsColumn.AllowEdit = false;
            this._colSeries.VisibleIndex = 1;
            this._colProducer.Caption = "Производитель";
            this._colProducer.ColumnEdit = this._producerRepositoryItem;
            this._colProducer.FieldName = "ProducerId";
            this._colProducer.OptionsColumn.AllowEdit = false;
            this._colProducer.VisibleIndex = 2;
            this._colProducer.Width = 150;
            this._colExpirationDate.Caption = "Срок годности";
            this._colExpirationDate.FieldName = "ExpirationDate";
            this._colExpirationDate.OptionsColumn.AllowEdit = false;
            this._colExpirationDate.VisibleIndex = 3;
            this._colExpectedCount.Caption = "По учету";
            this._colExpectedCount.FieldName = "ExpectedCount";
            this._colExpectedCount.OptionsColumn.AllowEdit = false;
            this._colExpectedCount.VisibleIndex = 4;
            this._colRealCount.Caption = "Фактически";
            this._colRealCount.FieldName = "RealCount";
            this._colRealCount.VisibleIndex = 5;
            this._colDifference.Caption = "Разница";
            this._colDifference.FieldName = "Difference";
            this._colDifference.OptionsColumn.AllowEdit = false;
            this._colDifference.VisibleIndex = 6;
            // 
            // _positionsGridView
            // 
            this._positionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._colDrug, this._colSeries, this._colProducer, this._colExpirationDate, this._colExpectedCount, this._colRealCount, this._colDifference});
            this._positionsGridView.GridControl = this._positionsGridControl;
            this._positionsGridView.OptionsView.ShowGroupPanel = false;
            this._positionsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnValueChanged);
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._positionsGridControl.DataSource = this._inventoryPositionBindingSource;
            this._positionsGridControl.Location = new System.Drawing.Point(6, 115);
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugRepositoryItem, this._seriesRepositoryItem, this._producerRepositoryItem});
            this._positionsGridControl.Size = new System.Drawing.Size(788, 349);
            this._positionsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._positionsGridView});
            // 
            // InventoryPanel
            // 
            this.Controls.Add(this._numberLabel);
            this.Controls.Add(this._docNumberTextEdit);
            this.Controls.Add(this._dateLabel);
            this.Controls.Add(this._docDateEdit);
            this.Controls.Add(this._organizationLabel);
            this.Controls.Add(this._organizationTextEdit);
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._divisionsLabel);
            this.Controls.Add(this._divisionsCheckedComboBoxEdit);
            this.Controls.Add(this._requestRemainsButton);
            this.Controls.Add(this._copyCountButton);
            this.Controls.Add(this._transactDeficitButton);
            this.Controls.Add(this._transactSurplusButton);
            this.Controls.Add(this._positionsGridControl);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this._printCountsButton);
            this.Controls.Add(this._saveButton);
            this.Name = "InventoryPanel";
            this.Size = new System.Drawing.Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridControl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource _bindingData;
        private System.Windows.Forms.BindingSource _inventoryPositionBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _invoicePositionsBindingSource;
        private DevExpress.XtraEditors.TextEdit _docNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit _organizationTextEdit;
        private DevExpress.XtraEditors.DateEdit _docDateEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.CheckedComboBoxEdit _divisionsCheckedComboBoxEdit;
        private System.Windows.Forms.Label _numberLabel;
        private System.Windows.Forms.Label _dateLabel;
        private System.Windows.Forms.Label _organizationLabel;
        private System.Windows.Forms.Label _budgetLabel;
        private System.Windows.Forms.Label _divisionsLabel;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _requestRemainsButton;
        private DevExpress.XtraEditors.SimpleButton _transactDeficitButton;
        private DevExpress.XtraEditors.SimpleButton _transactSurplusButton;
        private DevExpress.XtraEditors.SimpleButton _copyCountButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _printCountsButton;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _colDrug;
        private DevExpress.XtraGrid.Columns.GridColumn _colSeries;
        private DevExpress.XtraGrid.Columns.GridColumn _colProducer;
        private DevExpress.XtraGrid.Columns.GridColumn _colExpirationDate;
        private DevExpress.XtraGrid.Columns.GridColumn _colExpectedCount;
        private DevExpress.XtraGrid.Columns.GridColumn _colRealCount;
        private DevExpress.XtraGrid.Columns.GridColumn _colDifference;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _seriesRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _producerRepositoryItem;
    }
}
