/*
 * Opens an InvoiceWWPresenter with an InvoiceWWPanel for a new invoice, a new invoice seeded with
 * warehouse drugs, or an existing InvoiceDocumentWW or InvoiceDocumentWWView. Every constructor
 * subscribes to the presenter's SaveComplete, sets the entity and assigns the view last, and the
 * item re-raises each save as its own SaveCompleted event.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class InvoiceWWWorkItem : WorkItem
    {
        public InvoiceWWWorkItem() : base()
        {
            Presenter = new InvoiceWWPresenter();
            (Presenter as InvoiceWWPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = new InvoiceDocumentWW(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            IView v = new InvoiceWWPanel();
            Presenter.View = v;
        }

        /// <summary>
        /// Backing delegate for SaveCompleted; it is raised with the work item as sender and null
        /// arguments whenever the presenter reports a save.
        /// </summary>
        event EventHandler _saveCompleted;
        public event EventHandler SaveCompleted
        {
            add { _saveCompleted += value; }
            remove { _saveCompleted -= value; }
        }

        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (_saveCompleted != null)
                _saveCompleted(this, null);
        }

        public InvoiceWWWorkItem(List<WarehouseDrugs> drugs) : base()
        {
            Presenter = new InvoiceWWPresenter();
            (Presenter as InvoiceWWPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            (Presenter as InvoiceWWPresenter).InputDrugs = drugs;
            // InputDrugs is set before View is assigned, so the drugs are already on the presenter
            // when the view is attached.
            Presenter.Entity = new InvoiceDocumentWW(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            IView v = new InvoiceWWPanel();
            Presenter.View = v;
        }

        public InvoiceWWWorkItem(InvoiceDocumentWW invoiceDocument) : base()
        {
            Presenter = new InvoiceWWPresenter();
            (Presenter as InvoiceWWPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocument;
            IView v = new InvoiceWWPanel();
            Presenter.View = v;
        }

        public InvoiceWWWorkItem(InvoiceDocumentWWView invoiceDocumentView)
            : base()
        {
            Presenter = new InvoiceWWPresenter();
            (Presenter as InvoiceWWPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocumentView;
            IView v = new InvoiceWWPanel();
            Presenter.View = v;
        }
    }
}
