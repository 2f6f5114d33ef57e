/*
 * Shows a master-detail report grid with a parameters panel above it and a button bar below it.
 * Pressing the form button hides every column of both grid views. It then shows them again in an
 * order taken from the parameters panel's Grouping, VisualGrouping and TotalFields, and raises
 * RefreshMasterDetailGrid so a subscriber can load _prescriptionsBindingSource. The print button
 * only raises PrintReport. Most ICustomReportView members forward to the parameters panel, some
 * return null or default values, and a progress panel can be laid over the whole control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using Controls;

namespace Client
{
    public partial class CustomPrescriptionsReportPanel : UserControl, ICustomReportView, IView
    {
        /// <summary>
        /// Set only through ParametersPanel. Every forwarding property and both visibility methods
        /// read it, so it must hold a panel before they are used.
        /// </summary>
        private IParametersPanel _parametersPanel;
        /// <summary>
        /// Created with the control and added to Controls in the constructor. It is not placed in
        /// the table layout, so it can overlay everything.
        /// </summary>
        private ProgressPanel _progressPanel = new ProgressPanel();

        /// <summary>
        /// Write-only. The old panel is taken out of the table layout and the new one goes into
        /// column 0, row 0, the auto-sized top row above the grid. Both casts require the value to
        /// be a Control, or an InvalidCastException is thrown.
        /// </summary>
        public IParametersPanel ParametersPanel
        {
            set
            {
                _tableLayoutPanel.Controls.Remove((Control)_parametersPanel);
                _parametersPanel = value;
                _tableLayoutPanel.Controls.Add((Control)_parametersPanel, 0, 0);
                ((Control)_parametersPanel).Dock = DockStyle.Fill;
            }
        }

        // конструктор
        public CustomPrescriptionsReportPanel(IParametersPanel parametersPanel)
        {
            // Must run before the ParametersPanel setter, because that setter uses
            // _tableLayoutPanel, which is null until InitializeComponent creates it.
            InitializeComponent();

            ParametersPanel = parametersPanel;

            // добавление элемента информации о ходе выполнения
            Controls.Add(_progressPanel);
            // Docked to fill the whole control so that, when visible and brought to front, it
            // covers both the parameters and the grid.
            _progressPanel.Dock = DockStyle.Fill;
        }

        #region ICustomReportView Members

        /// <summary>
        /// Declared for the interface; nothing in this class raises Closing or Shown.
        /// </summary>
        public event EventHandler Closing;

        /// <summary>
        /// Always null here; the grid's data is reached through RemainsBindingSource instead.
        /// </summary>
        public BindingSource BindingData
        {
            get { return null; }
        }

        public event EventHandler Shown;

        /// <summary>
        /// Отображение панели с информацией о выполнении запроса
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                // Visibility and z-order change inside one suspended layout, and
                // ResumeLayout(true) then performs the pending layout at once.
                SuspendLayout();

                _progressPanel.Visible = value;
                _progressPanel.BringToFront();

                ResumeLayout(true);
            }
        }

        public Dictionary<string, BindingSource> BindingList
        {
            get
            {
                // Passed straight through from the parameters panel, which owns these binding
                // sources.
                return _parametersPanel.BindingList;
            }
        }

        /// <summary>
        /// Данные для грида
        /// </summary>
        public BindingSource RemainsBindingSource
        {
            get
            {
                // The grid control's data source, typed in the designer as
                // PrescriptionsCustomReport. Its detail level reads the relation named "Child",
                // and it is filled by whoever handles RefreshMasterDetailGrid.
                return _prescriptionsBindingSource;
            }
        }
        public event EventHandler PrintReport;



        /// <summary>
        /// Raises PrintReport with null event args; with no subscribers the click does nothing.
        /// </summary>
        private void _printSimpleButton_Click(object sender, EventArgs e)
        {
            if (PrintReport != null)
                PrintReport(this, null);
        }

        public event EventHandler RefreshMasterDetailGrid;

        /// <summary>
        /// Order matters: all columns are hidden first so none from an earlier grouping choice stay
        /// on screen. The chosen layout then makes only the needed columns visible, and the refresh
        /// event comes last.
        /// </summary>
        private void ApplySimpleButton_Click(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in _masterGridView.Columns)
            {
                col.Visible = false;
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in _detailGridView.Columns)
            {
                col.Visible = false;
            }

            // With a visual grouping, master rows show one group per row with expandable detail
            // rows. Without one, the master view is a flat list whose group panel lets the user
            // group by dragging.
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

            // Raised after the columns are arranged, so data loaded by the subscriber appears in
            // the new layout; with no subscribers the grid keeps its old data.
            if (RefreshMasterDetailGrid != null)
                RefreshMasterDetailGrid(this, null);
        }

        /// <summary>
        /// Master view gets row number, group text and then totals; detail view gets the grouping
        /// columns except the visual one, then totals. Setting VisibleIndex on a DevExpress column
        /// also makes it visible. Example: Grouping [HCU, Drug, Patient], VisualGrouping Drug,
        /// totals [DrugSumPrice, DrugCount] gives master colNum 0, colGroupText 1, colDrugSumPrice
        /// 2, colDrugCount 3, and detail colHCUName1 0, colPatientFio1 1, colDrugSumPrice1 2,
        /// colDrugCount1 3.
        /// </summary>
        private void SetMasterDetailVisibility()
        {
            colNum.VisibleIndex = 0;

            int masterVisibleIndex = 1;
            colGroupText.VisibleIndex = masterVisibleIndex++;
            // Only four visual groupings change the caption. Any other value leaves colGroupText
            // with whatever caption it last had, which starts as the designer's value.
            switch (_parametersPanel.VisualGrouping)
            {
                case CustomReportGrouping.Remains:
                    colGroupText.Caption = "Наименование ЛС";
                    break;
                case CustomReportGrouping.DrugSeries:
                    colGroupText.Caption = "Серия ЛС";
                    break;
                case CustomReportGrouping.Producer:
                    colGroupText.Caption = "Производитель";
                    break;
                case CustomReportGrouping.Prescription:
                    colGroupText.Caption = "Документ";
                    break;
            }

            int detailVisibleIndex = 0;
            // The order of the Grouping list sets the detail column order. The visual grouping is
            // skipped because its value is already shown as the master group text, and groupings
            // with no case here add no column.
            foreach (CustomReportGrouping grouping in _parametersPanel.Grouping)
            {
                if (grouping != _parametersPanel.VisualGrouping)
                    switch (grouping)
                    {
                        case CustomReportGrouping.HCU:
                            colHCUName1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Pharmasy:
                            colPharmasyName1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Doctor:
                            colWriteOutFio1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.EmployeeNo:
                            colEmployeeNo1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Patient:
                            colPatientFio1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Snils:
                            colSnils1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.InsurancePolicy:
                            colInsurancePolicyNumber1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.BenefitCategoryCode:
                            colBenefitCategoryCode1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.BenefitCategory:
                            colBenefitCategory1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.DiseaseCode:
                            colDiseaseCode1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.DiseaseName:
                            colDiseaseName1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.BirthDate:
                            colBirthDate1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Prescription:
                            colPrescriptionNumber1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.WriteOutDate:
                            colWriteOutDate1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.ReleaseDate:
                            colReleaseDate1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.State:
                            colState1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Drug:
                            colDrugName1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Contractor:
                            colContractor1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Producer:
                            colDrugProducer1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.DrugTrn:
                            colTRN1.VisibleIndex = detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.DrugMnn:
                            colMNN1.VisibleIndex = detailVisibleIndex++;
                            break;
                    }
            }

            // Each total takes the next free slot in both views, so totals always follow the group
            // text in the master view and the grouping columns in the detail view, in TotalFields
            // order.
            foreach (CustomReportTotals total in _parametersPanel.TotalFields)
            {
                switch (total)
                {
                    case CustomReportTotals.DrugCount:
                        colDrugCount.VisibleIndex = masterVisibleIndex++;
                        colDrugCount1.VisibleIndex = detailVisibleIndex++;
                        break;
                    case CustomReportTotals.DrugSumPrice:
                        colDrugSumPrice.VisibleIndex = masterVisibleIndex++;
                        colDrugSumPrice1.VisibleIndex = detailVisibleIndex++;
                        break;
                    case CustomReportTotals.PrescriptionsCount:
                        colPrescritionsCount.VisibleIndex = masterVisibleIndex++;
                        colPrescritionsCount1.VisibleIndex = detailVisibleIndex++;
                        break;
                }
            }
        }

        /// <summary>
        /// Flat layout used when VisualGrouping is None: row number, then one master column per
        /// grouping in list order, then the totals. The detail view's columns all stay hidden.
        /// </summary>
        private void SetMasterVisibility()
        {
            colNum.VisibleIndex = 0;

            int masterVisibleIndex = 1;
            foreach (CustomReportGrouping grouping in _parametersPanel.Grouping)
            {
                // Here VisualGrouping is None, so this check skips only a None entry in Grouping,
                // which has no column anyway.
                if (grouping != _parametersPanel.VisualGrouping)
                    switch (grouping)
                    {
                        case CustomReportGrouping.HCU:
                            colHCUName.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Pharmasy:
                            colPharmasyName.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Doctor:
                            colWriteOutFio.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.EmployeeNo:
                            colEmployeeNo.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Patient:
                            colPatientFio.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Snils:
                            colSnils.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.InsurancePolicy:
                            colInsurancePolicyNumber.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.BenefitCategoryCode:
                            colBenefitCategoryCode.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.BenefitCategory:
                            colBenefitCategory.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.DiseaseCode:
                            colDiseaseCode.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.DiseaseName:
                            colDiseaseName.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.BirthDate:
                            colBirthDate.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Prescription:
                            colPrescriptionNumber.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.WriteOutDate:
                            colWriteOutDate.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.ReleaseDate:
                            colReleaseDate.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.State:
                            colState.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Drug:
                            colDrugName.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Contractor:
                            colContractor.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Producer:
                            colDrugProducer.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.DrugTrn:
                            colTRN.VisibleIndex = masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.DrugMnn:
                            colMNN.VisibleIndex = masterVisibleIndex++;
                            break;
                    }
            }

            // Totals come after all grouping columns. Example: Grouping [Pharmasy, State] and
            // totals [PrescriptionsCount] give colPharmasyName 1, colState 2, colPrescritionsCount
            // 3.
            foreach (CustomReportTotals total in _parametersPanel.TotalFields)
            {
                switch (total)
                {
                    case CustomReportTotals.DrugCount:
                        colDrugCount.VisibleIndex = masterVisibleIndex++;
                        break;
                    case CustomReportTotals.DrugSumPrice:
                        colDrugSumPrice.VisibleIndex = masterVisibleIndex++;
                        break;
                    case CustomReportTotals.PrescriptionsCount:
                        colPrescritionsCount.VisibleIndex = masterVisibleIndex++;
                        break;
                }
            }
        }

        public DevExpress.XtraGrid.GridControl ReportGrid
        {
            // Exposes the grid control itself to code holding the view through its interface.
            get { return _gridControl; }
        }

        public Dictionary<CustomReportFilters, object> Filters
        {
            // Passed straight through from the parameters panel, like TotalFields, Grouping and
            // VisualGrouping below, so they always reflect its current state.
            get { return _parametersPanel.Filters; }
        }

        public List<CustomReportTotals> TotalFields
        {
            get { return _parametersPanel.TotalFields; }
        }

        public List<CustomReportGrouping> Grouping
        {
            get { return _parametersPanel.Grouping; }
        }
        public CustomReportGrouping VisualGrouping
        {
            get { return _parametersPanel.VisualGrouping; }
        }

        #endregion

        private void CollapseButton_Click(object sender, EventArgs e)
        {
            // Closes every open detail view of the master rows in one call.
            _masterGridView.CollapseAllDetails();
        }

        private void ExpandButton_Click(object sender, EventArgs e)
        {
            // Starts at the first visible master row and steps through visible rows until
            // GetNextVisibleRow returns Int32.MinValue, the grid's invalid row handle. With no
            // rows, GetVisibleRowHandle(0) already returns it and nothing is expanded.
            var handle = _masterGridView.GetVisibleRowHandle(0);
            while (handle != Int32.MinValue)
            {
                _masterGridView.ExpandMasterRow(handle);
                handle = _masterGridView.GetNextVisibleRow(handle);
            }
        }

        /// <summary>
        /// Supplies the unbound row-number column: data row handle 0 shows 1, handle 4 shows 5.
        /// Group rows have negative handles and get no number, and set requests are ignored.
        /// </summary>
        private void MasterGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == colNum && e.IsGetData && e.RowHandle >= 0)
            {
                e.Value = e.RowHandle + 1;
            }
        }

        #region ICustomReportView Members


        /// <summary>
        /// This view exposes no report period: StartDate is always null and EndDate is always
        /// default(DateTime), that is DateTime.MinValue.
        /// </summary>
        public DateTime? StartDate
        {
            get { return null; }
        }

        public DateTime EndDate
        {
            get { return default(DateTime); }
        }

        #endregion
    }
}
