 /*
  * Surplus invoice view. It raises save, value-change, print and add-certificate events, supplies
  * six binding sources and a certificate journal, and exposes print and division enable flags.
  */
 using System;
using System.Windows.Forms;
using Controls;

namespace Client
{
    interface IInvoiceSurplusView : IView
    {
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler AddCertificate;
        bool CanCertificate { set; }
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource DocumentDrugItemBindingSource { get; }
        BindingSource CertificatesBindingSource { get; }
        BindingSource DrugStateBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        Journal CertificateJournal { get; }
        bool EnablePrintButton { get; set; }
        /// <summary>
        /// Write-only, so the presenter can enable or disable the division choice but cannot read
        /// that state.
        /// </summary>
        bool EnableWarehoudeDivision { set; }
    }
}
