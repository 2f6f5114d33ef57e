/*
 * Acts as a view with no logic of its own: it hands its binding sources to a presenter to fill and
 * turns clicks and edits into events. Once a document is placed in the main source, the grid is
 * switched to that document's position list. Requesting remains builds a filter from the budget
 * and the checked divisions and passes it as the event's sender, and saving first commits pending
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Inventory document: header, the counted lines and the actions on them.
    /// </summary>
    public partial class InventoryPanel : UserControl, IInventoryView
    {
        /// <summary>
        /// Added after the designer controls, so it sits beneath them until ShowProgress brings it
        /// to the front.
        /// </summary>
        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();

        public InventoryPanel()
        {
            InitializeComponent();
            // The positions follow the document's list (Mono loses the document's row under a source that follows it by DataMember).
            _bindingData.ListChanged += delegate
            {
                InventoryDocument document = _bindingData.DataSource as InventoryDocument;
                // The DataSource is the type placeholder until a document is assigned, so the cast
                // gives null and nothing happens; the reference check skips reassigning the same
                // list, which would reset the grid.
                if (document != null && _inventoryPositionBindingSource.DataSource != document.InventoryPositions)
                    _inventoryPositionBindingSource.DataSource = document.InventoryPositions;
            };
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
        }

        #region IView Members

        public event EventHandler Closing;

        public event EventHandler Shown;

        public BindingSource BindingData
        {
            get { return _bindingData; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // BringToFront is needed because the panel was added last and would otherwise be
                // covered by the editors and grid.
                _progressPanel.BringToFront();
            }
        }

        #endregion

        public event EventHandler Saving;
        public event EventHandler ValueChanged;
        public event Action<bool> Print;
        public event EventHandler RequestRemains;
        public event EventHandler TransactDeficit;
        public event EventHandler TransactSurplus;
        public event EventHandler CopyCount;

        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionsBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource InventoryPositionBindingSource
        {
            get { return _inventoryPositionBindingSource; }
        }

        public BindingSource InvoicePositionsBindingSource
        {
            get { return _invoicePositionsBindingSource; }
        }

        /// <summary>
        /// The presenter reads these by index: 0 number, 1 organization, 2 date, 3 budget,
        /// 4 divisions, 5 save, 6 request remains, 7 transact deficit, 8 transact surplus.
        /// </summary>
        public List<Control> GetControls()
        {
            return new List<Control> { _docNumberTextEdit, _organizationTextEdit, _docDateEdit, _budgetLookUpEdit, _divisionsCheckedComboBoxEdit,
                _saveButton, _requestRemainsButton, _transactDeficitButton, _transactSurplusButton };
        }

        /// <summary>
        /// Rebuilds every item as unchecked on each list change, so earlier checks are lost; item i
        /// always matches _warehouseDivisionsBindingSource[i], which the remains request relies on.
        /// </summary>
        private void _warehouseDivisionsBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            _divisionsCheckedComboBoxEdit.Properties.Items.Clear();
            foreach (WarehouseDivision division in _warehouseDivisionsBindingSource.List)
                _divisionsCheckedComboBoxEdit.Properties.Items.Add(division.Name, CheckState.Unchecked, true);
        }

        /// <summary>
        /// Stock is requested for the chosen budget and the checked divisions (all when none is
        /// checked); the condition travels as the sender.
        /// </summary>
        private void _requestRemainsButton_Click(object sender, EventArgs e)
        {
            // Nothing is built when no handler listens.
            if (RequestRemains == null)
                return;
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            // No budget chosen means no budget condition, so stock for every budget is asked for.
            if (_budgetLookUpEdit.EditValue != null)
                condition.Conditions.Add(new Condition("_budget", Comparison.Equal, _budgetLookUpEdit.EditValue));
            List<int> divisionIds = new List<int>();
            // Example: items 0 and 2 checked, with division Ids 5 and 9, give the condition
            // _warehouseDivision_ID In [5, 9].
            for (int i = 0; i < _divisionsCheckedComboBoxEdit.Properties.Items.Count; i++)
                if (_divisionsCheckedComboBoxEdit.Properties.Items[i].CheckState == CheckState.Checked)
                    divisionIds.Add(((WarehouseDivision)_warehouseDivisionsBindingSource[i]).Id.Value);
            if (divisionIds.Count > 0)
                condition.Conditions.Add(new Condition("_warehouseDivision_ID", Comparison.In, divisionIds));
            // Handlers receive the condition as the sender, not this panel.
            RequestRemains(condition, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Commits edits still pending in bound editors to the document, so Saving handlers see
            // the current values.
            _bindingData.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by both print buttons; the argument is true only for the button that prints
        /// counts.
        /// </summary>
        private void _printButton_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(sender == _printCountsButton);
        }

        private void _copyCountButton_Click(object sender, EventArgs e)
        {
            if (CopyCount != null)
                CopyCount(this, EventArgs.Empty);
        }

        private void _transactDeficitButton_Click(object sender, EventArgs e)
        {
            if (TransactDeficit != null)
                TransactDeficit(this, EventArgs.Empty);
        }

        private void _transactSurplusButton_Click(object sender, EventArgs e)
        {
            if (TransactSurplus != null)
                TransactSurplus(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by the number, date and budget editors and the grid's cell changes; the original
        /// sender and arguments are dropped and this panel is sent instead.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
