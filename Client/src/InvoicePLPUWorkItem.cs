/*
 * Opens an InvoiceDocumentPLPU editor, marked AllowMultiItems(false), and re-raises its
 * presenter's SaveComplete as the work item's SaveCompleted. Each of the four constructors
 * subscribes to that event before setting the entity and the view. They differ only in the entity:
 * a new document, a new document seeded with drugs and a source id, an existing document, or a
 * view row.
 */
using System.Collections.Generic;

namespace Client
{
    using System;

    using GALBERIX.DrugBenefit.Entities;

    [AllowMultiItems(false)]
    class InvoicePLPUWorkItem : WorkItem
    {
        /// <summary>
        /// Raised with this work item as sender and null event args whenever the presenter reports
        /// a completed save.
        /// </summary>
        public event EventHandler SaveCompleted;

        public InvoicePLPUWorkItem()
        {
            Presenter = new InvoicePLPUPresenter();
            (Presenter as InvoicePLPUPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = new InvoiceDocumentPLPU(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            IView invoicePLPU = new InvoicePLPUPanel();
            Presenter.View = invoicePLPU;
        }

        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            // The null check skips the call when there are no subscribers.
            if (SaveCompleted != null)
                SaveCompleted(this, null);
        }

        /// <summary>
        /// The drugs go to the presenter's InputDrugs, and sourceLpuId, which may be null, goes to
        /// the new document's SourceHcuId.
        /// </summary>
        public InvoicePLPUWorkItem(List<WarehouseDrugs> drugs, Guid? sourceLpuId)
        {
            Presenter = new InvoicePLPUPresenter();
            (Presenter as InvoicePLPUPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            (Presenter as InvoicePLPUPresenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentPLPU(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            (Presenter.Entity as InvoiceDocumentPLPU).SourceHcuId = sourceLpuId;
            IView invoicePLPU = new InvoicePLPUPanel();
            Presenter.View = invoicePLPU;
        }

        public InvoicePLPUWorkItem(InvoiceDocumentPLPU invoiceDocument)
        {
            Presenter = new InvoicePLPUPresenter();
            (Presenter as InvoicePLPUPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocument;
            IView invoicePLPU = new InvoicePLPUPanel();
            Presenter.View = invoicePLPU;
        }

        public InvoicePLPUWorkItem(InvoiceDocumentPLPUView invoiceDocumentView)
        {
            Presenter = new InvoicePLPUPresenter();
            (Presenter as InvoicePLPUPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocumentView;
            IView invoicePLPU = new InvoicePLPUPanel();
            Presenter.View = invoicePLPU;
        }


    }
}
