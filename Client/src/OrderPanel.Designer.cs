namespace Client
{
    partial class OrderPanel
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
            System.Windows.Forms.Label lpuLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label periodLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label stateLabel = new System.Windows.Forms.Label();
            this._orderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._orderPositionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._lpuNameLabel = new System.Windows.Forms.Label();
            this._yearLabel = new System.Windows.Forms.Label();
            this._halfYearLabel = new System.Windows.Forms.Label();
            this._budgetLabel = new System.Windows.Forms.Label();
            this._stateLabel = new System.Windows.Forms.Label();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._colDrugGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colPharmGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colRemains = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugGroupLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmGroupLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._acceptButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelOrderButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._orderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._orderPositionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupLookUpEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // header labels
            // 
            lpuLabel.AutoSize = true;
            lpuLabel.Location = new System.Drawing.Point(4, 8);
            lpuLabel.Text = "ЛПУ:";
            periodLabel.AutoSize = true;
            periodLabel.Location = new System.Drawing.Point(4, 30);
            periodLabel.Text = "Год / полугодие:";
            budgetLabel.AutoSize = true;
            budgetLabel.Location = new System.Drawing.Point(250, 30);
            budgetLabel.Text = "Бюджет:";
            stateLabel.AutoSize = true;
            stateLabel.Location = new System.Drawing.Point(500, 30);
            stateLabel.Text = "Состояние:";
            // 
            // _orderBindingSource
            // 
            this._orderBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Order);
            // 
            // _orderPositionsBindingSource
            // 
            this._orderPositionsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrderPosition);
            // 
            // _drugGroupBindingSource
            // 
            this._drugGroupBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugGroup);
            // 
            // _pharmGroupBindingSource
            // 
            this._pharmGroupBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PharmacologicalGroup665);
            // 
            // bound labels
            // 
            this._lpuNameLabel.AutoSize = true;
            this._lpuNameLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._orderBindingSource, "LpuName", true));
            this._lpuNameLabel.Location = new System.Drawing.Point(110, 8);
            this._lpuNameLabel.Name = "_lpuNameLabel";
            this._yearLabel.AutoSize = true;
            this._yearLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._orderBindingSource, "Year", true));
            this._yearLabel.Location = new System.Drawing.Point(110, 30);
            this._yearLabel.Name = "_yearLabel";
            this._halfYearLabel.AutoSize = true;
            this._halfYearLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._orderBindingSource, "HalfYear", true));
            this._halfYearLabel.Location = new System.Drawing.Point(160, 30);
            this._halfYearLabel.Name = "_halfYearLabel";
            this._budgetLabel.AutoSize = true;
            this._budgetLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._orderBindingSource, "BudgetStr", true));
            this._budgetLabel.Location = new System.Drawing.Point(305, 30);
            this._budgetLabel.Name = "_budgetLabel";
            this._stateLabel.AutoSize = true;
            this._stateLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._orderBindingSource, "OrderState", true));
            this._stateLabel.Location = new System.Drawing.Point(570, 30);
            this._stateLabel.Name = "_stateLabel";
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._positionsGridControl.DataSource = this._orderPositionsBindingSource;
            this._positionsGridControl.Location = new System.Drawing.Point(4, 54);
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.Name = "_positionsGridControl";
            this._positionsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugGroupLookUpEdit,
            this._pharmGroupLookUpEdit});
            this._positionsGridControl.Size = new System.Drawing.Size(760, 506);
            this._positionsGridControl.TabIndex = 0;
            this._positionsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._positionsGridView});
            // 
            // _positionsGridView
            // 
            this._positionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._colDrugGroupId,
            this._colPharmGroupId,
            this._colCount,
            this._colPrice,
            this._colRemains,
            this._colNote});
            this._positionsGridView.GridControl = this._positionsGridControl;
            this._positionsGridView.Name = "_positionsGridView";
            this._positionsGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._positionsGridView.OptionsView.ShowGroupPanel = false;
            this._positionsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this._positionsGridView_CellValueChanged);
            // 
            // columns
            // 
            this._colDrugGroupId.Caption = "ЛС (МНН)";
            this._colDrugGroupId.ColumnEdit = this._drugGroupLookUpEdit;
            this._colDrugGroupId.FieldName = "DrugGroupId";
            this._colDrugGroupId.Name = "_colDrugGroupId";
            this._colDrugGroupId.Visible = true;
            this._colDrugGroupId.VisibleIndex = 0;
            this._colDrugGroupId.Width = 250;
            this._colPharmGroupId.Caption = "Фармгруппа";
            this._colPharmGroupId.ColumnEdit = this._pharmGroupLookUpEdit;
            this._colPharmGroupId.FieldName = "PharmGroup665Id";
            this._colPharmGroupId.Name = "_colPharmGroupId";
            this._colPharmGroupId.Visible = true;
            this._colPharmGroupId.VisibleIndex = 1;
            this._colPharmGroupId.Width = 180;
            this._colCount.Caption = "Количество";
            this._colCount.FieldName = "Count";
            this._colCount.Name = "_colCount";
            this._colCount.Visible = true;
            this._colCount.VisibleIndex = 2;
            this._colPrice.Caption = "Цена";
            this._colPrice.FieldName = "Price";
            this._colPrice.Name = "_colPrice";
            this._colPrice.OptionsColumn.ReadOnly = true;
            this._colPrice.Visible = true;
            this._colPrice.VisibleIndex = 3;
            this._colRemains.Caption = "Остаток";
            this._colRemains.FieldName = "Remains";
            this._colRemains.Name = "_colRemains";
            this._colRemains.OptionsColumn.ReadOnly = true;
            this._colRemains.Visible = true;
            this._colRemains.VisibleIndex = 4;
            this._colNote.Caption = "Примечание";
            this._colNote.FieldName = "Note";
            this._colNote.Name = "_colNote";
            this._colNote.Visible = true;
            this._colNote.VisibleIndex = 5;
            this._colNote.Width = 150;
            // 
            // _drugGroupLookUpEdit
            // 
            this._drugGroupLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование")});
            this._drugGroupLookUpEdit.DataSource = this._drugGroupBindingSource;
            this._drugGroupLookUpEdit.DisplayMember = "Name";
            this._drugGroupLookUpEdit.ValueMember = "Id";
            this._drugGroupLookUpEdit.NullText = "";
            this._drugGroupLookUpEdit.ShowHeader = false;
            this._drugGroupLookUpEdit.Name = "_drugGroupLookUpEdit";
            // 
            // _pharmGroupLookUpEdit
            // 
            this._pharmGroupLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование")});
            this._pharmGroupLookUpEdit.DataSource = this._pharmGroupBindingSource;
            this._pharmGroupLookUpEdit.DisplayMember = "Name";
            this._pharmGroupLookUpEdit.ValueMember = "Id";
            this._pharmGroupLookUpEdit.NullText = "";
            this._pharmGroupLookUpEdit.ShowHeader = false;
            this._pharmGroupLookUpEdit.Name = "_pharmGroupLookUpEdit";
            // 
            // buttons
            // 
            this._saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._saveButton.Location = new System.Drawing.Point(4, 566);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 1;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._acceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._acceptButton.Location = new System.Drawing.Point(85, 566);
            this._acceptButton.Name = "_acceptButton";
            this._acceptButton.Size = new System.Drawing.Size(75, 23);
            this._acceptButton.TabIndex = 2;
            this._acceptButton.Text = "Принять";
            this._acceptButton.Click += new System.EventHandler(this._acceptButton_Click);
            this._cancelOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cancelOrderButton.Location = new System.Drawing.Point(166, 566);
            this._cancelOrderButton.Name = "_cancelOrderButton";
            this._cancelOrderButton.Size = new System.Drawing.Size(75, 23);
            this._cancelOrderButton.TabIndex = 3;
            this._cancelOrderButton.Text = "Отменить";
            this._cancelOrderButton.Click += new System.EventHandler(this._cancelOrderButton_Click);
            this._printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._printButton.Location = new System.Drawing.Point(247, 566);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(75, 23);
            this._printButton.TabIndex = 4;
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(689, 566);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 5;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // OrderPanel
            // 
            this.Controls.Add(lpuLabel);
            this.Controls.Add(periodLabel);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(stateLabel);
            this.Controls.Add(this._lpuNameLabel);
            this.Controls.Add(this._yearLabel);
            this.Controls.Add(this._halfYearLabel);
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._stateLabel);
            this.Controls.Add(this._positionsGridControl);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._acceptButton);
            this.Controls.Add(this._cancelOrderButton);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this._closeButton);
            this.Name = "OrderPanel";
            this.Size = new System.Drawing.Size(770, 594);
            ((System.ComponentModel.ISupportInitialize)(this._orderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._orderPositionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupLookUpEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _orderBindingSource;
        private System.Windows.Forms.BindingSource _orderPositionsBindingSource;
        private System.Windows.Forms.BindingSource _drugGroupBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroupBindingSource;
        private System.Windows.Forms.Label _lpuNameLabel;
        private System.Windows.Forms.Label _yearLabel;
        private System.Windows.Forms.Label _halfYearLabel;
        private System.Windows.Forms.Label _budgetLabel;
        private System.Windows.Forms.Label _stateLabel;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _colDrugGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn _colPharmGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn _colCount;
        private DevExpress.XtraGrid.Columns.GridColumn _colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn _colRemains;
        private DevExpress.XtraGrid.Columns.GridColumn _colNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugGroupLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _pharmGroupLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _acceptButton;
        private DevExpress.XtraEditors.SimpleButton _cancelOrderButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
