/*
 * Builds the tab for a PP invoice document. Each constructor creates an InvoicePPPresenter, hooks
 * its SaveComplete, gives it a document entity and then attaches a new InvoicePPPanel as the view.
 * The entity is a new InvoiceDocumentPP, an existing document or its view row, or a new document
 * carrying input drugs and a source id. Subscribers to SaveCompleted hear about each save with
 * this work item as sender.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

#endregion Using

namespace Client
{
    [AllowMultiItems(false)]
    internal class InvoicePPWorkItem : WorkItem
    {
        /// <summary>
        /// Backing delegate for SaveCompleted; it is null until someone subscribes, which is why
        /// the forwarding handler checks it.
        /// </summary>
        private event EventHandler _saveCompleted;

        public InvoicePPWorkItem()
        {
            Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = new InvoiceDocumentPP(Proxy.Instance);
            IView view = new InvoicePPPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// событие сохранения документа на сервере
        /// </summary>
        public event EventHandler SaveCompleted
        {
            add { _saveCompleted += value; }
            remove { _saveCompleted -= value; }
        }

        /// <summary>
        /// Relays the presenter's SaveComplete outward with this work item as sender, in place of
        /// the presenter, and null event data.
        /// </summary>
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (_saveCompleted != null)
                _saveCompleted(this, null);
        }

        public InvoicePPWorkItem(List<WarehouseDrugs> drugs, Guid? fromLpuId)
        {
            Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            ((InvoicePPPresenter)Presenter).InputDrugs = drugs;
            // InputDrugs is set before the entity, and SourceHcuId before the view, so both are in
            // place when the view is attached.
            Presenter.Entity = new InvoiceDocumentPP(Proxy.Instance);
            ((InvoiceDocumentPP)Presenter.Entity).SourceHcuId = fromLpuId;
            IView view = new InvoicePPPanel();
            Presenter.View = view;
        }

        public InvoicePPWorkItem(InvoiceDocumentPP invoiceDocument)
        {
            Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocument;
            IView view = new InvoicePPPanel();
            Presenter.View = view;
        }

        public InvoicePPWorkItem(InvoiceDocumentPPView invoiceDocumentView)
        {
            Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoicePPPanel();
            Presenter.View = view;
        }
    }
}
