/*
 * Stock journal view that leaves the work to whoever subscribes to its events: it builds search
 * conditions from the pharmacy and division filters and raises SearchBegin, and each action button
 * raises its own event. The subscriber fills the exposed binding sources and toggles ShowProgress
 * and ReadOnly. The quantity to move is edited in the grid and written straight back onto the
 * bound WarehouseDrugs row, so the action handlers can read it from the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Pharmacy stock journal: pharmacy and division filters, the stock grid with the quantities to
    /// move, and the write-off and move actions.
    /// </summary>
    public partial class DrugItemJournalInPharmaciesPanel : UserControl, IDrugItemJournalInPharmaciesView
    {
        /// <summary>
        /// Overlay created with the panel, docked over the whole control and kept hidden until
        /// ShowProgress is set.
        /// </summary>
        private ProgressPanel _progressPanel = new ProgressPanel();

        public DrugItemJournalInPharmaciesPanel()
        {
            InitializeComponent();
            // Controls.Add appends at the back of the z-order, behind the designer controls, so
            // ShowProgress has to call BringToFront for the overlay to cover them.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
        }

        #region IView Members

        public event EventHandler Closing;

        public event EventHandler Shown;

        public BindingSource BindingData
        {
            // BindingData and WarehouseDrugsBindingSource return the same binding source, so a
            // caller filling either one fills both.
            get { return _warehouseDrugsBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        #endregion

        public event EventHandler Print;
        public event SearchEventHandler SearchBegin;
        public event EventHandler Deduct;
        public event EventHandler ReplaceWarehouseDivision;
        public event EventHandler ReplaceToPharmacy;
        public event EventHandler ReplaceLPU;

        public BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public BindingSource DrugItemStateBindingSource
        {
            get { return _drugItemStateBindingSource; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public List<DrugView> AllDrugs
        {
            // Write-only: each assignment replaces the whole drug list behind the drug lookup.
            set { _drugsBindingSource.DataSource = value; }
        }

        /// <summary>
        /// 0 the pharmacy filter, 1 the division filter, 2 the stock grid.
        /// </summary>
        public List<Control> GetControls()
        {
            return new List<Control> { _organizationLookUpEdit, _divisionLookUpEdit, _gridControl };
        }

        public void ReadOnly(bool p)
        {
            // True locks grid editing, the action buttons and the search button, but the two
            // filter editors stay usable.
            _gridView.OptionsBehavior.Editable = !p;
            _buttonsPanel.Enabled = !p;
            _searchButton.Enabled = !p;
        }

        /// <summary>
        /// Searches the stock on hand or being moved of the chosen pharmacy (all pharmacies when
        /// none is chosen), narrowed to the chosen division.
        /// </summary>
        public void Search()
        {
            // With no subscriber nothing is built or raised.
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // The organization id and the organization type conditions exclude each other, so a
            // chosen pharmacy is never also filtered by type.
            if (_organizationLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _organizationLookUpEdit.EditValue));
            else
                args.Condition.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
            if (_divisionLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_warehouseDivision_ID", Comparison.Equal, _divisionLookUpEdit.EditValue));
            // States go in as bytes, so the In condition compares against a List<byte>; rows in
            // either Created or Moving state match.
            List<byte> states = new List<byte>();
            states.Add((byte)DrugItemState.Created);
            states.Add((byte)DrugItemState.Moving);
            args.Condition.Conditions.Add(new Condition("_drugItemState", Comparison.In, states));
            SearchBegin(args);
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void _organizationViewBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Runs on every list change while the filter is empty, so a pharmacy user who clears
            // it gets their own organization back on the next reload.
            if (_organizationLookUpEdit.EditValue == null && User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                _organizationLookUpEdit.EditValue = User.Instance.OrganizationId;
        }

        private void ActionButton_Click(object sender, EventArgs e)
        {
            // One handler serves every button and picks the event by sender. A button not listed
            // here, or an event with no subscribers, does nothing.
            EventHandler handler = null;
            if (sender == _deductButton) handler = Deduct;
            else if (sender == _replaceDivisionButton) handler = ReplaceWarehouseDivision;
            else if (sender == _replaceToPharmacyButton) handler = ReplaceToPharmacy;
            else if (sender == _replaceLpuButton) handler = ReplaceLPU;
            else if (sender == _printButton) handler = Print;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// The quantity to move is an unbound column over WarehouseDrugs.CountToReplace.
        /// </summary>
        private void _gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Rows that are not WarehouseDrugs are skipped, leaving the cell empty and dropping
            // edits.
            WarehouseDrugs drug = e.Row as WarehouseDrugs;
            if (drug == null)
                return;
            // On read the cell shows CountToReplace. On write, null or DBNull clears it to null,
            // and any other value goes through Convert.ToDecimal, so an integer 3 is stored as 3m.
            if (e.IsGetData)
                e.Value = drug.CountToReplace;
            else
                drug.CountToReplace = e.Value == null || e.Value == DBNull.Value ? (decimal?)null : Convert.ToDecimal(e.Value);
        }
    }
}
