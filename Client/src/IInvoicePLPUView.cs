/*
 * Pharmacy-to-unit invoice view. It raises save, drug-change and print events, supplies five
 * binding sources, and offers enable, read-only and close controls.
 */
using System;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IInvoicePLPUView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler DrugChanged;
        event EventHandler Print;
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource HcuBindingSource { get; }
        /// <summary>
        /// Write-only, so the presenter can lock the form but cannot query the lock state.
        /// </summary>
        bool ReadOnly { set; }
        void Close();
    }
}
