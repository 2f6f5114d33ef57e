/*
 * Pharmacy write-off view contract. It raises save, value-change, print and delete-document events
 * and exposes binding sources for its lookups and deduction data.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    internal interface IWriteOffInPharmacyView : IView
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
        /// Write-only: a consumer can tell the view whether the count column is editable but cannot
        /// read that state back.
        /// </summary>
        bool CanEditCountColumn { set; }
        void Deduction(bool p);
        void Close();
    }
}
