/*
 * Temporary purchase view with period and budget binding sources, a Saving event and Close.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    internal interface ITmpPurchaseView : IView
    {
        BindingSource PurchasePeriod { get; }
        BindingSource BudgetBindingSource { get; }
        event EventHandler Saving;
        void Close();
    }
}
