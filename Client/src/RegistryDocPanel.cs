/*
 * Panel for a document registry. The refresh and print buttons only raise events, and the binding
 * sources are exposed so a listener can fill the lookups and the grid. Filters turns the period,
 * organization, budget, divisions and direction into a report filter dictionary. The division
 * check list is rebuilt from its binding source on every list change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Registry of incoming or outgoing documents of an organization for a period.
    /// </summary>
    public partial class RegistryDocPanel : UserControl, IRegistryDocView
    {
        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();

        public RegistryDocPanel()
        {
            InitializeComponent();
            // Added after InitializeComponent and docked to fill, so when it is visible and
            // brought to front it covers every input.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
        }

        public event EventHandler Closing;

        public event EventHandler Shown;

        /// <summary>
        /// Returns the same source as RemainsBindingSource, the one behind the grid.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _remainsBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        public event EventHandler PrintReport;

        public event EventHandler RefreshReport;

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource RemainsBindingSource
        {
            get { return _remainsBindingSource; }
        }

        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public bool IsInput
        {
            // The first radio item is the incoming direction; any other index counts as outgoing.
            get { return _directionRadioGroup.SelectedIndex == 0; }
        }

        /// <summary>
        /// 0 period, 1 organization, 2 direction, 3 grid, 4 divisions, 5 budget.
        /// </summary>
        public List<Control> GetControls()
        {
            // The order matches the index map above, so reordering changes what each index means.
            return new List<Control> { _periodIntervalDateTime, _organizationLookUpEdit, _directionRadioGroup, _gridControl, _divisionsCheckedComboBoxEdit, _budgetLookUpEdit };
        }

        /// <summary>
        /// The period (today when a date is empty), organization, budget, the checked
        /// divisions (all when none is checked) and the document types of the direction.
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                Dictionary<CustomReportFilters, object> filters = new Dictionary<CustomReportFilters, object>();
                // Empty bounds fall back to today. For example, a start on the 1st with an empty
                // end date gives the 1st through today.
                filters.Add(CustomReportFilters.StartDate, _periodIntervalDateTime.Date ?? DateTime.Today);
                filters.Add(CustomReportFilters.EndDate, _periodIntervalDateTime.EndDate ?? DateTime.Today);
                // The organization is always sent as a one-item list, even when nothing is chosen
                // and EditValue is null.
                filters.Add(CustomReportFilters.OrganizationList, new List<object> { _organizationLookUpEdit.EditValue });
                // Budget is added only when one is chosen.
                if (_budgetLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.Budget, Convert.ToByte(_budgetLookUpEdit.EditValue));
                List<object> divisions = new List<object>();
                // Check item i is paired with binding source entry i, which holds because
                // ListChanged rebuilds the items in list order. For example, checking the second
                // item adds the Id of the second division.
                for (int i = 0; i < _divisionsCheckedComboBoxEdit.Properties.Items.Count; i++)
                    if (_divisionsCheckedComboBoxEdit.Properties.Items[i].CheckState == CheckState.Checked)
                        divisions.Add(((WarehouseDivision)_warehouseDivisionBindingSource[i]).Id);
                // When no division is checked the filter is left out rather than sent empty.
                if (divisions.Count > 0)
                    filters.Add(CustomReportFilters.WarehouseDivisionList, divisions);
                // Incoming: what came from outside under an invoice; outgoing: what left the warehouse, not a move between its divisions.
                filters.Add(CustomReportFilters.DocumentTypeList, IsInput ? new List<object> { DocumentType.InvoiceCW, DocumentType.InputOldDrug }
                    : new List<object> { DocumentType.InvoiceWP, DocumentType.InvoiceWC, DocumentType.WriteOff, DocumentType.InvoiceWHCU });
                return filters;
            }
        }

        private void _warehouseDivisionBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Clearing first avoids duplicate items, and every check is reset to unchecked on each
            // change.
            _divisionsCheckedComboBoxEdit.Properties.Items.Clear();
            foreach (WarehouseDivision division in _warehouseDivisionBindingSource.List)
                _divisionsCheckedComboBoxEdit.Properties.Items.Add(division.Name, CheckState.Unchecked, true);
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // The event is null when nobody listens, and the click then does nothing.
            if (RefreshReport != null)
                RefreshReport(this, EventArgs.Empty);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (PrintReport != null)
                PrintReport(this, EventArgs.Empty);
        }
    }
}
