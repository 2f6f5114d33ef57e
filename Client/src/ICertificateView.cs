/*
 * Certificate editor view. It raises events to save, find an invoice drug item, and add or edit
 * certifying organs and declarants. It also exposes three binding sources and a write-only
 * progress flag.
 */
using System;
using System.Windows.Forms;
using Controls;

namespace Client
{
    interface ICertificateView : IView
    {
        event EventHandler Saving;
		event EventHandler FindInvoiceDrugItem;
		event EventHandler AddNewCertOrgan;
		event EventHandler EditCertOrgan;
		event EventHandler AddNewDeclarant;
		event EventHandler EditDeclarant;
	    bool ShowDrugProgress { set; }
        void CloseView();
		BindingSource DeclaratorBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource InvoiceDrugItemBindingSource { get; }
    }
}
