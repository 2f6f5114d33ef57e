/*
 * Summary order view contract. It raises events for saving, printing, refreshing the purchase link
 * and creating a purchase, the last with a Boolean argument. It exposes the maximum purchase sum
 * and binding sources for its data, and accepts a list of PurchaseView references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Declared without an access modifier, so the interface is internal.
    /// </summary>
    interface ISummaryOrderView : IView
    {
        event EventHandler UpdateSummaryOrderToPurchase;
        event EventHandler Save;
        event EventHandler SavedChange;
        event EventHandler Print;
        event Action<Boolean> CreatePurchase;
        decimal MaxPurchaseSumm { get; }
        BindingSource LpuData { get; }
        BindingSource DrugGroupData { get; }
        BindingSource PharmGroup655Data { get; }
        BindingSource OrderPositionsBindingData { get; }
        BindingSource SummaryOrderToPurchaseBindingSource { get; }
        void CloseView();
        void SetReferencePurchases(List<PurchaseView> list);
    }
}
