namespace Client
{
    partial class RegistryDocPanel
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
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._periodLabel = new System.Windows.Forms.Label();
            this._periodIntervalDateTime = new Controls.IntervalDateTime();
            this._organizationLabel = new System.Windows.Forms.Label();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._divisionsLabel = new System.Windows.Forms.Label();
            this._divisionsCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this._budgetLabel = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._directionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInputDocNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            this._warehouseDivisionBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this._warehouseDivisionBindingSource_ListChanged);
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._remainsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.RemainsCustomReport);
            // 
            // _periodLabel
            // 
            this._periodLabel.Name = "_periodLabel";
            this._periodLabel.Location = new System.Drawing.Point(6, 11);
            this._periodLabel.Size = new System.Drawing.Size(90, 16);
            this._periodLabel.Text = "Период";
            // 
            // _periodIntervalDateTime
            // 
            this._periodIntervalDateTime.Name = "_periodIntervalDateTime";
            this._periodIntervalDateTime.IsInterval = true;
            this._periodIntervalDateTime.FixedState = true;
            this._periodIntervalDateTime.Location = new System.Drawing.Point(100, 6);
            this._periodIntervalDateTime.Size = new System.Drawing.Size(290, 26);
            // 
            // _organizationLabel
            // 
            this._organizationLabel.Name = "_organizationLabel";
            this._organizationLabel.Location = new System.Drawing.Point(6, 39);
            this._organizationLabel.Size = new System.Drawing.Size(90, 16);
            this._organizationLabel.Text = "Организация";
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Location = new System.Drawing.Point(100, 36);
            this._organizationLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Организация")});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            this._organizationLookUpEdit.Properties.ShowFooter = false;
            this._organizationLookUpEdit.Size = new System.Drawing.Size(400, 20);
            // 
            // _divisionsLabel
            // 
            this._divisionsLabel.Name = "_divisionsLabel";
            this._divisionsLabel.Location = new System.Drawing.Point(6, 65);
            this._divisionsLabel.Size = new System.Drawing.Size(90, 16);
            this._divisionsLabel.Text = "Отделы склада";
            // 
            // _divisionsCheckedComboBoxEdit
            // 
            this._divisionsCheckedComboBoxEdit.Name = "_divisionsCheckedComboBoxEdit";
            this._divisionsCheckedComboBoxEdit.Location = new System.Drawing.Point(100, 62);
            this._divisionsCheckedComboBoxEdit.Size = new System.Drawing.Size(400, 20);
            // 
            // _budgetLabel
            // 
            this._budgetLabel.Name = "_budgetLabel";
            this._budgetLabel.Location = new System.Drawing.Point(6, 91);
            this._budgetLabel.Size = new System.Drawing.Size(90, 16);
            this._budgetLabel.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Location = new System.Drawing.Point(100, 88);
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Бюджет")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // _directionRadioGroup
            // 
            this._directionRadioGroup.Name = "_directionRadioGroup";
            this._directionRadioGroup.Location = new System.Drawing.Point(520, 6);
            this._directionRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Приходные документы"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Расходные документы")});
            this._directionRadioGroup.SelectedIndex = 0;
            this._directionRadioGroup.Size = new System.Drawing.Size(200, 50);
            // 
            // _refreshButton
            // 
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Location = new System.Drawing.Point(520, 86);
            this._refreshButton.Size = new System.Drawing.Size(110, 23);
            this._refreshButton.Text = "Сформировать";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            // 
            // _printButton
            // 
            this._printButton.Name = "_printButton";
            this._printButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._printButton.Location = new System.Drawing.Point(780, 570);
            this._printButton.Size = new System.Drawing.Size(110, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // _gridView
            // 
            this.colInputDocNum.Caption = "Номер документа";
            this.colInputDocNum.FieldName = "InputDocNum";
            this.colInputDocNum.VisibleIndex = 0;
            this.colDocumentDate.Caption = "Дата";
            this.colDocumentDate.FieldName = "DocumentDate";
            this.colDocumentDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDocumentDate.DisplayFormat.FormatString = "d";
            this.colDocumentDate.VisibleIndex = 1;
            this.colInputCount.Caption = "Количество";
            this.colInputCount.FieldName = "InputCount";
            this.colInputCount.VisibleIndex = 3;
            this.colInputSumPrice.Caption = "Сумма";
            this.colInputSumPrice.FieldName = "InputSumPrice";
            this.colInputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputSumPrice.DisplayFormat.FormatString = "N2";
            this.colInputSumPrice.VisibleIndex = 4;
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInputDocNum, this.colDocumentDate, this.colInputCount, this.colInputSumPrice});
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsBehavior.Editable = false;
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._remainsBindingSource;
            this._gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._gridControl.Location = new System.Drawing.Point(6, 116);
            this._gridControl.Size = new System.Drawing.Size(884, 448);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // RegistryDocPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._periodLabel);
            this.Controls.Add(this._periodIntervalDateTime);
            this.Controls.Add(this._organizationLabel);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(this._divisionsLabel);
            this.Controls.Add(this._divisionsCheckedComboBoxEdit);
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._directionRadioGroup);
            this.Controls.Add(this._refreshButton);
            this.Controls.Add(this._printButton);
            this.Name = "RegistryDocPanel";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _remainsBindingSource;
        private System.Windows.Forms.Label _periodLabel;
        private Controls.IntervalDateTime _periodIntervalDateTime;
        private System.Windows.Forms.Label _organizationLabel;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private System.Windows.Forms.Label _divisionsLabel;
        private DevExpress.XtraEditors.CheckedComboBoxEdit _divisionsCheckedComboBoxEdit;
        private System.Windows.Forms.Label _budgetLabel;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.RadioGroup _directionRadioGroup;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colInputDocNum;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInputCount;
        private DevExpress.XtraGrid.Columns.GridColumn colInputSumPrice;
    }
}
