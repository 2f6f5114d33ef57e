/*
 * Invoice view with an acceptance step. It raises save, drug-change, print, accept, delete and
 * destination-pharmacy events, and supplies nine binding sources, including release and acceptance
 * employees and source and destination units.
 */
using System;
using System.Windows.Forms;
using Controls;

namespace Client
{
    interface IInvoicePPView : IView
    {
        event EventHandler Saving;
        bool Enabled { get; set; }
        event EventHandler DrugChanged;
        event EventHandler Print;
        event EventHandler Accept;
        event EventHandler DeleteDocument;
        event EventHandler DestPharmacyChanged;
        BindingSource DrugsBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource ReleaseEmployeeBindingSource { get; }
        BindingSource AcceptedEmployeeBindingSource { get; }
        BindingSource SourceHcuBindingSource { get; }
        BindingSource DestHcuBindingSource { get; }
        bool ReadOnly { set; }
        /// <summary>
        /// These write-only switches let the presenter decide which fields stay editable and
        /// whether acceptance is offered.
        /// </summary>
        bool CanEditAcceptDate { set; }
        bool CanEditDestinationLPU { set; }
        bool CanAccept { set; }
        /// <summary>
        /// Write-only selections for the source and destination units, where null is allowed.
        /// </summary>
        Guid? SourceHCUEditValue { set; }
        Guid? DestHCUEditValue { set; }
        void Close();
    }
}
