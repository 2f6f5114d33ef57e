/*
 * Shows a report in a DevExpress grid whose master view is either a flat list or a list of group
 * rows with expandable detail rows, depending on the parameters panel this control hosts. The
 * report settings (grouping list, visual grouping, totals, filters, binding list) live in that
 * panel, and this control's properties read them from it on each access. Clicking Apply hides
 * every column of both views and lays out the chosen columns through SetMasterDetailVisibility or
 * SetMasterVisibility. Only then does it raise RefreshMasterDetailGrid, so the rows that are
 * loaded are shown with the new columns. The print button raises PrintReport, the expand and
 * collapse buttons act on the master rows, and ShowProgress covers the whole control with an
 * overlay. The parameters panel must be set, as the constructor does, before any of these are
 * used.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GALBERIX.DrugBenefit.Entities;
using System.Drawing;
using DevExpress.XtraGrid;

namespace Client
{
  /// <summary>
  /// Report panel with a master-detail grid. Its columns are rebuilt from the parameters panel's
  /// grouping and total lists on every Apply, and a progress overlay can cover the whole panel.
  /// </summary>
  public class CustomRemainsReportPanel : UserControl, ICustomReportView, IView
  {
    /// <summary>
    /// Docked to fill the whole control, over the same area as the table layout. Only ShowProgress
    /// changes its visibility and z-order.
    /// </summary>
    private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();

    /// <summary>
    /// The single source of report settings. Apply, both layout methods and every forwarding
    /// property read it. Only the ParametersPanel setter replaces it, and the panel is also the
    /// control shown in the top row of the table layout.
    /// </summary>
    private IParametersPanel _parametersPanel;

    //
    // Constructors
    //
    public CustomRemainsReportPanel(IParametersPanel parametersPanel)
    {
      // Must run first: the ParametersPanel setter below adds the panel to _tableLayoutPanel,
      // which exists only after the designer code has built it.
      InitializeComponent();
      ParametersPanel = parametersPanel;

      // The overlay is added after the designer controls, which puts it at the back of the
      // z-order. ShowProgress brings it to the front when it is shown.
      Controls.Add(_progressPanel);
      _progressPanel.Dock = DockStyle.Fill;

      // Replaces the designer's ByteRef type with the real list. The lookup on the master's
      // purchase-period column maps Id to Value.
      _purchasePeriodBindingSource.DataSource = ConstDirectory.Inst.PurchasePeriod;
    }

    //
    // Methods
    //
    
    /// <summary>
    /// Установить значения гридов в соответствии с типом группировки
    /// </summary>
    private void SetMasterDetailVisibility()
    {
      // Master grid in master-detail mode: № at 0, the group text at 1, then the chosen totals
      // from 2 on. The detail grid gets the remaining grouping columns from 0 and then its own
      // copies of the totals. Example: Grouping = [Drug, DrugSeries, Price], VisualGrouping =
      // DrugSeries, totals = [StartCount, FinishCount]. The master shows №, group, StartCount,
      // FinishCount at 0..3. The detail shows Drug, Price, StartCount1, FinishCount1 at 0..3.
      colNum.VisibleIndex = 0;
      int vIndex = 1;
      // After this step vIndex is 2, and the totals loop below continues from there on the master.
      colGroupText.VisibleIndex = vIndex++;
      // Only these five groupings set a caption. Any other value keeps the caption left by the
      // designer or by the previous Apply.
      switch (_parametersPanel.VisualGrouping)
      {
        case CustomReportGrouping.Drug:
          colGroupText.Caption = "Наименование ЛС";
          break;
        case CustomReportGrouping.DrugSeries:
          colGroupText.Caption = "Серия ЛС";
          break;
        case CustomReportGrouping.Producer:
          colGroupText.Caption = "Производитель";
          break;
        case CustomReportGrouping.DocumentText:
          colGroupText.Caption = "Документ";
          break;
        case CustomReportGrouping.DestinationOrganization:
          colGroupText.Caption = "Получатель";
          break;
      }

      // Shared by both loops, so the detail totals always come after the detail grouping columns.
      // Columns appear in the order of the Grouping and TotalFields lists, not in enum order.
      var i = 0;
      // Entries with no case below add no column and leave i unchanged, so they leave no gap among
      // the detail columns.
      foreach (var item in _parametersPanel.Grouping)
      {
        // The visual grouping is already shown as the master's group text, so it is not repeated
        // in the detail.
        if (item != _parametersPanel.VisualGrouping)
        {
          switch (item)
          {
            case CustomReportGrouping.DocumentDate:
              colDocumentDate.VisibleIndex = i++;
              break;
            case CustomReportGrouping.DocumentText:
              colDocumentText.VisibleIndex = i++;
              break;
            case CustomReportGrouping.Organization:
              colOrganization.VisibleIndex = i++;
              break;
            case CustomReportGrouping.WarehouseDivision:
              colWarehouseDivision.VisibleIndex = i++;
              break;
            case CustomReportGrouping.Contractor:
              colContractor.VisibleIndex = i++;
              break;
            case CustomReportGrouping.DrugMnn:
              colMnn.VisibleIndex = i++;
              break;
            case CustomReportGrouping.DrugTrn:
              colTrn.VisibleIndex = i++;
              break;
            case CustomReportGrouping.Drug:
              colDrug.VisibleIndex = i++;
              break;
            case CustomReportGrouping.SourceOrganization:
              colSourceOrganization.VisibleIndex = i++;
              break;
            case CustomReportGrouping.DestinationOrganization:
              colDestinationOrganization.VisibleIndex = i++;
              break;
            case CustomReportGrouping.Price:
              colPrice.VisibleIndex = i++;
              break;
            case CustomReportGrouping.DrugSeries:
              colDrugSeries.VisibleIndex = i++;
              break;
            case CustomReportGrouping.ExpDate:
              colExpirationDate.VisibleIndex = i++;
              break;
            case CustomReportGrouping.Producer:
              colProducer.VisibleIndex = i++;
              break;
            case CustomReportGrouping.InputDocNum:
              colInputDocNum.VisibleIndex = i++;
              break;
            case CustomReportGrouping.DocumentType:
              colDocumentType.VisibleIndex = i++;
              break;
            case CustomReportGrouping.DrugCode:
              colDrugCode.VisibleIndex = i++;
              break;
            case CustomReportGrouping.PurchaseYear:
              colPurchase.VisibleIndex = i++;
              break;
            case CustomReportGrouping.PurchasePeriod:
              colPurchasePeriod.VisibleIndex = i++;
              break;
            case CustomReportGrouping.HCU:
              colHCU.VisibleIndex = i++;
              break;
          }
        }
      }
      // Each total is placed twice: the plain column on the master, and the "1" column on the
      // detail.
      foreach (var item in _parametersPanel.TotalFields)
      {
        // The master counter vIndex and the detail counter i each advance once per listed total,
        // so the totals keep the same relative order on both grids. Values with no case add
        // nothing.
        switch (item)
        {
          case CustomReportTotals.FinishCount:
            colFinishCount.VisibleIndex = vIndex++;
            colFinishCount1.VisibleIndex = i++;
            break;
          case CustomReportTotals.FinishSumPrice:
            colFinishSumPrice.VisibleIndex = vIndex++;
            colFinishSumPrice1.VisibleIndex = i++;
            break;
          case CustomReportTotals.InputCount:
            colInputCount.VisibleIndex = vIndex++;
            colInputCount1.VisibleIndex = i++;
            break;
          case CustomReportTotals.InputSumPrice:
            colInputSumPrice.VisibleIndex = vIndex++;
            colInputSumPrice1.VisibleIndex = i++;
            break;
          case CustomReportTotals.OutputCount:
            colOutputCount.VisibleIndex = vIndex++;
            colOutputCount1.VisibleIndex = i++;
            break;
          case CustomReportTotals.OutputSumPrice:
            colOutputSumPrice.VisibleIndex = vIndex++;
            colOutputSumPrice1.VisibleIndex = i++;
            break;
          case CustomReportTotals.StartCount:
            colStartCount.VisibleIndex = vIndex++;
            colStartCount1.VisibleIndex = i++;
            break;
          case CustomReportTotals.StartSumPrice:
            colStartSumPrice.VisibleIndex = vIndex++;
            colStartSumPrice1.VisibleIndex = i++;
            break;
        }
      }
    }

    /// <summary>
    /// Установить значения гридов в соответствии с типом группировки
    /// </summary>
    private void SetMasterVisibility()
    {
      // Flat mode: the master shows the grouping fields through its "1" columns and then the
      // totals. The detail columns and the group text stay hidden from the Apply step.
      colNum.VisibleIndex = 0;
      // Grouping columns and totals share this counter, so every total sits to the right of all
      // grouping columns. Example: Grouping = [Drug, Price], totals = [StartCount] gives №, Drug1,
      // Price1, StartCount at 0..3.
      int vIndex = 1;

      foreach (var item in _parametersPanel.Grouping)
      {
        // VisualGrouping is None here, so this skips only entries equal to None.
        if (item != _parametersPanel.VisualGrouping)
        {
          switch (item)
          {
            case CustomReportGrouping.DocumentDate:
              colDocumentDate1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.DocumentText:
              colDocumentText1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.Organization:
              colOrganization1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.WarehouseDivision:
              colWarehouseDivision1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.Contractor:
              colContractor1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.DrugMnn:
              colMnn1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.DrugTrn:
              colTrn1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.Drug:
              colDrug1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.SourceOrganization:
              colSourceOrganization1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.DestinationOrganization:
              colDestinationOrganization1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.Price:
              colPrice1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.DrugSeries:
              colDrugSeries1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.ExpDate:
              colExpirationDate1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.Producer:
              colProducer1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.InputDocNum:
              colInputDocNum1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.DocumentType:
              colDocumentType1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.DrugCode:
              colDrugCode1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.PurchaseYear:
              colPurchase1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.PurchasePeriod:
              colPurchasePeriod1.VisibleIndex = vIndex++;
              break;
            case CustomReportGrouping.HCU:
              colHCU1.VisibleIndex = vIndex++;
              break;
          }
        }
      }
      // These are the same plain total columns the master-detail layout uses. Their footer sums
      // and the view's group summaries give totals over all rows and over any group the user
      // builds in the group panel.
      foreach (var item in _parametersPanel.TotalFields)
      {
        switch (item)
        {
          case CustomReportTotals.FinishCount:
            colFinishCount.VisibleIndex = vIndex++;
            break;
          case CustomReportTotals.FinishSumPrice:
            colFinishSumPrice.VisibleIndex = vIndex++;
            break;
          case CustomReportTotals.InputCount:
            colInputCount.VisibleIndex = vIndex++;
            break;
          case CustomReportTotals.InputSumPrice:
            colInputSumPrice.VisibleIndex = vIndex++;
            break;
          case CustomReportTotals.OutputCount:
            colOutputCount.VisibleIndex = vIndex++;
            break;
          case CustomReportTotals.OutputSumPrice:
            colOutputSumPrice.VisibleIndex = vIndex++;
            break;
          case CustomReportTotals.StartCount:
            colStartCount.VisibleIndex = vIndex++;
            break;
          case CustomReportTotals.StartSumPrice:
            colStartSumPrice.VisibleIndex = vIndex++;
            break;
        }
      }
    }

    //
    // Properties
    //
    public IParametersPanel ParametersPanel
    {
      set
      {
        // The old panel is taken out before the new one is added to row 0, the auto-sized row
        // above the grid. The value must be a Control, or the casts throw.
        _tableLayoutPanel.Controls.Remove((Control)_parametersPanel);
        _parametersPanel = value;
        _tableLayoutPanel.Controls.Add((Control)_parametersPanel, 0, 0);
        ((Control)_parametersPanel).Dock = DockStyle.Fill;
      }
    }

    /// <summary>
    /// Грид остатков для печати
    /// </summary>
    public GridControl ReportGrid
    {
      // Exposes the grid control that holds both views, so a print handler gets the master view
      // together with its detail level.
      get { return _gridControl; }
    }

    /// <summary>
    /// Read from the current parameters panel at each access, like the four properties below, so
    /// replacing the panel through ParametersPanel changes what they return.
    /// </summary>
    public System.Collections.Generic.Dictionary<CustomReportFilters, Object> Filters
    {
      get
      {
        return _parametersPanel.Filters;
      }
    }

    public System.Collections.Generic.List<CustomReportTotals> TotalFields
    {
      get
      {
        return _parametersPanel.TotalFields;
      }
    }

    public System.Collections.Generic.List<CustomReportGrouping> Grouping
    {
      get
      {
        return _parametersPanel.Grouping;
      }
    }

    public CustomReportGrouping VisualGrouping
    {
      get
      {
        return _parametersPanel.VisualGrouping;
      }
    }

    /// <summary>
    /// A key that is present with a null or non-DateTime value throws on the unboxing cast instead
    /// of giving null.
    /// </summary>
    public DateTime? StartDate
    {
      get
      {
        // The start date is optional and is null when the filter is absent.
        if (_parametersPanel.Filters.ContainsKey(CustomReportFilters.StartDate))
          return (DateTime)_parametersPanel.Filters[CustomReportFilters.StartDate];
        else return null;
      }
    }

    public DateTime EndDate
    {
      get
      {
        // The end-date filter is required: there is no key check, so a missing key or a
        // non-DateTime value throws.
        return (DateTime)_parametersPanel.Filters[CustomReportFilters.EndDate];
      }
    }

    /// <summary>
    /// Closes every expanded detail in the master view in one call.
    /// </summary>
    private void CollapseButton_Click(object sender, EventArgs e)
    {
      _masterGridView.CollapseAllDetails();
    }

    /// <summary>
    /// Expands the detail of each visible master row in display order. The loop stops when
    /// GetNextVisibleRow returns InvalidRowHandle after the last row.
    /// </summary>
    private void ExpandButton_Click(object sender, EventArgs e)
    {
      // With no rows the first handle is already InvalidRowHandle, so nothing expands.
      int row_handle = _masterGridView.GetVisibleRowHandle(0);
      while (row_handle != GridControl.InvalidRowHandle)
      {
        _masterGridView.ExpandMasterRow(row_handle);
        row_handle = _masterGridView.GetNextVisibleRow(row_handle);
      }
    }

    /// <summary>
    /// События панели отчета по остаткам
    /// </summary>
    public event EventHandler Closing;

    public BindingSource BindingData
    {
      get { return null; }
    }

    public event EventHandler Shown;

    /// <summary>
    /// Write-only: the value is not kept in a field, so the overlay's Visible flag is the only
    /// record of the state.
    /// </summary>
    public bool ShowProgress
    {
      set
      {
        // Visibility and z-order change inside one suspended layout, so the overlay appears
        // already on top.
        SuspendLayout();
        _progressPanel.Visible = value;
        _progressPanel.BringToFront();
        ResumeLayout(true);
      }
    }

    /// <summary>
    /// Passed through unchanged from the parameters panel.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, BindingSource> BindingList
    {
      get { return _parametersPanel.BindingList; }
    }

    /// <summary>
    /// The binding source behind the grid control, typed at design time as RemainsCustomReport.
    /// Whatever its DataSource holds is what the master view lists.
    /// </summary>
    public BindingSource RemainsBindingSource
    {
      get { return _remainsBindingSource; }
    }

    /// <summary>
    /// Raised only by the print button handler below.
    /// </summary>
    public event EventHandler PrintReport;

    #region private void _printSimpleButton_Click(object sender, EventArgs e)
    private void _printSimpleButton_Click(object sender, EventArgs e)
    {
      // Raised with null event args. Subscribers take the grid from ReportGrid, and the master
      // view prints expanded details.
      if (PrintReport != null)
        PrintReport(this, null);
    }
    #endregion

    /// <summary>
    /// Raised only by the Apply button handler below. Subscribers can read the new settings through
    /// this control's forwarding properties.
    /// </summary>
    public event EventHandler RefreshMasterDetailGrid;

    /// <summary>
    /// Each click rebuilds the layout from scratch, so it reflects only the current state of the
    /// parameters panel and never mixes in columns from an earlier run.
    /// </summary>
    private void ApplySimpleButton_Click(object sender, EventArgs e)
    {
      // Every column is hidden first. A column from an earlier Apply would otherwise stay visible,
      // because the setup methods only assign VisibleIndex to the chosen columns. Setting a
      // non-negative VisibleIndex is what makes a column visible again.
      foreach (GridColumn item in _masterGridView.Columns)
      {
        item.Visible = false;
      }
      foreach (GridColumn item in _detailGridView.Columns)
      {
        item.Visible = false;
      }

      // With no visual grouping the master is a flat list. The group panel lets the user group
      // rows, and the master's group summaries sum the totals per group. Otherwise detail buttons
      // are shown and the group panel is hidden.
      if (_parametersPanel.VisualGrouping != CustomReportGrouping.None)
      {
        _masterGridView.OptionsView.ShowDetailButtons = true;
        _masterGridView.OptionsView.ShowGroupPanel = false;
        SetMasterDetailVisibility();
      }
      else
      {
        _masterGridView.OptionsView.ShowDetailButtons = false;
        _masterGridView.OptionsView.ShowGroupPanel = true;
        SetMasterVisibility();
      }

      // Raised only after the column layout is set, so whatever the subscriber loads is shown with
      // the new columns.
      if (RefreshMasterDetailGrid != null)
        RefreshMasterDetailGrid(this, null);
    }

    /// <summary>
    /// colNum has no bound field (UnboundType Integer, FieldName "colNum"), so the master view asks
    /// this handler for each of its cells. Its footer uses a Count summary, which shows the number
    /// of rows.
    /// </summary>
    private void MasterGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
    {
      // Negative row handles belong to group rows, so only data rows are numbered. Numbering is
      // 1-based: handle 0 shows 1.
      if (e.Column == colNum && e.IsGetData && e.RowHandle >= 0)
      {
        e.Value = e.RowHandle + 1;
      }
    }

    #region Component Designer generated code

    /// <summary>
    /// Owns the two binding sources created with it, so disposing it releases them.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The child controls, including the progress overlay and the table layout with the grid, are
    /// disposed by base.Dispose through the Controls collection. Only the components container
    /// needs explicit disposal here.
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
    /// Designer layout. Detail rows come from the "Child" relation of RemainsCustomReport. Table
    /// rows: parameters panel (auto), grid (100 %), buttons (35 px).
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
      this._detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colOrganization = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.colWarehouseDivision = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colContractor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTrn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMnn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDrug = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDocumentDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDocumentText = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSourceOrganization = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDestinationOrganization = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDrugSeries = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colExpirationDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colProducer = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInputDocNum = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colStartCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colStartSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInputCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInputSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOutputCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOutputSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colFinishCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colFinishSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDocumentType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDrugCode = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPurchase = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPurchasePeriod = new DevExpress.XtraGrid.Columns.GridColumn();
      this._gridControl = new DevExpress.XtraGrid.GridControl();
      this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._masterGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colNum = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colGroupText = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colStartCount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colStartSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInputCount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInputSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOutputCount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOutputSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colFinishCount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colFinishSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOrganization1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colWarehouseDivision1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colContractor1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTrn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMnn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDrug1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDocumentDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDocumentText1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSourceOrganization1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDestinationOrganization1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDrugSeries1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colExpirationDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colProducer1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInputDocNum1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDocumentType1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDrugCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPurchase1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPurchasePeriod1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this._purchasePeriodBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._printSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this._applySimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.panel1 = new System.Windows.Forms.Panel();
      this._expandButton = new DevExpress.XtraEditors.SimpleButton();
      this._collapseButton = new DevExpress.XtraEditors.SimpleButton();
      this.colHCU1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colHCU = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._masterGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).BeginInit();
      this._tableLayoutPanel.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // _detailGridView
      // 
      this._detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrganization,
            this.colWarehouseDivision,
            this.colContractor,
            this.colTrn,
            this.colMnn,
            this.colDrug,
            this.colDocumentDate,
            this.colDocumentText,
            this.colSourceOrganization,
            this.colDestinationOrganization,
            this.colPrice,
            this.colDrugSeries,
            this.colExpirationDate,
            this.colProducer,
            this.colInputDocNum,
            this.colStartCount1,
            this.colStartSumPrice1,
            this.colInputCount1,
            this.colInputSumPrice1,
            this.colOutputCount1,
            this.colOutputSumPrice1,
            this.colFinishCount1,
            this.colFinishSumPrice1,
            this.colDocumentType,
            this.colDrugCode,
            this.colPurchase,
            this.colPurchasePeriod,
            this.colHCU});
      this._detailGridView.GridControl = this._gridControl;
      this._detailGridView.Name = "_detailGridView";
      this._detailGridView.OptionsBehavior.Editable = false;
      this._detailGridView.OptionsView.RowAutoHeight = true;
      this._detailGridView.OptionsView.ShowDetailButtons = false;
      this._detailGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this._detailGridView.OptionsView.ShowGroupPanel = false;
      // 
      // colOrganization
      // 
      this.colOrganization.Caption = "Организация";
      this.colOrganization.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colOrganization.FieldName = "Organization";
      this.colOrganization.Name = "colOrganization";
      // 
      // repositoryItemMemoEdit1
      // 
      this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
      // 
      // colWarehouseDivision
      // 
      this.colWarehouseDivision.Caption = "Отдел склада";
      this.colWarehouseDivision.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colWarehouseDivision.FieldName = "WarehouseDivision";
      this.colWarehouseDivision.Name = "colWarehouseDivision";
      // 
      // colContractor
      // 
      this.colContractor.Caption = "Поставщик";
      this.colContractor.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colContractor.FieldName = "Contractor";
      this.colContractor.Name = "colContractor";
      // 
      // colTrn
      // 
      this.colTrn.Caption = "ТРН";
      this.colTrn.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colTrn.FieldName = "Trn";
      this.colTrn.Name = "colTrn";
      // 
      // colMnn
      // 
      this.colMnn.Caption = "МНН";
      this.colMnn.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colMnn.FieldName = "Mnn";
      this.colMnn.Name = "colMnn";
      // 
      // colDrug
      // 
      this.colDrug.Caption = "ЛС";
      this.colDrug.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colDrug.FieldName = "Drug";
      this.colDrug.Name = "colDrug";
      // 
      // colDocumentDate
      // 
      this.colDocumentDate.Caption = "Дата документа";
      this.colDocumentDate.FieldName = "DocumentDate";
      this.colDocumentDate.Name = "colDocumentDate";
      // 
      // colDocumentText
      // 
      this.colDocumentText.Caption = "Документ";
      this.colDocumentText.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colDocumentText.FieldName = "DocumentText";
      this.colDocumentText.Name = "colDocumentText";
      // 
      // colSourceOrganization
      // 
      this.colSourceOrganization.Caption = "Отправитель";
      this.colSourceOrganization.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colSourceOrganization.FieldName = "SourceOrganization";
      this.colSourceOrganization.Name = "colSourceOrganization";
      // 
      // colDestinationOrganization
      // 
      this.colDestinationOrganization.Caption = "Получатель";
      this.colDestinationOrganization.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colDestinationOrganization.FieldName = "DestinationOrganization";
      this.colDestinationOrganization.Name = "colDestinationOrganization";
      // 
      // colPrice
      // 
      this.colPrice.Caption = "Цена";
      this.colPrice.DisplayFormat.FormatString = "{0:c2}";
      this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colPrice.FieldName = "Price";
      this.colPrice.Name = "colPrice";
      // 
      // colDrugSeries
      // 
      this.colDrugSeries.Caption = "Серия ЛС";
      this.colDrugSeries.FieldName = "DrugSeries";
      this.colDrugSeries.Name = "colDrugSeries";
      // 
      // colExpirationDate
      // 
      this.colExpirationDate.Caption = "Срок годности";
      this.colExpirationDate.FieldName = "ExpirationDate";
      this.colExpirationDate.Name = "colExpirationDate";
      // 
      // colProducer
      // 
      this.colProducer.Caption = "Производитель";
      this.colProducer.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colProducer.FieldName = "Producer";
      this.colProducer.Name = "colProducer";
      // 
      // colInputDocNum
      // 
      this.colInputDocNum.Caption = "Счет-фактура";
      this.colInputDocNum.FieldName = "InputDocNum";
      this.colInputDocNum.Name = "colInputDocNum";
      // 
      // colStartCount1
      // 
      this.colStartCount1.Caption = "Нач. остаток (кол-во)";
      this.colStartCount1.DisplayFormat.FormatString = "{0:n2}";
      this.colStartCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colStartCount1.FieldName = "StartCount";
      this.colStartCount1.Name = "colStartCount1";
      // 
      // colStartSumPrice1
      // 
      this.colStartSumPrice1.Caption = "Нач. остаток (сумма)";
      this.colStartSumPrice1.DisplayFormat.FormatString = "{0:c2}";
      this.colStartSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colStartSumPrice1.FieldName = "StartSumPrice";
      this.colStartSumPrice1.Name = "colStartSumPrice1";
      // 
      // colInputCount1
      // 
      this.colInputCount1.Caption = "Приход (кол-во)";
      this.colInputCount1.DisplayFormat.FormatString = "{0:n2}";
      this.colInputCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colInputCount1.FieldName = "InputCount";
      this.colInputCount1.Name = "colInputCount1";
      // 
      // colInputSumPrice1
      // 
      this.colInputSumPrice1.Caption = "Приход (сумма)";
      this.colInputSumPrice1.DisplayFormat.FormatString = "{0:c2}";
      this.colInputSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colInputSumPrice1.FieldName = "InputSumPrice";
      this.colInputSumPrice1.Name = "colInputSumPrice1";
      // 
      // colOutputCount1
      // 
      this.colOutputCount1.Caption = "Расход (кол-во)";
      this.colOutputCount1.DisplayFormat.FormatString = "{0:n2}";
      this.colOutputCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colOutputCount1.FieldName = "OutputCount";
      this.colOutputCount1.Name = "colOutputCount1";
      // 
      // colOutputSumPrice1
      // 
      this.colOutputSumPrice1.Caption = "Расход (сумма)";
      this.colOutputSumPrice1.DisplayFormat.FormatString = "{0:c2}";
      this.colOutputSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colOutputSumPrice1.FieldName = "OutputSumPrice";
      this.colOutputSumPrice1.Name = "colOutputSumPrice1";
      // 
      // colFinishCount1
      // 
      this.colFinishCount1.Caption = "Кон. остаток (кол-во)";
      this.colFinishCount1.DisplayFormat.FormatString = "{0:n2}";
      this.colFinishCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colFinishCount1.FieldName = "FinishCount";
      this.colFinishCount1.Name = "colFinishCount1";
      // 
      // colFinishSumPrice1
      // 
      this.colFinishSumPrice1.Caption = "Кон. остаток (сумма)";
      this.colFinishSumPrice1.DisplayFormat.FormatString = "{0:c2}";
      this.colFinishSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colFinishSumPrice1.FieldName = "FinishSumPrice";
      this.colFinishSumPrice1.Name = "colFinishSumPrice1";
      // 
      // colDocumentType
      // 
      this.colDocumentType.Caption = "Вид документа";
      this.colDocumentType.FieldName = "DocumentType";
      this.colDocumentType.Name = "colDocumentType";
      // 
      // colDrugCode
      // 
      this.colDrugCode.Caption = "Код ЛС";
      this.colDrugCode.FieldName = "DrugCode";
      this.colDrugCode.Name = "colDrugCode";
      // 
      // colPurchase
      // 
      this.colPurchase.Caption = "Закупка";
      this.colPurchase.FieldName = "PurchaseYear";
      this.colPurchase.Name = "colPurchase";
      // 
      // colPurchasePeriod
      // 
      this.colPurchasePeriod.Caption = "Период закупки";
      this.colPurchasePeriod.FieldName = "PurchasePeriod";
      this.colPurchasePeriod.Name = "colPurchasePeriod";
      // 
      // _gridControl
      // 
      this._gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._gridControl.DataSource = this._remainsBindingSource;
      gridLevelNode1.LevelTemplate = this._detailGridView;
      gridLevelNode1.RelationName = "Child";
      this._gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
      this._gridControl.Location = new System.Drawing.Point(3, 3);
      this._gridControl.MainView = this._masterGridView;
      this._gridControl.Name = "_gridControl";
      this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemLookUpEdit1});
      this._gridControl.Size = new System.Drawing.Size(815, 298);
      this._gridControl.TabIndex = 30;
      this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._masterGridView,
            this._detailGridView});
      // 
      // _remainsBindingSource
      // 
      this._remainsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.RemainsCustomReport);
      // 
      // _masterGridView
      // 
      this._masterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNum,
            this.colGroupText,
            this.colStartCount,
            this.colStartSumPrice,
            this.colInputCount,
            this.colInputSumPrice,
            this.colOutputCount,
            this.colOutputSumPrice,
            this.colFinishCount,
            this.colFinishSumPrice,
            this.colOrganization1,
            this.colWarehouseDivision1,
            this.colContractor1,
            this.colTrn1,
            this.colMnn1,
            this.colDrug1,
            this.colDocumentDate1,
            this.colDocumentText1,
            this.colSourceOrganization1,
            this.colDestinationOrganization1,
            this.colPrice1,
            this.colDrugSeries1,
            this.colExpirationDate1,
            this.colProducer1,
            this.colInputDocNum1,
            this.colDocumentType1,
            this.colDrugCode1,
            this.colPurchase1,
            this.colPurchasePeriod1,
            this.colHCU1});
      this._masterGridView.GridControl = this._gridControl;
      this._masterGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
      this._masterGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "InputCount", this.colInputCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "InputSumPrice", this.colInputSumPrice, "{0:c2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OutputCount", this.colOutputCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OutputSumPrice", this.colOutputSumPrice, "{0:c2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "StartCount", this.colStartCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "StartSumPrice", this.colStartSumPrice, "{0:c2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FinishCount", this.colFinishCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FinishSumPrice", this.colFinishSumPrice, "{0:c2}")});
      this._masterGridView.Name = "_masterGridView";
      this._masterGridView.OptionsBehavior.Editable = false;
      this._masterGridView.OptionsDetail.ShowDetailTabs = false;
      this._masterGridView.OptionsPrint.PrintDetails = true;
      this._masterGridView.OptionsView.ColumnAutoWidth = false;
      this._masterGridView.OptionsView.RowAutoHeight = true;
      this._masterGridView.OptionsView.ShowFooter = true;
      this._masterGridView.OptionsView.ShowGroupPanel = false;
      this._masterGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.MasterGridView_CustomUnboundColumnData);
      // 
      // colNum
      // 
      this.colNum.Caption = "№";
      this.colNum.FieldName = "colNum";
      this.colNum.Name = "colNum";
      this.colNum.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
      this.colNum.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
      this.colNum.Visible = true;
      this.colNum.VisibleIndex = 0;
      this.colNum.Width = 40;
      // 
      // colGroupText
      // 
      this.colGroupText.Caption = "Группа";
      this.colGroupText.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colGroupText.FieldName = "GroupText";
      this.colGroupText.Name = "colGroupText";
      this.colGroupText.Visible = true;
      this.colGroupText.VisibleIndex = 1;
      this.colGroupText.Width = 688;
      // 
      // colStartCount
      // 
      this.colStartCount.Caption = "Нач. остаток (кол-во)";
      this.colStartCount.DisplayFormat.FormatString = "{0:n2}";
      this.colStartCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colStartCount.FieldName = "StartCount";
      this.colStartCount.Name = "colStartCount";
      this.colStartCount.SummaryItem.DisplayFormat = "{0:n2}";
      this.colStartCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colStartSumPrice
      // 
      this.colStartSumPrice.Caption = "Нач. остаток (сумма)";
      this.colStartSumPrice.DisplayFormat.FormatString = "{0:c2}";
      this.colStartSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colStartSumPrice.FieldName = "StartSumPrice";
      this.colStartSumPrice.Name = "colStartSumPrice";
      this.colStartSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
      this.colStartSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colInputCount
      // 
      this.colInputCount.Caption = "Приход (кол-во)";
      this.colInputCount.DisplayFormat.FormatString = "{0:n2}";
      this.colInputCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colInputCount.FieldName = "InputCount";
      this.colInputCount.Name = "colInputCount";
      this.colInputCount.SummaryItem.DisplayFormat = "{0:n2}";
      this.colInputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colInputSumPrice
      // 
      this.colInputSumPrice.Caption = "Приход (сумма)";
      this.colInputSumPrice.DisplayFormat.FormatString = "{0:c2}";
      this.colInputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colInputSumPrice.FieldName = "InputSumPrice";
      this.colInputSumPrice.Name = "colInputSumPrice";
      this.colInputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
      this.colInputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colOutputCount
      // 
      this.colOutputCount.Caption = "Расход (кол-во)";
      this.colOutputCount.DisplayFormat.FormatString = "{0:n2}";
      this.colOutputCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colOutputCount.FieldName = "OutputCount";
      this.colOutputCount.Name = "colOutputCount";
      this.colOutputCount.SummaryItem.DisplayFormat = "{0:n2}";
      this.colOutputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colOutputSumPrice
      // 
      this.colOutputSumPrice.Caption = "Расход (сумма)";
      this.colOutputSumPrice.DisplayFormat.FormatString = "{0:c2}";
      this.colOutputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colOutputSumPrice.FieldName = "OutputSumPrice";
      this.colOutputSumPrice.Name = "colOutputSumPrice";
      this.colOutputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
      this.colOutputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colFinishCount
      // 
      this.colFinishCount.Caption = "Кон. остаток (кол-во)";
      this.colFinishCount.DisplayFormat.FormatString = "{0:n2}";
      this.colFinishCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colFinishCount.FieldName = "FinishCount";
      this.colFinishCount.Name = "colFinishCount";
      this.colFinishCount.SummaryItem.DisplayFormat = "{0:n2}";
      this.colFinishCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colFinishSumPrice
      // 
      this.colFinishSumPrice.Caption = "Кон. остаток (сумма)";
      this.colFinishSumPrice.DisplayFormat.FormatString = "{0:c2}";
      this.colFinishSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colFinishSumPrice.FieldName = "FinishSumPrice";
      this.colFinishSumPrice.Name = "colFinishSumPrice";
      this.colFinishSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
      this.colFinishSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      // 
      // colOrganization1
      // 
      this.colOrganization1.Caption = "Организация";
      this.colOrganization1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colOrganization1.FieldName = "Organization";
      this.colOrganization1.Name = "colOrganization1";
      // 
      // colWarehouseDivision1
      // 
      this.colWarehouseDivision1.Caption = "Отдел склада";
      this.colWarehouseDivision1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colWarehouseDivision1.FieldName = "WarehouseDivision";
      this.colWarehouseDivision1.Name = "colWarehouseDivision1";
      // 
      // colContractor1
      // 
      this.colContractor1.Caption = "Поставщик";
      this.colContractor1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colContractor1.FieldName = "Contractor";
      this.colContractor1.Name = "colContractor1";
      // 
      // colTrn1
      // 
      this.colTrn1.Caption = "ТРН";
      this.colTrn1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colTrn1.FieldName = "Trn";
      this.colTrn1.Name = "colTrn1";
      // 
      // colMnn1
      // 
      this.colMnn1.Caption = "МНН";
      this.colMnn1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colMnn1.FieldName = "Mnn";
      this.colMnn1.Name = "colMnn1";
      // 
      // colDrug1
      // 
      this.colDrug1.Caption = "ЛС";
      this.colDrug1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colDrug1.FieldName = "Drug";
      this.colDrug1.Name = "colDrug1";
      // 
      // colDocumentDate1
      // 
      this.colDocumentDate1.Caption = "Дата документа";
      this.colDocumentDate1.FieldName = "DocumentDate";
      this.colDocumentDate1.Name = "colDocumentDate1";
      // 
      // colDocumentText1
      // 
      this.colDocumentText1.Caption = "Документ";
      this.colDocumentText1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colDocumentText1.FieldName = "DocumentText";
      this.colDocumentText1.Name = "colDocumentText1";
      // 
      // colSourceOrganization1
      // 
      this.colSourceOrganization1.Caption = "Отправитель";
      this.colSourceOrganization1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colSourceOrganization1.FieldName = "SourceOrganization";
      this.colSourceOrganization1.Name = "colSourceOrganization1";
      // 
      // colDestinationOrganization1
      // 
      this.colDestinationOrganization1.Caption = "Получатель";
      this.colDestinationOrganization1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colDestinationOrganization1.FieldName = "DestinationOrganization";
      this.colDestinationOrganization1.Name = "colDestinationOrganization1";
      // 
      // colPrice1
      // 
      this.colPrice1.Caption = "Цена";
      this.colPrice1.DisplayFormat.FormatString = "{0:c2}";
      this.colPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colPrice1.FieldName = "Price";
      this.colPrice1.Name = "colPrice1";
      // 
      // colDrugSeries1
      // 
      this.colDrugSeries1.Caption = "Серия";
      this.colDrugSeries1.FieldName = "DrugSeries";
      this.colDrugSeries1.Name = "colDrugSeries1";
      // 
      // colExpirationDate1
      // 
      this.colExpirationDate1.Caption = "Срок годности";
      this.colExpirationDate1.FieldName = "ExpirationDate";
      this.colExpirationDate1.Name = "colExpirationDate1";
      // 
      // colProducer1
      // 
      this.colProducer1.Caption = "Производитель";
      this.colProducer1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colProducer1.FieldName = "Producer";
      this.colProducer1.Name = "colProducer1";
      // 
      // colInputDocNum1
      // 
      this.colInputDocNum1.Caption = "Счет-фактура";
      this.colInputDocNum1.FieldName = "InputDocNum";
      this.colInputDocNum1.Name = "colInputDocNum1";
      // 
      // colDocumentType1
      // 
      this.colDocumentType1.Caption = "Вид документа";
      this.colDocumentType1.FieldName = "DocumentType";
      this.colDocumentType1.Name = "colDocumentType1";
      this.colDocumentType1.Width = 66;
      // 
      // colDrugCode1
      // 
      this.colDrugCode1.Caption = "Код ЛС";
      this.colDrugCode1.FieldName = "DrugCode";
      this.colDrugCode1.Name = "colDrugCode1";
      // 
      // colPurchase1
      // 
      this.colPurchase1.Caption = "Закупка";
      this.colPurchase1.FieldName = "PurchaseYear";
      this.colPurchase1.Name = "colPurchase1";
      // 
      // colPurchasePeriod1
      // 
      this.colPurchasePeriod1.Caption = "Период закупки";
      this.colPurchasePeriod1.ColumnEdit = this.repositoryItemLookUpEdit1;
      this.colPurchasePeriod1.FieldName = "PurchasePeriod";
      this.colPurchasePeriod1.Name = "colPurchasePeriod1";
      // 
      // repositoryItemLookUpEdit1
      // 
      this.repositoryItemLookUpEdit1.AutoHeight = false;
      this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Name1")});
      this.repositoryItemLookUpEdit1.DataSource = this._purchasePeriodBindingSource;
      this.repositoryItemLookUpEdit1.DisplayMember = "Value";
      this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
      this.repositoryItemLookUpEdit1.ValueMember = "Id";
      // 
      // _purchasePeriodBindingSource
      // 
      this._purchasePeriodBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
      // 
      // _printSimpleButton
      // 
      this._printSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._printSimpleButton.Location = new System.Drawing.Point(737, 3);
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
      this._applySimpleButton.Location = new System.Drawing.Point(0, 3);
      this._applySimpleButton.LookAndFeel.SkinName = "Blue";
      this._applySimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
      this._applySimpleButton.Name = "_applySimpleButton";
      this._applySimpleButton.Size = new System.Drawing.Size(100, 23);
      this._applySimpleButton.TabIndex = 28;
      this._applySimpleButton.Text = "Сформировать";
      this._applySimpleButton.Click += new System.EventHandler(this.ApplySimpleButton_Click);
      // 
      // _tableLayoutPanel
      // 
      this._tableLayoutPanel.ColumnCount = 1;
      this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._tableLayoutPanel.Controls.Add(this._gridControl, 0, 1);
      this._tableLayoutPanel.Controls.Add(this.panel1, 0, 2);
      this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this._tableLayoutPanel.Name = "_tableLayoutPanel";
      this._tableLayoutPanel.RowCount = 3;
      this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this._tableLayoutPanel.Size = new System.Drawing.Size(821, 339);
      this._tableLayoutPanel.TabIndex = 31;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this._printSimpleButton);
      this.panel1.Controls.Add(this._expandButton);
      this.panel1.Controls.Add(this._collapseButton);
      this.panel1.Controls.Add(this._applySimpleButton);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(3, 307);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(815, 29);
      this.panel1.TabIndex = 31;
      // 
      // _expandButton
      // 
      this._expandButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._expandButton.Location = new System.Drawing.Point(212, 3);
      this._expandButton.LookAndFeel.SkinName = "Blue";
      this._expandButton.LookAndFeel.UseDefaultLookAndFeel = false;
      this._expandButton.Name = "_expandButton";
      this._expandButton.Size = new System.Drawing.Size(100, 23);
      this._expandButton.TabIndex = 28;
      this._expandButton.Text = "Развернуть все";
      this._expandButton.Click += new System.EventHandler(this.ExpandButton_Click);
      // 
      // _collapseButton
      // 
      this._collapseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._collapseButton.Location = new System.Drawing.Point(106, 3);
      this._collapseButton.LookAndFeel.SkinName = "Blue";
      this._collapseButton.LookAndFeel.UseDefaultLookAndFeel = false;
      this._collapseButton.Name = "_collapseButton";
      this._collapseButton.Size = new System.Drawing.Size(100, 23);
      this._collapseButton.TabIndex = 28;
      this._collapseButton.Text = "Свернуть все";
      this._collapseButton.Click += new System.EventHandler(this.CollapseButton_Click);
      // 
      // colHCU1
      // 
      this.colHCU1.Caption = "ЛПУ";
      this.colHCU1.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colHCU1.FieldName = "HCU";
      this.colHCU1.Name = "colHCU1";
      // 
      // colHCU
      // 
      this.colHCU.Caption = "ЛПУ";
      this.colHCU.ColumnEdit = this.repositoryItemMemoEdit1;
      this.colHCU.FieldName = "HCU";
      this.colHCU.Name = "colHCU";
      // 
      // CustomRemainsReportPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._tableLayoutPanel);
      this.Name = "CustomRemainsReportPanel";
      this.Size = new System.Drawing.Size(821, 339);
      ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._masterGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).EndInit();
      this._tableLayoutPanel.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.SimpleButton _printSimpleButton;
    private DevExpress.XtraEditors.SimpleButton _applySimpleButton;
    /// <summary>
    /// Hosts both views: the master view is MainView, and the detail view is the level template for
    /// the Child relation.
    /// </summary>
    private DevExpress.XtraGrid.GridControl _gridControl;
    /// <summary>
    /// Holds №, the group text, the plain total columns with their sum summaries, and the "1"
    /// grouping columns used in flat mode.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.GridView _masterGridView;
    /// <summary>
    /// Holds the grouping columns without the suffix and the "1" total columns. It is shown only as
    /// the details of master rows.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.GridView _detailGridView;
    private DevExpress.XtraGrid.Columns.GridColumn colOrganization;
    private DevExpress.XtraGrid.Columns.GridColumn colWarehouseDivision;
    private DevExpress.XtraGrid.Columns.GridColumn colContractor;
    private DevExpress.XtraGrid.Columns.GridColumn colTrn;
    private DevExpress.XtraGrid.Columns.GridColumn colMnn;
    private DevExpress.XtraGrid.Columns.GridColumn colDrug;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentDate;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentText;
    private DevExpress.XtraGrid.Columns.GridColumn colSourceOrganization;
    private DevExpress.XtraGrid.Columns.GridColumn colDestinationOrganization;
    private DevExpress.XtraGrid.Columns.GridColumn colPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colDrugSeries;
    private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate;
    private DevExpress.XtraGrid.Columns.GridColumn colProducer;
    private DevExpress.XtraGrid.Columns.GridColumn colStartCount1;
    private DevExpress.XtraGrid.Columns.GridColumn colStartSumPrice1;
    private DevExpress.XtraGrid.Columns.GridColumn colInputCount1;
    private DevExpress.XtraGrid.Columns.GridColumn colInputSumPrice1;
    private DevExpress.XtraGrid.Columns.GridColumn colOutputCount1;
    private DevExpress.XtraGrid.Columns.GridColumn colOutputSumPrice1;
    private DevExpress.XtraGrid.Columns.GridColumn colFinishCount1;
    private DevExpress.XtraGrid.Columns.GridColumn colFinishSumPrice1;
    private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.BindingSource _remainsBindingSource;
    /// <summary>
    /// Placed only by SetMasterDetailVisibility, and its caption follows the visual grouping.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn colGroupText;
    private DevExpress.XtraGrid.Columns.GridColumn colStartCount;
    private DevExpress.XtraGrid.Columns.GridColumn colStartSumPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colInputCount;
    private DevExpress.XtraGrid.Columns.GridColumn colInputSumPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colOutputCount;
    private DevExpress.XtraGrid.Columns.GridColumn colOutputSumPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colFinishCount;
    private DevExpress.XtraGrid.Columns.GridColumn colFinishSumPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colOrganization1;
    private DevExpress.XtraGrid.Columns.GridColumn colWarehouseDivision1;
    private DevExpress.XtraGrid.Columns.GridColumn colContractor1;
    private DevExpress.XtraGrid.Columns.GridColumn colTrn1;
    private DevExpress.XtraGrid.Columns.GridColumn colMnn1;
    private DevExpress.XtraGrid.Columns.GridColumn colDrug1;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentDate1;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentText1;
    private DevExpress.XtraGrid.Columns.GridColumn colSourceOrganization1;
    private DevExpress.XtraGrid.Columns.GridColumn colDestinationOrganization1;
    private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
    private DevExpress.XtraGrid.Columns.GridColumn colDrugSeries1;
    private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate1;
    private DevExpress.XtraGrid.Columns.GridColumn colProducer1;
    private DevExpress.XtraEditors.SimpleButton _collapseButton;
    private DevExpress.XtraEditors.SimpleButton _expandButton;
    /// <summary>
    /// Unbound row number, the only column that both layout methods place at visible index 0.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn colNum;
    /// <summary>
    /// Memo editor on the text columns. With RowAutoHeight on in both views, long values wrap and
    /// rows grow to fit them.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn colInputDocNum1;
    private DevExpress.XtraGrid.Columns.GridColumn colInputDocNum;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentType1;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentType;
    private DevExpress.XtraGrid.Columns.GridColumn colDrugCode1;
    private DevExpress.XtraGrid.Columns.GridColumn colDrugCode;
    private DevExpress.XtraGrid.Columns.GridColumn colPurchase1;
    private DevExpress.XtraGrid.Columns.GridColumn colPurchase;
    private DevExpress.XtraGrid.Columns.GridColumn colPurchasePeriod;
    private DevExpress.XtraGrid.Columns.GridColumn colPurchasePeriod1;
    /// <summary>
    /// Lookup list for purchase periods. The designer sets only its item type, and the constructor
    /// assigns the real list.
    /// </summary>
    private System.Windows.Forms.BindingSource _purchasePeriodBindingSource;
    /// <summary>
    /// Attached only to colPurchasePeriod1, so the Id-to-Value lookup appears in the flat layout.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn colHCU;
    private DevExpress.XtraGrid.Columns.GridColumn colHCU1;

    #endregion
  }
}
