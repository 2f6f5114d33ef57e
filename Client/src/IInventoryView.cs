/*
 * Inventory view. It raises save, value-change, print, remains request, deficit and surplus
 * transaction, and copy-count events. It supplies five binding sources, its controls and an
 * enabled flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    interface IInventoryView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler ValueChanged;
        /// <summary>
        /// Unlike the other events, Print passes a bool to its handler.
        /// </summary>
        event Action<bool> Print;
        event EventHandler RequestRemains;
        event EventHandler TransactDeficit;
        event EventHandler TransactSurplus;
        event EventHandler CopyCount;
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource InventoryPositionBindingSource { get; }
        BindingSource InvoicePositionsBindingSource { get; }
        List<Control> GetControls();
    }
}
