using System;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Purchase order of a clinic: its positions by drug group and pharmacological group, with
    /// save, accept, cancel and print.
    /// </summary>
    public partial class OrderPanel : UserControl, IOrderView
    {
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public OrderPanel()
        {
            InitializeComponent();
            // The positions are bound to the order's list itself: Mono loses a DataMember of a parent source that gets its entity later.
            _orderBindingSource.DataSourceChanged += delegate
            {
                Order order = _orderBindingSource.DataSource as Order;
                if (order != null)
                    _orderPositionsBindingSource.DataSource = order.OrderPositions;
            };
            _progressPanel.Dock = DockStyle.Fill;
            Controls.Add(_progressPanel);
        }

        public event EventHandler Save;
        public event EventHandler Accept;
        public event EventHandler Cancelled;
        public event EventHandler Print;
        public event EventHandler DrugGroupChange;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public BindingSource BindingData
        {
            get { return _orderBindingSource; }
        }

        public BindingSource OrderPositionsBindingSource
        {
            get { return _orderPositionsBindingSource; }
        }

        public BindingSource PharmGroupBindingSource
        {
            get { return _pharmGroupBindingSource; }
        }

        public BindingSource DrugGroupBindingSource
        {
            get { return _drugGroupBindingSource; }
        }

        /// <summary>
        /// A locked order can be neither edited, saved nor accepted; it can still be cancelled.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                _positionsGridView.OptionsBehavior.Editable = !value;
                _positionsGridView.RefreshData();
                _saveButton.Enabled = !value;
                _acceptButton.Enabled = !value;
                _orderBindingSource.ResetBindings(false);
            }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        /// <summary>
        /// A new drug group is reported with the position as sender, so its remains and price are
        /// refreshed.
        /// </summary>
        private void _positionsGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            object position = _positionsGridView.GetRow(e.RowHandle);
            if (e.Column == _colDrugGroupId && position != null && DrugGroupChange != null)
            {
                DrugGroupChange(position, EventArgs.Empty);
                _orderPositionsBindingSource.ResetCurrentItem();
            }
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            _orderPositionsBindingSource.EndEdit();
            if (Save != null)
                Save(this, null);
        }

        private void _acceptButton_Click(object sender, EventArgs e)
        {
            if (Accept != null)
                Accept(this, null);
        }

        private void _cancelOrderButton_Click(object sender, EventArgs e)
        {
            if (Cancelled != null)
                Cancelled(this, null);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, null);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }
    }
}
