/*
 * Opens an editing tab for a PW invoice document, pairing an InvoicePWPresenter with an
 * InvoicePWPanel. Every constructor follows the same order: create the presenter, subscribe to its
 * SaveComplete, set the entity (and, in one case, the input drugs), then attach the view. The
 * constructors differ only in the entity they supply: a new document, a new document with
 * preselected drugs, a stored document, or a view row of one. The presenter's save notice is
 * passed on to outside listeners as SaveCompleted.
 */
using System;
using System.Collections.Generic;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    [AllowMultiItems(false)]
    internal class InvoicePWWorkItem : WorkItem
    {
        public InvoicePWWorkItem()
            : base()
        {
            Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)Presenter).SaveComplete +=new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = new InvoiceDocumentPW(Proxy.Instance);
            IView view = new InvoicePWPanel();            
            Presenter.View = view;
        }

        public event EventHandler SaveCompleted;

        /// <summary>
        /// Re-raises the presenter's event with this work item as sender and null arguments; if
        /// nothing has subscribed, nothing happens.
        /// </summary>
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
                SaveCompleted(this, null);
        }

        public InvoicePWWorkItem(List<WarehouseDrugs> drugs) : base()
        {
            Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoicePWPresenter)Presenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentPW(Proxy.Instance);
            IView view = new InvoicePWPanel();
            Presenter.View = view;
        }

        public InvoicePWWorkItem(InvoiceDocumentPW invoiceDocument)
            : base()
        {
            Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocument;
            IView view = new InvoicePWPanel();
            Presenter.View = view;
        }

        public InvoicePWWorkItem(InvoiceDocumentPWView invoiceDocumentView)
            : base()
        {
            Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoicePWPanel();
            Presenter.View = view;
        }

    }
}
