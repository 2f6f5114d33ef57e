namespace Client
{
    partial class ProductsMovingReportPanel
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
            this._reportPeriodIntervalDateTime = new Controls.IntervalDateTime();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this._reportGridControl = new DevExpress.XtraGrid.GridControl();
            this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInputCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInputSumPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOutputCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutputSumPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._applySimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._printSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugSelector = new Controls.DrugSelector();
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetDivisionPanel = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._reportGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _reportPeriodIntervalDateTime
            // 
            this._reportPeriodIntervalDateTime.Date = null;
            this._reportPeriodIntervalDateTime.EndDate = null;
            this._reportPeriodIntervalDateTime.FixedState = true;
            this._reportPeriodIntervalDateTime.IsInterval = true;
            this._reportPeriodIntervalDateTime.Location = new System.Drawing.Point(86, 6);
            this._reportPeriodIntervalDateTime.Name = "_reportPeriodIntervalDateTime";
            this._reportPeriodIntervalDateTime.Size = new System.Drawing.Size(286, 26);
            this._reportPeriodIntervalDateTime.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(44, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Период";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(17, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Организация";
            // 
            // _reportGridControl
            // 
            this._reportGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._reportGridControl.DataSource = this._remainsBindingSource;
            this._reportGridControl.Location = new System.Drawing.Point(4, 253);
            this._reportGridControl.MainView = this.advBandedGridView1;
            this._reportGridControl.Name = "_reportGridControl";
            this._reportGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemMemoEdit});
            this._reportGridControl.Size = new System.Drawing.Size(756, 204);
            this._reportGridControl.TabIndex = 5;
            this._reportGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            // 
            // _remainsBindingSource
            // 
            this._remainsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.RemainsCustomReport);
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.AppearancePrint.Row.Options.UseTextOptions = true;
            this.advBandedGridView1.AppearancePrint.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.advBandedGridView1.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBand1,
            this.gridBand3});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDate,
            this.colDocumentText,
            this.colInputSumPrice,
            this.colInputCount,
            this.colOutputSumPrice,
            this.colOutputCount});
            this.advBandedGridView1.GridControl = this._reportGridControl;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsBehavior.Editable = false;
            this.advBandedGridView1.OptionsDetail.EnableMasterViewMode = false;
            this.advBandedGridView1.OptionsMenu.EnableFooterMenu = false;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.advBandedGridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.advBandedGridView1.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowFooter = true;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridBand2
            // 
            this.gridBand2.Columns.Add(this.colDate);
            this.gridBand2.Columns.Add(this.colDocumentText);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.AllowHotTrack = false;
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.OptionsBand.AllowPress = false;
            this.gridBand2.OptionsBand.AllowSize = false;
            this.gridBand2.OptionsBand.ShowCaption = false;
            this.gridBand2.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand2.Width = 383;
            // 
            // colDate
            // 
            this.colDate.Caption = "Дата";
            this.colDate.FieldName = "DocumentDate";
            this.colDate.MinWidth = 70;
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.AllowEdit = false;
            this.colDate.OptionsColumn.AllowFocus = false;
            this.colDate.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDate.OptionsColumn.AllowIncrementalSearch = false;
            this.colDate.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDate.OptionsColumn.AllowMove = false;
            this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDate.OptionsColumn.ReadOnly = true;
            this.colDate.OptionsFilter.AllowAutoFilter = false;
            this.colDate.OptionsFilter.AllowFilter = false;
            this.colDate.RowCount = 2;
            this.colDate.Visible = true;
            this.colDate.Width = 81;
            // 
            // colDocumentText
            // 
            this.colDocumentText.Caption = "Документ движения";
            this.colDocumentText.ColumnEdit = this._repositoryItemMemoEdit;
            this.colDocumentText.FieldName = "DocumentText";
            this.colDocumentText.Name = "colDocumentText";
            this.colDocumentText.OptionsColumn.AllowEdit = false;
            this.colDocumentText.OptionsColumn.AllowFocus = false;
            this.colDocumentText.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentText.OptionsColumn.AllowIncrementalSearch = false;
            this.colDocumentText.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentText.OptionsColumn.AllowMove = false;
            this.colDocumentText.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentText.OptionsColumn.ReadOnly = true;
            this.colDocumentText.OptionsFilter.AllowAutoFilter = false;
            this.colDocumentText.OptionsFilter.AllowFilter = false;
            this.colDocumentText.RowCount = 2;
            this.colDocumentText.Visible = true;
            this.colDocumentText.Width = 302;
            // 
            // _repositoryItemMemoEdit
            // 
            this._repositoryItemMemoEdit.Appearance.Options.UseTextOptions = true;
            this._repositoryItemMemoEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._repositoryItemMemoEdit.Name = "_repositoryItemMemoEdit";
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Приход";
            this.gridBand1.Columns.Add(this.colInputCount);
            this.gridBand1.Columns.Add(this.colInputSumPrice);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 173;
            // 
            // colInputCount
            // 
            this.colInputCount.Caption = "Приход (кол.)";
            this.colInputCount.DisplayFormat.FormatString = "{0:n2}";
            this.colInputCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputCount.FieldName = "InputCount";
            this.colInputCount.Name = "colInputCount";
            this.colInputCount.OptionsColumn.AllowEdit = false;
            this.colInputCount.OptionsColumn.AllowFocus = false;
            this.colInputCount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInputCount.OptionsColumn.AllowIncrementalSearch = false;
            this.colInputCount.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colInputCount.OptionsColumn.AllowMove = false;
            this.colInputCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInputCount.OptionsColumn.ReadOnly = true;
            this.colInputCount.OptionsFilter.AllowAutoFilter = false;
            this.colInputCount.OptionsFilter.AllowFilter = false;
            this.colInputCount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colInputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colInputCount.Visible = true;
            this.colInputCount.Width = 173;
            // 
            // colInputSumPrice
            // 
            this.colInputSumPrice.Caption = "Приход";
            this.colInputSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colInputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputSumPrice.FieldName = "InputSumPrice";
            this.colInputSumPrice.Name = "colInputSumPrice";
            this.colInputSumPrice.OptionsColumn.AllowEdit = false;
            this.colInputSumPrice.OptionsColumn.AllowFocus = false;
            this.colInputSumPrice.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInputSumPrice.OptionsColumn.AllowIncrementalSearch = false;
            this.colInputSumPrice.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colInputSumPrice.OptionsColumn.AllowMove = false;
            this.colInputSumPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInputSumPrice.OptionsColumn.ReadOnly = true;
            this.colInputSumPrice.OptionsFilter.AllowAutoFilter = false;
            this.colInputSumPrice.OptionsFilter.AllowFilter = false;
            this.colInputSumPrice.RowIndex = 1;
            this.colInputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colInputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colInputSumPrice.Visible = true;
            this.colInputSumPrice.Width = 173;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Расход";
            this.gridBand3.Columns.Add(this.colOutputCount);
            this.gridBand3.Columns.Add(this.colOutputSumPrice);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 190;
            // 
            // colOutputCount
            // 
            this.colOutputCount.Caption = "Расход (кол.)";
            this.colOutputCount.DisplayFormat.FormatString = "{0:n2}";
            this.colOutputCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputCount.FieldName = "OutputCount";
            this.colOutputCount.Name = "colOutputCount";
            this.colOutputCount.OptionsColumn.AllowEdit = false;
            this.colOutputCount.OptionsColumn.AllowFocus = false;
            this.colOutputCount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputCount.OptionsColumn.AllowIncrementalSearch = false;
            this.colOutputCount.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputCount.OptionsColumn.AllowMove = false;
            this.colOutputCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputCount.OptionsColumn.ReadOnly = true;
            this.colOutputCount.OptionsFilter.AllowAutoFilter = false;
            this.colOutputCount.OptionsFilter.AllowFilter = false;
            this.colOutputCount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colOutputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colOutputCount.Visible = true;
            this.colOutputCount.Width = 190;
            // 
            // colOutputSumPrice
            // 
            this.colOutputSumPrice.Caption = "Расход";
            this.colOutputSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colOutputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputSumPrice.FieldName = "OutputSumPrice";
            this.colOutputSumPrice.Name = "colOutputSumPrice";
            this.colOutputSumPrice.OptionsColumn.AllowEdit = false;
            this.colOutputSumPrice.OptionsColumn.AllowFocus = false;
            this.colOutputSumPrice.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputSumPrice.OptionsColumn.AllowIncrementalSearch = false;
            this.colOutputSumPrice.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputSumPrice.OptionsColumn.AllowMove = false;
            this.colOutputSumPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputSumPrice.OptionsColumn.ReadOnly = true;
            this.colOutputSumPrice.OptionsFilter.AllowAutoFilter = false;
            this.colOutputSumPrice.OptionsFilter.AllowFilter = false;
            this.colOutputSumPrice.RowIndex = 1;
            this.colOutputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colOutputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colOutputSumPrice.Visible = true;
            this.colOutputSumPrice.Width = 190;
            // 
            // _applySimpleButton
            // 
            this._applySimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._applySimpleButton.Location = new System.Drawing.Point(4, 461);
            this._applySimpleButton.LookAndFeel.SkinName = "Blue";
            this._applySimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applySimpleButton.Name = "_applySimpleButton";
            this._applySimpleButton.Size = new System.Drawing.Size(100, 23);
            this._applySimpleButton.TabIndex = 18;
            this._applySimpleButton.Text = "Сформировать";
            this._applySimpleButton.Click += new System.EventHandler(this._applySimpleButton_Click);
            // 
            // _printSimpleButton
            // 
            this._printSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._printSimpleButton.Location = new System.Drawing.Point(685, 461);
            this._printSimpleButton.LookAndFeel.SkinName = "Blue";
            this._printSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._printSimpleButton.Name = "_printSimpleButton";
            this._printSimpleButton.Size = new System.Drawing.Size(75, 23);
            this._printSimpleButton.TabIndex = 18;
            this._printSimpleButton.Text = "Печать";
            this._printSimpleButton.Click += new System.EventHandler(this._printSimpleButton_Click);
            // 
            // _drugBindingSource
            // 
            this._drugBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            // 
            // _drugSelector
            // 
            this._drugSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._drugSelector.DrugBindingSource = this._drugBindingSource;
            this._drugSelector.Location = new System.Drawing.Point(4, 101);
            this._drugSelector.Name = "_drugSelector";
            this._drugSelector.Size = new System.Drawing.Size(756, 119);
            this._drugSelector.TabIndex = 20;
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.Location = new System.Drawing.Point(89, 39);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._organizationLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowFooter = false;
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(286, 20);
            this._organizationLookUpEdit.TabIndex = 51;
            // 
            // _budgetDivisionPanel
            // 
            this._budgetDivisionPanel.BudgetCaption = "Бюджет";
            this._budgetDivisionPanel.BudgetLookUpValue = null;
            this._budgetDivisionPanel.BudgetSource = this._budgetBindingSource;
            this._budgetDivisionPanel.BudgetWidth = 362;
            this._budgetDivisionPanel.DivisionCaption = "Отдел";
            this._budgetDivisionPanel.DivisionLookUpValue = null;
            this._budgetDivisionPanel.DivisionWidth = 346;
            this._budgetDivisionPanel.EnableReference = true;
            this._budgetDivisionPanel.Location = new System.Drawing.Point(17, 65);
            this._budgetDivisionPanel.Name = "_budgetDivisionPanel";
            this._budgetDivisionPanel.ReadOnlyBudget = false;
            this._budgetDivisionPanel.ReadOnlyDivision = false;
            this._budgetDivisionPanel.SelectAllDivision = false;
            this._budgetDivisionPanel.ShowSelectAllCheckBox = true;
            this._budgetDivisionPanel.Size = new System.Drawing.Size(743, 22);
            this._budgetDivisionPanel.TabIndex = 52;
            this._budgetDivisionPanel.WarehouseSource = this._warehouseDivisionBindingSource;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(3, 228);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(390, 16);
            this.label7.TabIndex = 77;
            this.label7.Text = "Внимание! Данные актуальны на предыдущий день.";
            // 
            // ProductsMovingReportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this._budgetDivisionPanel);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(this._drugSelector);
            this.Controls.Add(this._printSimpleButton);
            this.Controls.Add(this._applySimpleButton);
            this.Controls.Add(this._reportGridControl);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this._reportPeriodIntervalDateTime);
            this.Name = "ProductsMovingReportPanel";
            this.Size = new System.Drawing.Size(763, 487);
            ((System.ComponentModel.ISupportInitialize)(this._reportGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private Controls.IntervalDateTime _reportPeriodIntervalDateTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl _reportGridControl;
        private DevExpress.XtraEditors.SimpleButton _applySimpleButton;
        private DevExpress.XtraEditors.SimpleButton _printSimpleButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit _repositoryItemMemoEdit;
        private System.Windows.Forms.BindingSource _drugBindingSource;
        private Controls.DrugSelector _drugSelector;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputSumPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutputSumPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutputCount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private Controls.DocsParamenerPanel.BudgetDivisionPanel _budgetDivisionPanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.BindingSource _remainsBindingSource;
    }
}
