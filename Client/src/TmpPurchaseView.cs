using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Small window that records a purchase (year, period, budget, protocol number and sum).
    /// </summary>
    public partial class TmpPurchaseView : UserControl, ITmpPurchaseView
    {
        public TmpPurchaseView()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _purchaseBindingSource; }
        }

        public BindingSource PurchasePeriod
        {
            get { return _purchasePeriodBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public event EventHandler Closing;
        public event EventHandler Shown;
        public event EventHandler Saving;

        public void Close()
        {
            if (Closing != null)
                Closing(this, null);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Pending edits are pushed to the purchase before it is saved.
            _purchaseBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, null);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
