namespace Client
{
    partial class ProductRegCardPanel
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
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._inputBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._outputBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmacyRemainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._periodLabel = new System.Windows.Forms.Label();
            this._periodIntervalDateTime = new Controls.IntervalDateTime();
            this._organizationLabel = new System.Windows.Forms.Label();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._divisionLabel = new System.Windows.Forms.Label();
            this._divisionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLabel = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._drugLabel = new System.Windows.Forms.Label();
            this._drugLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._inputLabel = new System.Windows.Forms.Label();
            this._outputLabel = new System.Windows.Forms.Label();
            this._inputGridControl = new DevExpress.XtraGrid.GridControl();
            this._inputGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInputDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputDocumentText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this._outputGridControl = new DevExpress.XtraGrid.GridControl();
            this._outputGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOutputDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputDocumentText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this._remainsGridControl = new DevExpress.XtraGrid.GridControl();
            this._remainsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFinishCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._inputGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._drugBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            this._organizationsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._inputBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InputOutputView);
            this._outputBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InputOutputView);
            this._pharmacyRemainsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.CustomizableRemains);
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
            this._organizationLookUpEdit.Properties.DataSource = this._organizationsBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            this._organizationLookUpEdit.Properties.ShowFooter = false;
            this._organizationLookUpEdit.Size = new System.Drawing.Size(400, 20);
            // 
            // _divisionLabel
            // 
            this._divisionLabel.Name = "_divisionLabel";
            this._divisionLabel.Location = new System.Drawing.Point(6, 65);
            this._divisionLabel.Size = new System.Drawing.Size(90, 16);
            this._divisionLabel.Text = "Отдел склада";
            // 
            // _divisionLookUpEdit
            // 
            this._divisionLookUpEdit.Name = "_divisionLookUpEdit";
            this._divisionLookUpEdit.Location = new System.Drawing.Point(100, 62);
            this._divisionLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Отдел")});
            this._divisionLookUpEdit.Properties.DataSource = this._warehouseDivisionBindingSource;
            this._divisionLookUpEdit.Properties.DisplayMember = "Name";
            this._divisionLookUpEdit.Properties.ValueMember = "Id";
            this._divisionLookUpEdit.Properties.NullText = "";
            this._divisionLookUpEdit.Properties.ShowHeader = false;
            this._divisionLookUpEdit.Properties.ShowFooter = false;
            this._divisionLookUpEdit.Size = new System.Drawing.Size(250, 20);
            // 
            // _budgetLabel
            // 
            this._budgetLabel.Name = "_budgetLabel";
            this._budgetLabel.Location = new System.Drawing.Point(360, 65);
            this._budgetLabel.Size = new System.Drawing.Size(50, 16);
            this._budgetLabel.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Location = new System.Drawing.Point(415, 62);
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Бюджет")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(85, 20);
            // 
            // _drugLabel
            // 
            this._drugLabel.Name = "_drugLabel";
            this._drugLabel.Location = new System.Drawing.Point(6, 91);
            this._drugLabel.Size = new System.Drawing.Size(90, 16);
            this._drugLabel.Text = "Товар";
            // 
            // _drugLookUpEdit
            // 
            this._drugLookUpEdit.Name = "_drugLookUpEdit";
            this._drugLookUpEdit.Location = new System.Drawing.Point(100, 88);
            this._drugLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Товар")});
            this._drugLookUpEdit.Properties.DataSource = this._drugBindingSource;
            this._drugLookUpEdit.Properties.DisplayMember = "Name";
            this._drugLookUpEdit.Properties.ValueMember = "GroupId";
            this._drugLookUpEdit.Properties.NullText = "";
            this._drugLookUpEdit.Properties.ShowHeader = false;
            this._drugLookUpEdit.Properties.ShowFooter = false;
            this._drugLookUpEdit.Size = new System.Drawing.Size(400, 20);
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
            // _inputLabel
            // 
            this._inputLabel.Name = "_inputLabel";
            this._inputLabel.Location = new System.Drawing.Point(6, 118);
            this._inputLabel.Size = new System.Drawing.Size(90, 16);
            this._inputLabel.Text = "Приход";
            // 
            // _outputLabel
            // 
            this._outputLabel.Name = "_outputLabel";
            this._outputLabel.Location = new System.Drawing.Point(452, 118);
            this._outputLabel.Size = new System.Drawing.Size(90, 16);
            this._outputLabel.Text = "Расход";
            // 
            // _inputGridView
            // 
            this.colInputDate.Caption = "Дата";
            this.colInputDate.FieldName = "Date";
            this.colInputDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colInputDate.DisplayFormat.FormatString = "d";
            this.colInputDate.VisibleIndex = 0;
            this.colInputDocumentText.Caption = "Документ";
            this.colInputDocumentText.FieldName = "DocumentText";
            this.colInputDocumentText.VisibleIndex = 1;
            this.colInputCount.Caption = "Количество";
            this.colInputCount.FieldName = "InputCount";
            this.colInputCount.VisibleIndex = 2;
            this.colInputSumPrice.Caption = "Сумма";
            this.colInputSumPrice.FieldName = "InputSumPrice";
            this.colInputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputSumPrice.DisplayFormat.FormatString = "N2";
            this.colInputSumPrice.VisibleIndex = 3;
            this._inputGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInputDate, this.colInputDocumentText, this.colInputCount, this.colInputSumPrice});
            this._inputGridView.GridControl = this._inputGridControl;
            this._inputGridView.Name = "_inputGridView";
            this._inputGridView.OptionsBehavior.Editable = false;
            // 
            // _inputGridControl
            // 
            this._inputGridControl.DataSource = this._inputBindingSource;
            this._inputGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._inputGridControl.Location = new System.Drawing.Point(6, 136);
            this._inputGridControl.Size = new System.Drawing.Size(438, 360);
            this._inputGridControl.MainView = this._inputGridView;
            this._inputGridControl.Name = "_inputGridControl";
            this._inputGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._inputGridView});
            // 
            // _outputGridView
            // 
            this.colOutputDate.Caption = "Дата";
            this.colOutputDate.FieldName = "Date";
            this.colOutputDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOutputDate.DisplayFormat.FormatString = "d";
            this.colOutputDate.VisibleIndex = 0;
            this.colOutputDocumentText.Caption = "Документ";
            this.colOutputDocumentText.FieldName = "DocumentText";
            this.colOutputDocumentText.VisibleIndex = 1;
            this.colOutputCount.Caption = "Количество";
            this.colOutputCount.FieldName = "OutputCount";
            this.colOutputCount.VisibleIndex = 2;
            this.colOutputSumPrice.Caption = "Сумма";
            this.colOutputSumPrice.FieldName = "OutputSumPrice";
            this.colOutputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputSumPrice.DisplayFormat.FormatString = "N2";
            this.colOutputSumPrice.VisibleIndex = 3;
            this._outputGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOutputDate, this.colOutputDocumentText, this.colOutputCount, this.colOutputSumPrice});
            this._outputGridView.GridControl = this._outputGridControl;
            this._outputGridView.Name = "_outputGridView";
            this._outputGridView.OptionsBehavior.Editable = false;
            // 
            // _outputGridControl
            // 
            this._outputGridControl.DataSource = this._outputBindingSource;
            this._outputGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._outputGridControl.Location = new System.Drawing.Point(452, 136);
            this._outputGridControl.Size = new System.Drawing.Size(438, 360);
            this._outputGridControl.MainView = this._outputGridView;
            this._outputGridControl.Name = "_outputGridControl";
            this._outputGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._outputGridView});
            // 
            // _remainsGridView
            // 
            this.colFinishCount.Caption = "Остаток";
            this.colFinishCount.FieldName = "FinishCount";
            this.colFinishCount.VisibleIndex = 0;
            this.colFinishSumPrice.Caption = "Сумма остатка";
            this.colFinishSumPrice.FieldName = "FinishSumPrice";
            this.colFinishSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishSumPrice.DisplayFormat.FormatString = "N2";
            this.colFinishSumPrice.VisibleIndex = 1;
            this._remainsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFinishCount, this.colFinishSumPrice});
            this._remainsGridView.GridControl = this._remainsGridControl;
            this._remainsGridView.Name = "_remainsGridView";
            this._remainsGridView.OptionsBehavior.Editable = false;
            // 
            // _remainsGridControl
            // 
            this._remainsGridControl.DataSource = this._pharmacyRemainsBindingSource;
            this._remainsGridControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._remainsGridControl.Location = new System.Drawing.Point(6, 502);
            this._remainsGridControl.Size = new System.Drawing.Size(500, 60);
            this._remainsGridControl.MainView = this._remainsGridView;
            this._remainsGridControl.Name = "_remainsGridControl";
            this._remainsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._remainsGridView});
            // 
            // ProductRegCardPanel
            // 
            this.Controls.Add(this._inputGridControl);
            this.Controls.Add(this._outputGridControl);
            this.Controls.Add(this._remainsGridControl);
            this.Controls.Add(this._periodLabel);
            this.Controls.Add(this._periodIntervalDateTime);
            this.Controls.Add(this._organizationLabel);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(this._divisionLabel);
            this.Controls.Add(this._divisionLookUpEdit);
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._drugLabel);
            this.Controls.Add(this._drugLookUpEdit);
            this.Controls.Add(this._refreshButton);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this._inputLabel);
            this.Controls.Add(this._outputLabel);
            this.Name = "ProductRegCardPanel";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this._inputGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsGridControl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _organizationsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _inputBindingSource;
        private System.Windows.Forms.BindingSource _outputBindingSource;
        private System.Windows.Forms.BindingSource _pharmacyRemainsBindingSource;
        private System.Windows.Forms.Label _periodLabel;
        private Controls.IntervalDateTime _periodIntervalDateTime;
        private System.Windows.Forms.Label _organizationLabel;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private System.Windows.Forms.Label _divisionLabel;
        private DevExpress.XtraEditors.LookUpEdit _divisionLookUpEdit;
        private System.Windows.Forms.Label _budgetLabel;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.Label _drugLabel;
        private DevExpress.XtraEditors.LookUpEdit _drugLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private System.Windows.Forms.Label _inputLabel;
        private System.Windows.Forms.Label _outputLabel;
        private DevExpress.XtraGrid.GridControl _inputGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _inputGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colInputDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInputDocumentText;
        private DevExpress.XtraGrid.Columns.GridColumn colInputCount;
        private DevExpress.XtraGrid.Columns.GridColumn colInputSumPrice;
        private DevExpress.XtraGrid.GridControl _outputGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _outputGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputDocumentText;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputCount;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputSumPrice;
        private DevExpress.XtraGrid.GridControl _remainsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _remainsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishCount;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishSumPrice;
    }
}
