/*
 * Sets up the work item for a surplus invoice document: each constructor creates an
 * InvoiceSurplusPresenter, gives it the entity to edit and then attaches a new InvoiceSurplusPanel
 * as its view. Only the inventory-based constructor wires the presenter's save notification, which
 * is relayed through SaveCompleted.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using System.Runtime.CompilerServices;

namespace Client
{
    [AllowMultiItems(false)]
    class InvoiceSurplusWorkItem : WorkItem
    {
        public InvoiceSurplusWorkItem()
        {
            Presenter = new InvoiceSurplusPresenter();
            Presenter.Entity = new InvoiceDocumentSurplus(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);

            IView view = new InvoiceSurplusPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// The attribute targets the event's add and remove accessors, so they run synchronized.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event EventHandler SaveCompleted;

        void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            // With no subscribers nothing is raised; otherwise the sender is this work item and
            // the args are null.
            if (SaveCompleted != null)
            {
                SaveCompleted(this, null);
            }
        }

        /// <summary>
        /// Starts a new surplus document tied to the inventory document's Id and seeded with its
        /// positions.
        /// </summary>
        public InvoiceSurplusWorkItem(List<InventoryPosition> positions, InventoryDocument inventoryDocument)
        {
            Presenter = new InvoiceSurplusPresenter();
            Presenter.Entity = new InvoiceDocumentSurplus(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            ((InvoiceDocumentSurplus)Presenter.Entity).InventoryId = inventoryDocument.Id;
            ((InvoiceSurplusPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoiceSurplusPresenter)Presenter).InputPositions = positions;

            IView view = new InvoiceSurplusPanel();
            Presenter.View = view;
        }

        public InvoiceSurplusWorkItem(InvoiceDocumentSurplus document)
        {
            Presenter = new InvoiceSurplusPresenter();
            Presenter.Entity = document;

            IView view = new InvoiceSurplusPanel();
            Presenter.View = view;
        }

        public InvoiceSurplusWorkItem(InvoiceDocumentSurplusView documentView)
        {
            Presenter = new InvoiceSurplusPresenter();
            // The read-only view object itself becomes the presenter's entity.
            Presenter.Entity = documentView;

            IView view = new InvoiceSurplusPanel();
            Presenter.View = view;
        }
    }
}
