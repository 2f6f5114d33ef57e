/*
 * Builds a work item that pairs an InvoiceWPPresenter with a new InvoiceWPPanel and re-raises the
 * presenter's SaveComplete as its own SaveCompleted event. All four constructors wire the
 * presenter the same way and differ only in the entity they supply: a new InvoiceDocumentWP, a new
 * one seeded with warehouse drugs, an existing document, or a document view.
 */
using System;
using System.Collections.Generic;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    [AllowMultiItems(false)]
    class InvoiceWPWorkItem : WorkItem
    {
        /// <summary>
        /// Событие, вызываемое после сохранения документа
        /// </summary>
        public event EventHandler SaveCompleted;

        public InvoiceWPWorkItem() 
        {
            // The SaveComplete handler is attached and the entity set before the view is assigned,
            // which is the last step in every constructor.
            Presenter = new InvoiceWPPresenter();
            (Presenter as InvoiceWPPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = new InvoiceDocumentWP(Proxy.Instance);
            IView view = new InvoiceWPPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Производим отправку события о завершении работы рабочего элемента
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            // The null check skips raising the event when nothing has subscribed. Subscribers
            // receive this work item as the sender and null event args.
            if (SaveCompleted != null)
            {
                SaveCompleted(this, null);
            }
        }
        

        public InvoiceWPWorkItem(List<WarehouseDrugs> drugs)
        {
            Presenter = new InvoiceWPPresenter();
            (Presenter as InvoiceWPPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            (Presenter as InvoiceWPPresenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentWP(Proxy.Instance);
            IView view = new InvoiceWPPanel();
            Presenter.View = view;
        }

        public InvoiceWPWorkItem(InvoiceDocumentWP invoiceDocument)
        {
            Presenter = new InvoiceWPPresenter();
            (Presenter as InvoiceWPPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocument;
            IView view = new InvoiceWPPanel();
            Presenter.View = view;
        }

        public InvoiceWPWorkItem(InvoiceDocumentWPView invoiceDocumentView)
        {
            Presenter = new InvoiceWPPresenter();
            (Presenter as InvoiceWPPresenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoiceWPPanel();
            Presenter.View = view;
        }
    }
}
