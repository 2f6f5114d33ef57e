namespace Client
{
    partial class BalanceOfDrugPanel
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
            this._pharmacyRemainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationDrugProducerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchasePeriodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._parametersPanel = new Controls.CommonParametersPanel();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printPriceButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrganization = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouseDivision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrug = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._pharmacyRemainsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.RemainsCustomReport);
            this._drugBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._organizationDrugProducerBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            this._organizationsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            this._purchasePeriodBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _parametersPanel
            // 
            this._parametersPanel.Name = "_parametersPanel";
            this._parametersPanel.Location = new System.Drawing.Point(6, 6);
            this._parametersPanel.Size = new System.Drawing.Size(460, 160);
            // 
            // _refreshButton
            // 
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Location = new System.Drawing.Point(480, 130);
            this._refreshButton.Size = new System.Drawing.Size(110, 23);
            this._refreshButton.Text = "Сформировать";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            // 
            // _printPriceButton
            // 
            this._printPriceButton.Name = "_printPriceButton";
            this._printPriceButton.Location = new System.Drawing.Point(600, 130);
            this._printPriceButton.Size = new System.Drawing.Size(110, 23);
            this._printPriceButton.Text = "Прайс";
            this._printPriceButton.Click += new System.EventHandler(this._printPriceButton_Click);
            // 
            // _printButton
            // 
            this._printButton.Name = "_printButton";
            this._printButton.Location = new System.Drawing.Point(720, 130);
            this._printButton.Size = new System.Drawing.Size(110, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // _gridView
            // 
            this.colOrganization.Caption = "Организация";
            this.colOrganization.FieldName = "Organization";
            this.colOrganization.VisibleIndex = 0;
            this.colWarehouseDivision.Caption = "Отдел";
            this.colWarehouseDivision.FieldName = "WarehouseDivision";
            this.colWarehouseDivision.VisibleIndex = 1;
            this.colDrug.Caption = "Наименование";
            this.colDrug.FieldName = "Drug";
            this.colDrug.VisibleIndex = 2;
            this.colPrice.Caption = "Цена";
            this.colPrice.FieldName = "Price";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.DisplayFormat.FormatString = "N2";
            this.colPrice.VisibleIndex = 3;
            this.colFinishCount.Caption = "Остаток";
            this.colFinishCount.FieldName = "FinishCount";
            this.colFinishCount.VisibleIndex = 4;
            this.colFinishSumPrice.Caption = "Сумма";
            this.colFinishSumPrice.FieldName = "FinishSumPrice";
            this.colFinishSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishSumPrice.DisplayFormat.FormatString = "N2";
            this.colFinishSumPrice.VisibleIndex = 5;
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrganization, this.colWarehouseDivision, this.colDrug, this.colPrice, this.colFinishCount, this.colFinishSumPrice});
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsBehavior.Editable = false;
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._pharmacyRemainsBindingSource;
            this._gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._gridControl.Location = new System.Drawing.Point(6, 170);
            this._gridControl.Size = new System.Drawing.Size(884, 424);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // BalanceOfDrugPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._parametersPanel);
            this.Controls.Add(this._refreshButton);
            this.Controls.Add(this._printPriceButton);
            this.Controls.Add(this._printButton);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BalanceOfDrugPanel";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource _pharmacyRemainsBindingSource;
        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _organizationDrugProducerBindingSource;
        private System.Windows.Forms.BindingSource _organizationsBindingSource;
        private System.Windows.Forms.BindingSource _purchasePeriodBindingSource;
        private Controls.CommonParametersPanel _parametersPanel;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printPriceButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colOrganization;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouseDivision;
        private DevExpress.XtraGrid.Columns.GridColumn colDrug;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishCount;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishSumPrice;
    }
}
