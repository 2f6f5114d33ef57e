/*
 * Editor view for older drug input documents. It raises save, value-change, print, certificate,
 * budget, delete and add-purchase events. It supplies ten binding sources and a certificate
 * journal, and the presenter can close it.
 */
using System;
using System.Windows.Forms;
using Controls;

namespace Client
{
    interface IInputOldDrugDocumentView : IView
    {
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler AddCertificate;
        event EventHandler ViewCertificate;
        event EventHandler BudgetChanged;
        event EventHandler DeleteDocument;
        event EventHandler AddPurchase;
        /// <summary>
        /// The presenter toggles the print button state through this read-write property.
        /// </summary>
        bool EnablePrintButton { get; set; }
        void CloseView();
        BindingSource ContractorsBindingSource { get; }
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource DocumentDrugItemBindingSource { get; }
        BindingSource CertificatesBindingSource { get; }
        BindingSource DrugStateBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource PurchaseTypeBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource PurchaseViewBindingSource { get; }
        Journal CertificateJournal { get; }
        /// <summary>
        /// The budget may be null, while the purchase edit value can only be written.
        /// </summary>
        byte? Budget { get; }
        int PurchaseEditValue { set; }
    }
}
