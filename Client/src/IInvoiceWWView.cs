/*
 * Warehouse-to-warehouse invoice view. It raises save, value-change and print events and supplies
 * six binding sources, including releasing employees.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IInvoiceWWView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler ValueChanged;
        event EventHandler Print;
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource ReleaseEmployeeBindingSource { get; }
        /// <summary>
        /// Write-only edit permission that the presenter sets.
        /// </summary>
        bool CanEdit { set; }
    }
}
