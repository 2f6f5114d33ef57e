/*
 * Shows one drug's product card: the receipts, issues and stock for a chosen period, organization,
 * division and budget. The control takes no data itself. It hands out its binding sources and
 * editor controls, collects the editor values into a filter dictionary when Refresh is pressed,
 * and raises events for a listener to handle. A progress overlay sits on top of the designer
 * controls while loading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Product card: the receipts and issues of one drug for a period, and its stock.
    /// </summary>
    public partial class ProductRegCardPanel : UserControl, IProductRegCardView
    {
        /// <summary>
        /// Created with the control but only added to Controls in the constructor, after
        /// InitializeComponent has built the designer controls.
        /// </summary>
        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();
        private Dictionary<CustomReportFilters, object> _filters = new Dictionary<CustomReportFilters, object>();

        public ProductRegCardPanel()
        {
            InitializeComponent();
            // Added after the designer controls and docked to fill, so that when shown it can
            // cover the whole card.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
        }

        public event EventHandler Closing;

        public event EventHandler Shown;

        public BindingSource BindingData
        {
            // Returns the same source as PharmacyRemainsBindingSource, so the stock grid's data
            // can be reached through either property.
            get { return _pharmacyRemainsBindingSource; }
        }

        public bool ShowProgress
        {
            // Write-only. BringToFront is needed because any control added later would otherwise
            // draw over the overlay.
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        public event EventHandler PrintReport;

        public event EventHandler RefreshReport;

        public BindingSource DrugBindingSource
        {
            get { return _drugBindingSource; }
        }

        public BindingSource InputBindingSource
        {
            get { return _inputBindingSource; }
        }

        public BindingSource OutputBindingSource
        {
            get { return _outputBindingSource; }
        }

        public BindingSource PharmacyRemainsBindingSource
        {
            get { return _pharmacyRemainsBindingSource; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationsBindingSource; }
        }

        /// <summary>
        /// 0 period, 1 organization, 2 division, 3 drug, 4 receipts, 5 issues, 6 budget, 7 stock.
        /// </summary>
        public List<Control> GetControls()
        {
            return new List<Control> { _periodIntervalDateTime, _organizationLookUpEdit, _divisionLookUpEdit, _drugLookUpEdit,
                _inputGridControl, _outputGridControl, _budgetLookUpEdit, _remainsGridControl };
        }

        /// <summary>
        /// The filters of the last refresh; the presenter may change them while loading.
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            // Refresh replaces the dictionary instead of clearing it, so a reference taken before
            // a refresh still holds the previous filters; read this property again after
            // RefreshReport.
            get { return _filters; }
        }

        /// <summary>
        /// Takes the filters from the editors (an empty date means today) and asks for the card.
        /// </summary>
        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // Organization and drug are always added, even when nothing is picked, so those lists
            // may hold a single null. Division and budget are left out when unset. For example, an
            // empty period start with an end of the 10th gives StartDate = today and EndDate = the
            // 10th.
            _filters = new Dictionary<CustomReportFilters, object>();
            _filters.Add(CustomReportFilters.StartDate, _periodIntervalDateTime.Date ?? DateTime.Today);
            _filters.Add(CustomReportFilters.EndDate, _periodIntervalDateTime.EndDate ?? DateTime.Today);
            _filters.Add(CustomReportFilters.OrganizationList, new List<object> { _organizationLookUpEdit.EditValue });
            // A hidden or disabled division editor is ignored even if it still holds an old value.
            if (_divisionLookUpEdit.Visible && _divisionLookUpEdit.Enabled && _divisionLookUpEdit.EditValue != null)
                _filters.Add(CustomReportFilters.WarehouseDivisionList, new List<object> { _divisionLookUpEdit.EditValue });
            // Convert.ToByte throws for values outside 0–255 or for non-numeric text, and the
            // event is then not raised.
            if (_budgetLookUpEdit.EditValue != null)
                _filters.Add(CustomReportFilters.Budget, Convert.ToByte(_budgetLookUpEdit.EditValue));
            _filters.Add(CustomReportFilters.DrugList, new List<object> { _drugLookUpEdit.EditValue });
            // Raised only when something is subscribed; otherwise the click only rebuilds the
            // filters.
            if (RefreshReport != null)
                RefreshReport(this, EventArgs.Empty);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached.
            if (PrintReport != null)
                PrintReport(this, EventArgs.Empty);
        }
    }
}
