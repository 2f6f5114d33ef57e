/*
 * Hosts the receipt report controls for a presenter that talks to it only through the exposed
 * binding sources, events and control list. Button clicks are forwarded as RefreshReport and
 * PrintReport. A progress overlay covers the panel while work runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// List of the pharmacy's receipts for a period and budget.
    /// </summary>
    public partial class ArrivalListPanel : UserControl, IArrivalListView
    {
        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();

        public ArrivalListPanel()
        {
            InitializeComponent();
            // The overlay is added after the designer controls and fills the whole panel.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
        }

        public event EventHandler Closing;

        public event EventHandler Shown;

        public BindingSource BindingData
        {
            // BindingData and InputOutputViewBindingSource return the same grid binding source.
            get { return _inputOutputViewBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // It is brought to the front on every set, so it stays above the designer
                // controls.
                _progressPanel.BringToFront();
            }
        }

        public event EventHandler PrintReport;

        public event EventHandler RefreshReport;

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource InputOutputViewBindingSource
        {
            get { return _inputOutputViewBindingSource; }
        }

        /// <summary>
        /// 0 period, 1 organization, 2 refresh, 3 grid, 4 print, 5 budget.
        /// </summary>
        public List<Control> GetControls()
        {
            // A new list is built on each call; inserting a control in the middle shifts every
            // index after it.
            return new List<Control> { _periodIntervalDateTime, _organizationTextEdit, _refreshButton, _gridControl, _printButton, _budgetLookUpEdit };
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // The event fires only when someone has subscribed, with the panel as sender.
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
