/*
 * Invoice view that raises save, value-change, print and delete events, and supplies seven binding
 * sources, including purchase types. It can be closed.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IInvoiceWHCUView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler DeleteDocument;
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource PurchaseTypeBindingSource { get; }
        void Close();
        /// <summary>
        /// Returns the grid position for the given WarehouseDrugs row so the presenter can locate
        /// it.
        /// </summary>
        int GetRowPosition(WarehouseDrugs drug);
    }
}
