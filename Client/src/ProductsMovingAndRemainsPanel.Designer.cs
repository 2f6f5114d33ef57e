#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraGrid.Views.BandedGrid;

#endregion

namespace Client
{
	public partial class ProductsMovingAndRemainsPanel : UserControl, IProductsMovingAndRemainsView
	{
        #region Fields

        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();

	    #endregion

        #region Constructor

        public ProductsMovingAndRemainsPanel()
        {
            InitializeComponent();
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                _budgetDivisionPanel.SelectAllDivision = true;
            }
            if (User.Instance.Actions.Contains(ActionCode.ProductMovingDifferentMIA))
            {
                _organizationLookUpEdit.Properties.ReadOnly = false;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            }
            else
            {
                _organizationLookUpEdit.Properties.ReadOnly = true;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
        }

        #endregion

        #region IView Members

        public event EventHandler Closing;

        public event EventHandler Shown;

        #endregion

        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        #region Печать

        public BindingSource RemainsBindingSource
        {
            get { return _remainsBindingSource; }
        }

        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public BindingSource DrugBindingSource
        {
            get { return _drugBindingSource; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource ProducerBindingSource
        {
            get { return _organizationDrugProducerBindingSource; }
        }
        
        public event EventHandler PrintReport;

        private void _printSimpleButton_Click(object sender, EventArgs e)
        {
            if (PrintReport != null)
                PrintReport(this, null);
        }

        public event EventHandler RefreshMasterDetailGrid;

     
        private void _applySimpleButton_Click(object sender, EventArgs e)
        {
            advBandedGridView1.CollapseAllDetails();
            SetColumnVisibility();
			if (RefreshMasterDetailGrid != null)
                RefreshMasterDetailGrid(this, null);
            
        }

        private void SetColumnVisibility()
        {
            if (_radioGroupGrouping.SelectedIndex == 2)
            {
                colDate.FieldName = "";
                colDocumentText.FieldName = "Drug";
            }
            else
            {
                colDate.FieldName = "DocumentDate";
                colDocumentText.FieldName = "DocumentText";
            }
        }

        public List<Control> GetControls()
        {
            return new List<Control>
                       {
                           _reportPeriodIntervalDateTime,
                           _organizationLookUpEdit,
                           _drugSelector,
                           _reportGridControl,
                           _budgetDivisionPanel.DivisionLookUp,
                           _budgetDivisionPanel.BudgetLookUp,
                           _radioGroupGrouping,
                           _documentTypeSelector
                       };
        }

         #endregion

        private void _radioGroupGrouping_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_radioGroupGrouping.SelectedIndex == 0 || _radioGroupGrouping.SelectedIndex == 1)
            {
                if (!_drugSelector.Visible)
                {
                    _drugSelector.Visible = true;
                    _reportGridControl.Location = new Point(_reportGridControl.Location.X, 350);
                    _reportGridControl.Size = new Size(_reportGridControl.Size.Width, _reportGridControl.Size.Height - _drugSelector.Size.Height);
                }

            }
            else if (_radioGroupGrouping.SelectedIndex == 2)
            {
                if (_drugSelector.Visible)
                {
                    _drugSelector.Visible = false;
                    _reportGridControl.Location = new Point(_reportGridControl.Location.X, _drugSelector.Location.Y);
                    _reportGridControl.Size = new Size(_reportGridControl.Size.Width, _reportGridControl.Size.Height + _drugSelector.Size.Height);
                }

            }
            
        }

        private void ExpandAllButton_Click(object sender, EventArgs e)
        {
            int rhi = advBandedGridView1.GetVisibleRowHandle(0);
            while (rhi != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                advBandedGridView1.ExpandMasterRow(rhi);
                rhi = advBandedGridView1.GetNextVisibleRow(rhi);
            }
        }

        private void CollapseAllButton_Click(object sender, EventArgs e)
        {
            advBandedGridView1.CollapseAllDetails();
        }

        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                Dictionary<CustomReportFilters, object> filterDictionary = new Dictionary<CustomReportFilters, object>();
                DateTime periodStart = DateTime.Today;
                DateTime periodEnd = DateTime.Today;
                if (_reportPeriodIntervalDateTime.Date != null)
                    periodStart = _reportPeriodIntervalDateTime.Date.Value;
                if (_reportPeriodIntervalDateTime.EndDate != null)
                    periodEnd = _reportPeriodIntervalDateTime.EndDate.Value;
                //Период
                filterDictionary.Add(CustomReportFilters.StartDate, periodStart);
                filterDictionary.Add(CustomReportFilters.EndDate, periodEnd);
                //Бюджет
                filterDictionary.Add(CustomReportFilters.Budget, _budgetDivisionPanel.BudgetLookUp.EditValue);
                
                //Список организаций
                List<object> organizationFilter = new List<object>();
                organizationFilter.Add(_organizationLookUpEdit.EditValue);
                filterDictionary.Add(CustomReportFilters.OrganizationList, organizationFilter);

                //Словарь отделов
                List<object> departmentFilter = new List<object>();
                departmentFilter.Add(_budgetDivisionPanel.DivisionLookUp.EditValue);
                if (!_budgetDivisionPanel.SelectAllDivision)
                    filterDictionary.Add(CustomReportFilters.WarehouseDivisionList, departmentFilter);

                //Список товаров
                if (_drugSelector.SelectedDrugList.Count > 0)
                    filterDictionary.Add(CustomReportFilters.DrugList, _drugSelector.SelectedDrugList.ConvertAll(DrugToIdConverter));
                //Типы документов
                if (_documentTypeSelector.SelectedTypes.Count > 0)
                {
                    List<object> documentTypes = new List<object>();
                    foreach (ByteRef typeItem in _documentTypeSelector.SelectedTypes)
                    {
                        documentTypes.Add(ConstDirectory.GetMovingDocumentType(typeItem.Id));
                    }
                    filterDictionary.Add(CustomReportFilters.DocumentTypeList, documentTypes);
                 }
                return filterDictionary;
            }
        }

        private object DrugToIdConverter(DrugView drug)
        {
            return drug.GroupId;
        }


        public CustomReportGrouping VisualGrouping
        {
            get
            {
                switch (_radioGroupGrouping.SelectedIndex)
                {
                    case 0: return CustomReportGrouping.Drug;
                    case 1: return CustomReportGrouping.DrugSeries;
                    case 2: return CustomReportGrouping.DocumentText;
                    default: return CustomReportGrouping.None;
                }
            }
        }
        
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.advBandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInputSumPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInputCount1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOutputSumPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutputCount1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._reportGridControl = new DevExpress.XtraGrid.GridControl();
            this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDrugText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colStartSumPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colStartCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInputSumPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInputCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOutputSumPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutputCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colFinishSumPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFinishCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._printSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._applySimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._drugSelector = new Controls.DrugSelector();
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationDrugProducerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this._reportPeriodIntervalDateTime = new Controls.IntervalDateTime();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._radioGroupGrouping = new DevExpress.XtraEditors.RadioGroup();
            this.label1 = new System.Windows.Forms.Label();
            this._documentTypeSelector = new Controls.DocumentTypeSelector();
            this.label2 = new System.Windows.Forms.Label();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._expandAllButton = new DevExpress.XtraEditors.SimpleButton();
            this._collapseAllButton = new DevExpress.XtraEditors.SimpleButton();
            this._budgetDivisionPanel = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationDrugProducerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioGroupGrouping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // advBandedGridView2
            // 
            this.advBandedGridView2.Appearance.BandPanel.Options.UseBackColor = true;
            this.advBandedGridView2.Appearance.BandPanelBackground.Options.UseBackColor = true;
            this.advBandedGridView2.Appearance.Row.Options.UseTextOptions = true;
            this.advBandedGridView2.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.advBandedGridView2.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedGridView2.AppearancePrint.BandPanel.Options.UseBackColor = true;
            this.advBandedGridView2.AppearancePrint.Row.Options.UseTextOptions = true;
            this.advBandedGridView2.AppearancePrint.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.advBandedGridView2.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedGridView2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand6,
            this.gridBand7,
            this.gridBand8,
            this.gridBand9,
            this.gridBand10});
            this.advBandedGridView2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDate,
            this.colDocumentText,
            this.gridColumn2,
            this.colInputSumPrice1,
            this.colInputCount1,
            this.colOutputSumPrice1,
            this.colOutputCount1,
            this.gridColumn1});
            this.advBandedGridView2.FixedLineWidth = 1;
            this.advBandedGridView2.GridControl = this._reportGridControl;
            this.advBandedGridView2.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.advBandedGridView2.Name = "advBandedGridView2";
            this.advBandedGridView2.OptionsBehavior.Editable = false;
            this.advBandedGridView2.OptionsCustomization.AllowRowSizing = true;
            this.advBandedGridView2.OptionsDetail.EnableMasterViewMode = false;
            this.advBandedGridView2.OptionsDetail.SmartDetailHeight = true;
            this.advBandedGridView2.OptionsFilter.AllowFilterEditor = false;
            this.advBandedGridView2.OptionsPrint.ExpandAllGroups = false;
            this.advBandedGridView2.OptionsPrint.PrintBandHeader = false;
            this.advBandedGridView2.OptionsPrint.PrintFooter = false;
            this.advBandedGridView2.OptionsPrint.PrintGroupFooter = false;
            this.advBandedGridView2.OptionsPrint.PrintHeader = false;
            this.advBandedGridView2.OptionsPrint.UsePrintStyles = true;
            this.advBandedGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.advBandedGridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.advBandedGridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.advBandedGridView2.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridView2.OptionsView.ShowBands = false;
            this.advBandedGridView2.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridView2.OptionsView.ShowDetailButtons = false;
            this.advBandedGridView2.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView2.OptionsView.ShowIndicator = false;
            this.advBandedGridView2.RowHeight = 25;
            this.advBandedGridView2.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand6.Columns.Add(this.colDate);
            this.gridBand6.Columns.Add(this.colDocumentText);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.OptionsBand.AllowHotTrack = false;
            this.gridBand6.OptionsBand.AllowMove = false;
            this.gridBand6.OptionsBand.AllowPress = false;
            this.gridBand6.OptionsBand.AllowSize = false;
            this.gridBand6.Width = 90;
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
            this.colDate.OptionsColumn.AllowSize = false;
            this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDate.OptionsColumn.FixedWidth = true;
            this.colDate.OptionsColumn.ReadOnly = true;
            this.colDate.OptionsFilter.AllowAutoFilter = false;
            this.colDate.OptionsFilter.AllowFilter = false;
            this.colDate.RowCount = 2;
            this.colDate.Visible = true;
            this.colDate.Width = 70;
            // 
            // colDocumentText
            // 
            this.colDocumentText.Caption = "Документ";
            this.colDocumentText.ColumnEdit = this._repositoryItemMemoEdit;
            this.colDocumentText.FieldName = "DocumentText";
            this.colDocumentText.Name = "colDocumentText";
            this.colDocumentText.OptionsColumn.AllowEdit = false;
            this.colDocumentText.OptionsColumn.AllowFocus = false;
            this.colDocumentText.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentText.OptionsColumn.AllowIncrementalSearch = false;
            this.colDocumentText.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentText.OptionsColumn.AllowMove = false;
            this.colDocumentText.OptionsColumn.AllowSize = false;
            this.colDocumentText.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentText.OptionsColumn.ReadOnly = true;
            this.colDocumentText.OptionsFilter.AllowAutoFilter = false;
            this.colDocumentText.OptionsFilter.AllowFilter = false;
            this.colDocumentText.RowCount = 2;
            this.colDocumentText.Visible = true;
            this.colDocumentText.Width = 20;
            // 
            // _repositoryItemMemoEdit
            // 
            this._repositoryItemMemoEdit.Appearance.Options.UseTextOptions = true;
            this._repositoryItemMemoEdit.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._repositoryItemMemoEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._repositoryItemMemoEdit.Name = "_repositoryItemMemoEdit";
            // 
            // gridBand7
            // 
            this.gridBand7.Columns.Add(this.gridColumn2);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.OptionsBand.AllowHotTrack = false;
            this.gridBand7.OptionsBand.AllowMove = false;
            this.gridBand7.OptionsBand.AllowPress = false;
            this.gridBand7.OptionsBand.AllowSize = false;
            this.gridBand7.OptionsBand.FixedWidth = true;
            this.gridBand7.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.OptionsColumn.ShowCaption = false;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.RowCount = 2;
            this.gridColumn2.Visible = true;
            this.gridColumn2.Width = 90;
            // 
            // gridBand8
            // 
            this.gridBand8.Columns.Add(this.colInputSumPrice1);
            this.gridBand8.Columns.Add(this.colInputCount1);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.OptionsBand.AllowHotTrack = false;
            this.gridBand8.OptionsBand.AllowMove = false;
            this.gridBand8.OptionsBand.AllowPress = false;
            this.gridBand8.OptionsBand.AllowSize = false;
            this.gridBand8.OptionsBand.FixedWidth = true;
            this.gridBand8.Width = 90;
            // 
            // colInputSumPrice1
            // 
            this.colInputSumPrice1.Caption = "Приход";
            this.colInputSumPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colInputSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputSumPrice1.FieldName = "InputSumPrice";
            this.colInputSumPrice1.Name = "colInputSumPrice1";
            this.colInputSumPrice1.OptionsColumn.AllowEdit = false;
            this.colInputSumPrice1.OptionsColumn.AllowFocus = false;
            this.colInputSumPrice1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInputSumPrice1.OptionsColumn.AllowIncrementalSearch = false;
            this.colInputSumPrice1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colInputSumPrice1.OptionsColumn.AllowMove = false;
            this.colInputSumPrice1.OptionsColumn.AllowSize = false;
            this.colInputSumPrice1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInputSumPrice1.OptionsColumn.FixedWidth = true;
            this.colInputSumPrice1.OptionsColumn.ReadOnly = true;
            this.colInputSumPrice1.OptionsColumn.ShowCaption = false;
            this.colInputSumPrice1.OptionsFilter.AllowAutoFilter = false;
            this.colInputSumPrice1.OptionsFilter.AllowFilter = false;
            this.colInputSumPrice1.Visible = true;
            this.colInputSumPrice1.Width = 90;
            // 
            // colInputCount1
            // 
            this.colInputCount1.Caption = "Приход (кол.)";
            this.colInputCount1.DisplayFormat.FormatString = "{0:n2}";
            this.colInputCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputCount1.FieldName = "InputCount";
            this.colInputCount1.Name = "colInputCount1";
            this.colInputCount1.OptionsColumn.AllowEdit = false;
            this.colInputCount1.OptionsColumn.AllowFocus = false;
            this.colInputCount1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInputCount1.OptionsColumn.AllowIncrementalSearch = false;
            this.colInputCount1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colInputCount1.OptionsColumn.AllowMove = false;
            this.colInputCount1.OptionsColumn.AllowSize = false;
            this.colInputCount1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInputCount1.OptionsColumn.FixedWidth = true;
            this.colInputCount1.OptionsColumn.ReadOnly = true;
            this.colInputCount1.OptionsColumn.ShowCaption = false;
            this.colInputCount1.OptionsFilter.AllowAutoFilter = false;
            this.colInputCount1.OptionsFilter.AllowFilter = false;
            this.colInputCount1.RowIndex = 1;
            this.colInputCount1.Visible = true;
            this.colInputCount1.Width = 90;
            // 
            // gridBand9
            // 
            this.gridBand9.Columns.Add(this.colOutputSumPrice1);
            this.gridBand9.Columns.Add(this.colOutputCount1);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.OptionsBand.AllowHotTrack = false;
            this.gridBand9.OptionsBand.AllowMove = false;
            this.gridBand9.OptionsBand.AllowPress = false;
            this.gridBand9.OptionsBand.AllowSize = false;
            this.gridBand9.OptionsBand.FixedWidth = true;
            this.gridBand9.Width = 90;
            // 
            // colOutputSumPrice1
            // 
            this.colOutputSumPrice1.Caption = "Расход";
            this.colOutputSumPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colOutputSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputSumPrice1.FieldName = "OutputSumPrice";
            this.colOutputSumPrice1.Name = "colOutputSumPrice1";
            this.colOutputSumPrice1.OptionsColumn.AllowEdit = false;
            this.colOutputSumPrice1.OptionsColumn.AllowFocus = false;
            this.colOutputSumPrice1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputSumPrice1.OptionsColumn.AllowIncrementalSearch = false;
            this.colOutputSumPrice1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputSumPrice1.OptionsColumn.AllowMove = false;
            this.colOutputSumPrice1.OptionsColumn.AllowSize = false;
            this.colOutputSumPrice1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputSumPrice1.OptionsColumn.FixedWidth = true;
            this.colOutputSumPrice1.OptionsColumn.ReadOnly = true;
            this.colOutputSumPrice1.OptionsColumn.ShowCaption = false;
            this.colOutputSumPrice1.OptionsFilter.AllowAutoFilter = false;
            this.colOutputSumPrice1.OptionsFilter.AllowFilter = false;
            this.colOutputSumPrice1.Visible = true;
            this.colOutputSumPrice1.Width = 90;
            // 
            // colOutputCount1
            // 
            this.colOutputCount1.Caption = "Расход (кол.)";
            this.colOutputCount1.DisplayFormat.FormatString = "{0:n2}";
            this.colOutputCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputCount1.FieldName = "OutputCount";
            this.colOutputCount1.Name = "colOutputCount1";
            this.colOutputCount1.OptionsColumn.AllowEdit = false;
            this.colOutputCount1.OptionsColumn.AllowFocus = false;
            this.colOutputCount1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputCount1.OptionsColumn.AllowIncrementalSearch = false;
            this.colOutputCount1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputCount1.OptionsColumn.AllowMove = false;
            this.colOutputCount1.OptionsColumn.AllowSize = false;
            this.colOutputCount1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputCount1.OptionsColumn.FixedWidth = true;
            this.colOutputCount1.OptionsColumn.ReadOnly = true;
            this.colOutputCount1.OptionsColumn.ShowCaption = false;
            this.colOutputCount1.OptionsFilter.AllowAutoFilter = false;
            this.colOutputCount1.OptionsFilter.AllowFilter = false;
            this.colOutputCount1.RowIndex = 1;
            this.colOutputCount1.Visible = true;
            this.colOutputCount1.Width = 90;
            // 
            // gridBand10
            // 
            this.gridBand10.Columns.Add(this.gridColumn1);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.OptionsBand.AllowHotTrack = false;
            this.gridBand10.OptionsBand.AllowMove = false;
            this.gridBand10.OptionsBand.AllowPress = false;
            this.gridBand10.OptionsBand.AllowSize = false;
            this.gridBand10.OptionsBand.FixedWidth = true;
            this.gridBand10.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.RowCount = 2;
            this.gridColumn1.Visible = true;
            this.gridColumn1.Width = 90;
            // 
            // _reportGridControl
            // 
            this._reportGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._reportGridControl.DataSource = this._remainsBindingSource;
            gridLevelNode1.LevelTemplate = this.advBandedGridView2;
            gridLevelNode1.RelationName = "Child";
            this._reportGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this._reportGridControl.Location = new System.Drawing.Point(4, 350);
            this._reportGridControl.MainView = this.advBandedGridView1;
            this._reportGridControl.Name = "_reportGridControl";
            this._reportGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemMemoEdit});
            this._reportGridControl.Size = new System.Drawing.Size(756, 107);
            this._reportGridControl.TabIndex = 25;
            this._reportGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1,
            this.advBandedGridView2});
            // 
            // _remainsBindingSource
            // 
            this._remainsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.RemainsCustomReport);
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.advBandedGridView1.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.advBandedGridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedGridView1.Appearance.Row.Options.UseTextOptions = true;
            this.advBandedGridView1.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.advBandedGridView1.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedGridView1.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.advBandedGridView1.AppearancePrint.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.advBandedGridView1.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedGridView1.AppearancePrint.Row.Options.UseTextOptions = true;
            this.advBandedGridView1.AppearancePrint.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.advBandedGridView1.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDrugText,
            this.colStartSumPrice,
            this.colStartCount,
            this.colInputSumPrice,
            this.colInputCount,
            this.colOutputSumPrice,
            this.colOutputCount,
            this.colFinishSumPrice,
            this.colFinishCount});
            this.advBandedGridView1.FixedLineWidth = 1;
            this.advBandedGridView1.GridControl = this._reportGridControl;
            this.advBandedGridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsBehavior.Editable = false;
            this.advBandedGridView1.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.advBandedGridView1.OptionsDetail.ShowDetailTabs = false;
            this.advBandedGridView1.OptionsDetail.SmartDetailHeight = true;
            this.advBandedGridView1.OptionsMenu.EnableFooterMenu = false;
            this.advBandedGridView1.OptionsPrint.PrintBandHeader = false;
            this.advBandedGridView1.OptionsPrint.PrintDetails = true;
            this.advBandedGridView1.OptionsPrint.PrintGroupFooter = false;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.advBandedGridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.advBandedGridView1.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowFooter = true;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDrugText, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colDrugText);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.AllowMove = false;
            this.gridBand1.OptionsBand.AllowPress = false;
            this.gridBand1.OptionsBand.AllowSize = false;
            this.gridBand1.Width = 413;
            // 
            // colDrugText
            // 
            this.colDrugText.AppearanceHeader.Options.UseTextOptions = true;
            this.colDrugText.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDrugText.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDrugText.Caption = "ЛС";
            this.colDrugText.ColumnEdit = this._repositoryItemMemoEdit;
            this.colDrugText.FieldName = "GroupText";
            this.colDrugText.Name = "colDrugText";
            this.colDrugText.OptionsColumn.AllowEdit = false;
            this.colDrugText.OptionsColumn.AllowFocus = false;
            this.colDrugText.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDrugText.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDrugText.OptionsColumn.AllowMove = false;
            this.colDrugText.OptionsColumn.AllowSize = false;
            this.colDrugText.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colDrugText.OptionsColumn.ReadOnly = true;
            this.colDrugText.OptionsFilter.AllowAutoFilter = false;
            this.colDrugText.OptionsFilter.AllowFilter = false;
            this.colDrugText.RowCount = 2;
            this.colDrugText.Visible = true;
            this.colDrugText.Width = 413;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Начало";
            this.gridBand2.Columns.Add(this.colStartSumPrice);
            this.gridBand2.Columns.Add(this.colStartCount);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.OptionsBand.AllowPress = false;
            this.gridBand2.OptionsBand.AllowSize = false;
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.Width = 90;
            // 
            // colStartSumPrice
            // 
            this.colStartSumPrice.Caption = "Начало";
            this.colStartSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colStartSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartSumPrice.FieldName = "StartSumPrice";
            this.colStartSumPrice.Name = "colStartSumPrice";
            this.colStartSumPrice.OptionsColumn.AllowEdit = false;
            this.colStartSumPrice.OptionsColumn.AllowFocus = false;
            this.colStartSumPrice.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colStartSumPrice.OptionsColumn.AllowIncrementalSearch = false;
            this.colStartSumPrice.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colStartSumPrice.OptionsColumn.AllowMove = false;
            this.colStartSumPrice.OptionsColumn.AllowSize = false;
            this.colStartSumPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colStartSumPrice.OptionsColumn.FixedWidth = true;
            this.colStartSumPrice.OptionsColumn.ReadOnly = true;
            this.colStartSumPrice.OptionsFilter.AllowAutoFilter = false;
            this.colStartSumPrice.OptionsFilter.AllowFilter = false;
            this.colStartSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colStartSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colStartSumPrice.Visible = true;
            this.colStartSumPrice.Width = 90;
            // 
            // colStartCount
            // 
            this.colStartCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colStartCount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colStartCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colStartCount.Caption = "Начало (кол.)";
            this.colStartCount.DisplayFormat.FormatString = "{0:n2}";
            this.colStartCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartCount.FieldName = "StartCount";
            this.colStartCount.Name = "colStartCount";
            this.colStartCount.OptionsColumn.AllowEdit = false;
            this.colStartCount.OptionsColumn.AllowFocus = false;
            this.colStartCount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colStartCount.OptionsColumn.AllowIncrementalSearch = false;
            this.colStartCount.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colStartCount.OptionsColumn.AllowMove = false;
            this.colStartCount.OptionsColumn.AllowSize = false;
            this.colStartCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colStartCount.OptionsColumn.FixedWidth = true;
            this.colStartCount.OptionsColumn.ReadOnly = true;
            this.colStartCount.OptionsFilter.AllowAutoFilter = false;
            this.colStartCount.OptionsFilter.AllowFilter = false;
            this.colStartCount.RowIndex = 1;
            this.colStartCount.SummaryItem.DisplayFormat = "{0:n2} шт";
            this.colStartCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colStartCount.Visible = true;
            this.colStartCount.Width = 90;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Приход";
            this.gridBand3.Columns.Add(this.colInputSumPrice);
            this.gridBand3.Columns.Add(this.colInputCount);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.AllowMove = false;
            this.gridBand3.OptionsBand.AllowPress = false;
            this.gridBand3.OptionsBand.AllowSize = false;
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.Width = 90;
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
            this.colInputSumPrice.OptionsColumn.AllowSize = false;
            this.colInputSumPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInputSumPrice.OptionsColumn.FixedWidth = true;
            this.colInputSumPrice.OptionsColumn.ReadOnly = true;
            this.colInputSumPrice.OptionsFilter.AllowAutoFilter = false;
            this.colInputSumPrice.OptionsFilter.AllowFilter = false;
            this.colInputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colInputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colInputSumPrice.Visible = true;
            this.colInputSumPrice.Width = 90;
            // 
            // colInputCount
            // 
            this.colInputCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colInputCount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colInputCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.colInputCount.OptionsColumn.AllowSize = false;
            this.colInputCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInputCount.OptionsColumn.FixedWidth = true;
            this.colInputCount.OptionsColumn.ReadOnly = true;
            this.colInputCount.OptionsFilter.AllowAutoFilter = false;
            this.colInputCount.OptionsFilter.AllowFilter = false;
            this.colInputCount.RowIndex = 1;
            this.colInputCount.SummaryItem.DisplayFormat = "{0:n2} шт";
            this.colInputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colInputCount.Visible = true;
            this.colInputCount.Width = 90;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "Расход";
            this.gridBand4.Columns.Add(this.colOutputSumPrice);
            this.gridBand4.Columns.Add(this.colOutputCount);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.OptionsBand.AllowMove = false;
            this.gridBand4.OptionsBand.AllowPress = false;
            this.gridBand4.OptionsBand.AllowSize = false;
            this.gridBand4.OptionsBand.FixedWidth = true;
            this.gridBand4.Width = 90;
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
            this.colOutputSumPrice.OptionsColumn.AllowSize = false;
            this.colOutputSumPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputSumPrice.OptionsColumn.FixedWidth = true;
            this.colOutputSumPrice.OptionsColumn.ReadOnly = true;
            this.colOutputSumPrice.OptionsFilter.AllowAutoFilter = false;
            this.colOutputSumPrice.OptionsFilter.AllowFilter = false;
            this.colOutputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colOutputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colOutputSumPrice.Visible = true;
            this.colOutputSumPrice.Width = 90;
            // 
            // colOutputCount
            // 
            this.colOutputCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutputCount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colOutputCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.colOutputCount.OptionsColumn.AllowSize = false;
            this.colOutputCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutputCount.OptionsColumn.FixedWidth = true;
            this.colOutputCount.OptionsColumn.ReadOnly = true;
            this.colOutputCount.OptionsFilter.AllowAutoFilter = false;
            this.colOutputCount.OptionsFilter.AllowFilter = false;
            this.colOutputCount.RowIndex = 1;
            this.colOutputCount.SummaryItem.DisplayFormat = "{0:n2} шт";
            this.colOutputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colOutputCount.Visible = true;
            this.colOutputCount.Width = 90;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "Конец";
            this.gridBand5.Columns.Add(this.colFinishSumPrice);
            this.gridBand5.Columns.Add(this.colFinishCount);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.OptionsBand.AllowMove = false;
            this.gridBand5.OptionsBand.AllowPress = false;
            this.gridBand5.OptionsBand.AllowSize = false;
            this.gridBand5.OptionsBand.FixedWidth = true;
            this.gridBand5.Width = 90;
            // 
            // colFinishSumPrice
            // 
            this.colFinishSumPrice.Caption = "Конец";
            this.colFinishSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colFinishSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishSumPrice.FieldName = "FinishSumPrice";
            this.colFinishSumPrice.Name = "colFinishSumPrice";
            this.colFinishSumPrice.OptionsColumn.AllowEdit = false;
            this.colFinishSumPrice.OptionsColumn.AllowFocus = false;
            this.colFinishSumPrice.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colFinishSumPrice.OptionsColumn.AllowIncrementalSearch = false;
            this.colFinishSumPrice.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFinishSumPrice.OptionsColumn.AllowMove = false;
            this.colFinishSumPrice.OptionsColumn.AllowSize = false;
            this.colFinishSumPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFinishSumPrice.OptionsColumn.FixedWidth = true;
            this.colFinishSumPrice.OptionsColumn.ReadOnly = true;
            this.colFinishSumPrice.OptionsFilter.AllowAutoFilter = false;
            this.colFinishSumPrice.OptionsFilter.AllowFilter = false;
            this.colFinishSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colFinishSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colFinishSumPrice.Visible = true;
            this.colFinishSumPrice.Width = 90;
            // 
            // colFinishCount
            // 
            this.colFinishCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colFinishCount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colFinishCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colFinishCount.Caption = "Конец (кол.)";
            this.colFinishCount.DisplayFormat.FormatString = "{0:n2}";
            this.colFinishCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishCount.FieldName = "FinishCount";
            this.colFinishCount.Name = "colFinishCount";
            this.colFinishCount.OptionsColumn.AllowEdit = false;
            this.colFinishCount.OptionsColumn.AllowFocus = false;
            this.colFinishCount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colFinishCount.OptionsColumn.AllowIncrementalSearch = false;
            this.colFinishCount.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFinishCount.OptionsColumn.AllowMove = false;
            this.colFinishCount.OptionsColumn.AllowSize = false;
            this.colFinishCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFinishCount.OptionsColumn.FixedWidth = true;
            this.colFinishCount.OptionsColumn.ReadOnly = true;
            this.colFinishCount.OptionsFilter.AllowAutoFilter = false;
            this.colFinishCount.OptionsFilter.AllowFilter = false;
            this.colFinishCount.RowIndex = 1;
            this.colFinishCount.SummaryItem.DisplayFormat = "{0:n2} шт";
            this.colFinishCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colFinishCount.Visible = true;
            this.colFinishCount.Width = 90;
            // 
            // _printSimpleButton
            // 
            this._printSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._printSimpleButton.Location = new System.Drawing.Point(685, 461);
            this._printSimpleButton.LookAndFeel.SkinName = "Blue";
            this._printSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._printSimpleButton.Name = "_printSimpleButton";
            this._printSimpleButton.Size = new System.Drawing.Size(75, 23);
            this._printSimpleButton.TabIndex = 27;
            this._printSimpleButton.Text = "Печать";
            this._printSimpleButton.Click += new System.EventHandler(this._printSimpleButton_Click);
            // 
            // _applySimpleButton
            // 
            this._applySimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._applySimpleButton.Location = new System.Drawing.Point(4, 461);
            this._applySimpleButton.LookAndFeel.SkinName = "Blue";
            this._applySimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applySimpleButton.Name = "_applySimpleButton";
            this._applySimpleButton.Size = new System.Drawing.Size(100, 23);
            this._applySimpleButton.TabIndex = 28;
            this._applySimpleButton.Text = "Сформировать";
            this._applySimpleButton.Click += new System.EventHandler(this._applySimpleButton_Click);
            // 
            // _drugSelector
            // 
            this._drugSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._drugSelector.DrugBindingSource = this._drugBindingSource;
            this._drugSelector.DrugProducerBindingSource = this._organizationDrugProducerBindingSource;
            this._drugSelector.Location = new System.Drawing.Point(3, 221);
            this._drugSelector.Name = "_drugSelector";
            this._drugSelector.Size = new System.Drawing.Size(756, 122);
            this._drugSelector.TabIndex = 33;
            // 
            // _drugBindingSource
            // 
            this._drugBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            // 
            // _organizationDrugProducerBindingSource
            // 
            this._organizationDrugProducerBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(17, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 31;
            this.labelControl2.Text = "Организация";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(44, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 13);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "Период";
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
            this._reportPeriodIntervalDateTime.TabIndex = 29;
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // _radioGroupGrouping
            // 
            this._radioGroupGrouping.Location = new System.Drawing.Point(89, 96);
            this._radioGroupGrouping.Name = "_radioGroupGrouping";
            this._radioGroupGrouping.Properties.Appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this._radioGroupGrouping.Properties.Appearance.Options.UseBackColor = true;
            this._radioGroupGrouping.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Лекарственные средства"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Серии"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Поставщики")});
            this._radioGroupGrouping.Size = new System.Drawing.Size(286, 61);
            this._radioGroupGrouping.TabIndex = 48;
            this._radioGroupGrouping.SelectedIndexChanged += new System.EventHandler(this._radioGroupGrouping_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Группировка";
            // 
            // _documentTypeSelector
            // 
            this._documentTypeSelector.Location = new System.Drawing.Point(86, 163);
            this._documentTypeSelector.Name = "_documentTypeSelector";
            this._documentTypeSelector.Size = new System.Drawing.Size(488, 26);
            this._documentTypeSelector.TabIndex = 49;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Документ";
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.Location = new System.Drawing.Point(89, 38);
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
            this._organizationLookUpEdit.TabIndex = 50;
            // 
            // _expandAllButton
            // 
            this._expandAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._expandAllButton.Location = new System.Drawing.Point(578, 461);
            this._expandAllButton.LookAndFeel.SkinName = "Blue";
            this._expandAllButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._expandAllButton.Name = "_expandAllButton";
            this._expandAllButton.Size = new System.Drawing.Size(101, 23);
            this._expandAllButton.TabIndex = 27;
            this._expandAllButton.Text = "Развернуть все";
            this._expandAllButton.Click += new System.EventHandler(this.ExpandAllButton_Click);
            // 
            // _collapseAllButton
            // 
            this._collapseAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._collapseAllButton.Location = new System.Drawing.Point(474, 461);
            this._collapseAllButton.LookAndFeel.SkinName = "Blue";
            this._collapseAllButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._collapseAllButton.Name = "_collapseAllButton";
            this._collapseAllButton.Size = new System.Drawing.Size(98, 23);
            this._collapseAllButton.TabIndex = 27;
            this._collapseAllButton.Text = "Свернуть все";
            this._collapseAllButton.Click += new System.EventHandler(this.CollapseAllButton_Click);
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
            this._budgetDivisionPanel.Location = new System.Drawing.Point(17, 64);
            this._budgetDivisionPanel.Name = "_budgetDivisionPanel";
            this._budgetDivisionPanel.ReadOnlyBudget = false;
            this._budgetDivisionPanel.ReadOnlyDivision = false;
            this._budgetDivisionPanel.SelectAllDivision = false;
            this._budgetDivisionPanel.ShowSelectAllCheckBox = true;
            this._budgetDivisionPanel.Size = new System.Drawing.Size(760, 28);
            this._budgetDivisionPanel.TabIndex = 51;
            this._budgetDivisionPanel.WarehouseSource = this._warehouseDivisionBindingSource;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(3, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(390, 16);
            this.label7.TabIndex = 76;
            this.label7.Text = "Внимание! Данные актуальны на предыдущий день.";
            // 
            // ProductsMovingAndRemainsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this._budgetDivisionPanel);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(this._documentTypeSelector);
            this.Controls.Add(this._radioGroupGrouping);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._drugSelector);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this._reportPeriodIntervalDateTime);
            this.Controls.Add(this._collapseAllButton);
            this.Controls.Add(this._expandAllButton);
            this.Controls.Add(this._printSimpleButton);
            this.Controls.Add(this._applySimpleButton);
            this.Controls.Add(this._reportGridControl);
            this.Name = "ProductsMovingAndRemainsPanel";
            this.Size = new System.Drawing.Size(763, 487);
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationDrugProducerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioGroupGrouping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton _printSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _applySimpleButton;
        private DevExpress.XtraGrid.GridControl _reportGridControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit _repositoryItemMemoEdit;
        private Controls.DrugSelector _drugSelector;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Controls.IntervalDateTime _reportPeriodIntervalDateTime;
        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _organizationDrugProducerBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDrugText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStartCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutputCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFinishCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStartSumPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputSumPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutputSumPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFinishSumPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputCount1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutputCount1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputSumPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutputSumPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraEditors.RadioGroup _radioGroupGrouping;
        private System.Windows.Forms.Label label1;
        private Controls.DocumentTypeSelector _documentTypeSelector;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _expandAllButton;
        private DevExpress.XtraEditors.SimpleButton _collapseAllButton;
        private Controls.DocsParamenerPanel.BudgetDivisionPanel _budgetDivisionPanel;
        private System.Windows.Forms.BindingSource _remainsBindingSource;
        private System.Windows.Forms.Label label7;
    }
}
