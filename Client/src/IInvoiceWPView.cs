/*
 * Warehouse-to-pharmacy invoice view. It raises save, value-change, print, accept, delete and
 * new-pharmacy events, and supplies eight binding sources, including a destination LPU source. It
 * takes read-only and accept permissions.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IInvoiceWPView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler Accept;
        event EventHandler DeleteDocument;
        /// <summary>
        /// Carries a Guid to its handler instead of sender and EventArgs.
        /// </summary>
        event Action<Guid> NewPharmacy;
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource ToLpuBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource PurchaseTypeBindingSource { get; }
        bool ReadOnly { set; }
        bool CanEditAcceptDate { set; }
        bool CanAccept { set; }
        void Close();
        /// <summary>
        /// Returns the grid position of a given stock row.
        /// </summary>
        int GetRowPosition(WarehouseDrugs drug);
    }
}
