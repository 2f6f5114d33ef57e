/*
 * Opens a transport invoice document in a tab. It can start from a blank InvoiceDocumentWHCU, a
 * blank document with input drug positions, an existing document or an existing list view row.
 * Every constructor creates an InvoiceWHCUPresenter, forwards its SaveComplete through
 * SaveCompleted, sets Entity and then assigns an InvoiceWHCUPanel view.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using GALBERIX.DrugBenefit.Entities;
    using ClientProxy = GALBERIX.DrugBenefit.ClientProxy;

    /// <summary>
    /// Рабочая область документа товарно-транспортная накладная
    /// </summary>
    [AllowMultiItems(false)]
    internal class InvoiceWHCUWorkItem : WorkItem 
    {
        /// <summary>
        /// Raised with this work item as sender and null EventArgs each time the presenter reports
        /// a completed save.
        /// </summary>
        public event EventHandler SaveCompleted;

        public InvoiceWHCUWorkItem()
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = new InvoiceDocumentWHCU(ClientProxy.Proxy.Instance);
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }

        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if(SaveCompleted!=null)
                SaveCompleted(this, null);
        }

        /// <summary>
        /// Gives the presenter its input drugs before Entity and View are assigned, so the list is
        /// already in place when the view is set.
        /// </summary>
        public InvoiceWHCUWorkItem(List<WarehouseDrugs> drugs)
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete +=new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoiceWHCUPresenter)Presenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentWHCU(ClientProxy.Proxy.Instance);
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Uses the given document object as the entity instead of creating a new one.
        /// </summary>
        public InvoiceWHCUWorkItem(InvoiceDocumentWHCU invoiceDocument)
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocument;
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Passes a list view row as the entity, in place of a full document.
        /// </summary>
        public InvoiceWHCUWorkItem(InvoiceDocumentWHCUView invoiceDocumentView)
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }
    }
}
