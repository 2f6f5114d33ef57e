/*
 * Deduction invoice view. It raises save, value-change, print and delete events, and supplies six
 * binding sources for divisions, drugs, producers, reasons, stock and budgets.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    interface IDeductionInvoiceView : IView
    {
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler DeleteDocument;
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource DeductionReasonsBindingSource { get; }
        BindingSource DeductionWarehouseDrugsBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        /// <summary>
        /// Write-only switch that lets the presenter allow or block edits in the count column.
        /// </summary>
        bool CanEditCountColumn { set; }
        void Deduction(bool p);
        void Close();
    }
}
