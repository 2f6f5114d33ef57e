/*
 * Invoice view with acceptance. It raises save, value-change, print, accept and delete events, and
 * supplies eight binding sources for divisions, drugs, producers, stock, organizations, budgets
 * and employees.
 */
using System;
using System.Windows.Forms;
using Controls;

namespace Client
{
    interface IInvoicePWView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler Accept;
        event EventHandler DeleteDocument;
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource ReleaseEmployeeBindingSource { get; }
        BindingSource AcceptedEmployeeBindingSource { get; }
        /// <summary>
        /// Write-only flags that tell the view whether the invoice is accepted and whether it may
        /// be.
        /// </summary>
        bool Accepted { set; }
        bool CanAccept { set; }
        void Close();
    }
}
