/*
 * Purchase editing view contract. It raises events for saving, printing and a change of the
 * selected Budget, which arrives as the event argument. It exposes binding sources for its lookup
 * lists and purchase positions, and can be closed.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IPurchaseView : IView
    {
        event EventHandler Saving;
        event EventHandler Print;
        event Action<Budget> BudgetChanged;

        BindingSource DrugGroupsBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource ContractorsBindingSource { get; }
        BindingSource PurchaseTypeBindingSource { get; }
        BindingSource PurchasePositionViewBindingSource { get; }

        void Close();
    }
}
