/*
 * Lays out the warehouse stock journal as a passive view: a presenter reads the exposed binding
 * sources and the grid, and it listens for the events this control raises. A search started in the
 * embedded search panel comes back out of this control as SearchBegin. Each action button raises
 * its own stock-operation event. Edits to the quantity column are written straight into the
 * WarehouseDrugs row objects. ShowProgress covers the whole control with an overlay while work
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Warehouse stock journal: the search panel, the stock grid with the quantities to move, and
    /// the move, return and write-off actions.
    /// </summary>
    public partial class DrugItemJournalPanel : UserControl, IDrugItemJournalView
    {
        /// <summary>
        /// Created together with the control and added to its Controls in the constructor.
        /// </summary>
        private ProgressPanel _progressPanel = new ProgressPanel();

        public DrugItemJournalPanel()
        {
            InitializeComponent();
            // The budget lookup takes its list from ConstDirectory.Inst.FinSource, so that list
            // must already be loaded when the panel is constructed.
            _budgetRepositoryItem.DataSource = ConstDirectory.Inst.FinSource;
            // It is added after InitializeComponent, which puts it behind the designer controls in
            // z-order until BringToFront is called.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
        }

        #region IView Members

        public event EventHandler Closing;

        public event EventHandler Shown;

        /// <summary>
        /// Returns the same instance as WarehouseDrugsBindingSource.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _warehouseDrugsBindingSource; }
        }

        /// <summary>
        /// Write-only. BringToFront runs on every set because the overlay was added behind the
        /// grid; without it, showing the overlay would leave it hidden under the grid.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        #endregion

        public event EventHandler Saving;
        public event EventHandler Print;
        public event SearchEventHandler SearchBegin;
        public event EventHandler Deduct;
        public event EventHandler ReplaceWarehouseDivision;
        public event EventHandler ReplaceToPharmacy;
        public event EventHandler ReturnToVendor;
        public event EventHandler ReplaceToHCU;

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _searchPanel.WarehouseDivisionBindingSource; }
        }

        public BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public BindingSource PositionStateBindingSource
        {
            get { return _positionStateBindingSource; }
        }

        public BindingSource DrugItemStateBindingSource
        {
            get { return _drugItemStateBindingSource; }
        }

        /// <summary>
        /// Replaces the drugs list wholesale on each set; it cannot be read back.
        /// </summary>
        public List<DrugView> AllDrugs
        {
            set { _drugsBindingSource.DataSource = value; }
        }

        public GridControl GridControl
        {
            get { return _gridControl; }
        }

        public IEntitySearch SearchPanel
        {
            get { return _searchPanel; }
        }

        public void Search()
        {
            _searchPanel.Search();
        }

        /// <summary>
        /// Clears only the grid's column filters; the rows in the binding source are left as they
        /// are.
        /// </summary>
        public void ClearFilter()
        {
            foreach (GridColumn column in _gridView.Columns)
                column.ClearFilter();
        }

        /// <summary>
        /// Passing true disables the whole buttons panel, so Print is blocked as well.
        /// </summary>
        public void ReadOnly(bool p)
        {
            _gridView.OptionsBehavior.Editable = !p;
            _buttonsPanel.Enabled = !p;
        }

        /// <summary>
        /// Leaves only the print action for journals that offer no stock operations.
        /// </summary>
        protected void ShowPrintOnly()
        {
            // Buttons are compared by reference. Any control in the buttons panel other than the
            // print button is hidden, including non-button controls.
            foreach (Control button in _buttonsPanel.Controls)
                button.Visible = button == _printButton;
        }

        /// <summary>
        /// Passes on the same args object the search panel built; nothing happens when nobody has
        /// subscribed.
        /// </summary>
        private void _searchPanel_SearchBegin(SearchEventArgs args)
        {
            if (SearchBegin != null)
                SearchBegin(args);
        }

        /// <summary>
        /// Raises the event of the clicked action button.
        /// </summary>
        private void ActionButton_Click(object sender, EventArgs e)
        {
            // A single click handler serves all six buttons, and the sender decides which event is
            // raised; a sender that matches none of them raises nothing.
            EventHandler handler = null;
            if (sender == _deductButton) handler = Deduct;
            else if (sender == _replaceDivisionButton) handler = ReplaceWarehouseDivision;
            else if (sender == _replaceToPharmacyButton) handler = ReplaceToPharmacy;
            else if (sender == _returnToVendorButton) handler = ReturnToVendor;
            else if (sender == _replaceToHcuButton) handler = ReplaceToHCU;
            else if (sender == _printButton) handler = Print;
            // The event is read into a local first, so the null check and the call see the same
            // delegate.
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// The quantity to move is an unbound column over WarehouseDrugs.CountToReplace.
        /// </summary>
        private void _gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Rows that are not WarehouseDrugs are skipped, so the cell stays empty and edits to
            // it are dropped.
            WarehouseDrugs drug = e.Row as WarehouseDrugs;
            if (drug == null)
                return;
            // Reading returns CountToReplace. When writing, null or DBNull clears it to null, and
            // anything else goes through Convert.ToDecimal; an editor value of 3 is stored as 3m.
            if (e.IsGetData)
                e.Value = drug.CountToReplace;
            else
                drug.CountToReplace = e.Value == null || e.Value == DBNull.Value ? (decimal?)null : Convert.ToDecimal(e.Value);
        }
    }
}
