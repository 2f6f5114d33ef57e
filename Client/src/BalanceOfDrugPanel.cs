/*
 * Shows a stock-balance report: a parameters panel on top of a grid of pharmacy remains, with
 * buttons to refresh and print. The constructor gives the parameters panel the same BindingSource
 * objects that the public properties return, so a listener that fills those lists also fills the
 * parameter lookups. Button clicks do no work here; they only raise RefreshReport, PrintReport or
 * PrintPrice for a listener to handle. ShowProgress shows or hides a progress overlay that covers
 * the whole control.
 */
using System;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraGrid;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Stock balance on a date: the common report parameters, the balance grid and its prints.
    /// </summary>
    public partial class BalanceOfDrugPanel : UserControl, IBalanceOfDrugView
    {
        /// <summary>
        /// Created with the control and docked over all of it in the constructor; it stays hidden
        /// or shown only through ShowProgress.
        /// </summary>
        private ProgressPanel _progressPanel = new ProgressPanel();

        public BalanceOfDrugPanel()
        {
            InitializeComponent();
            // These must be the same instances the properties below return; a separate source
            // would leave the parameter lookups empty when a listener fills the exposed list.
            _parametersPanel.WarehouseDivisionBindingSource = _warehouseDivisionBindingSource;
            _parametersPanel.OrganizationBindingSource = _organizationsBindingSource;
            _parametersPanel.BudgetBindingSource = _budgetBindingSource;
            _parametersPanel.DrugBindingSource = _drugBindingSource;
            _parametersPanel.ProducerBindingSource = _organizationDrugProducerBindingSource;
            _parametersPanel.PurchasePeriodBindingSource = _purchasePeriodBindingSource;
            // Sets OneDate on the parameters panel, because the balance is taken on one date.
            _parametersPanel.OneDate = true;
            // Access is applied once, from the user's actions at construction time, so later
            // changes to the user's rights are not picked up.
            _parametersPanel.SetAccess(User.Instance.Actions);
            // Added after InitializeComponent, so the overlay docks over the designer's controls.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
        }

        public event EventHandler Closing;

        public event EventHandler Shown;

        public BindingSource BindingData
        {
            // Returns the same source as PharmacyRemainsBindingSource, so both names refer to one
            // list of grid rows.
            get { return _pharmacyRemainsBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                // There is no getter; each set also brings the overlay to the front so it covers
                // the grid and parameters when shown.
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        public event EventHandler PrintPrice;

        public event EventHandler PrintReport;

        public event EventHandler RefreshReport;

        public BindingSource PharmacyRemainsBindingSource
        {
            get { return _pharmacyRemainsBindingSource; }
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

        public BindingSource OrganizationDrugProducerBindingSource
        {
            get { return _organizationDrugProducerBindingSource; }
        }

        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationsBindingSource; }
        }

        public BindingSource PurchasePeriodBindingSource
        {
            get { return _purchasePeriodBindingSource; }
        }

        public ReportParameters ReportParameters
        {
            // Read from the parameters panel at each call, so it reflects the user's current
            // selections.
            get { return _parametersPanel.ReportParameters; }
        }

        public GridControl ReportGrid
        {
            get { return _gridControl; }
        }

        public Guid DefaultOrganizationId
        {
            // Only stored on the parameters panel; nothing here reads it back.
            set { _parametersPanel.DefaultOrganizationId = value; }
        }

        public byte DefaultBudget
        {
            set { _parametersPanel.DefaultBudget = value; }
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // Nothing happens on click when no handler is attached.
            if (RefreshReport != null)
                RefreshReport(this, EventArgs.Empty);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (PrintReport != null)
                PrintReport(this, EventArgs.Empty);
        }

        private void _printPriceButton_Click(object sender, EventArgs e)
        {
            if (PrintPrice != null)
                PrintPrice(this, EventArgs.Empty);
        }
    }
}
