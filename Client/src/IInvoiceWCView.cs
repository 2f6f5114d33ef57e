/*
 * Invoice view that raises save, value-change and print events and supplies six binding sources
 * for divisions, drugs, producers, stock, organizations and budgets.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    interface IInvoiceWCView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler ValueChanged;
        event EventHandler Print;
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        /// <summary>
        /// The presenter calls this with a bool to update the view's completion state.
        /// </summary>
        void WCComplete(bool p);
    }
}
