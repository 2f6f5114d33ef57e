/*
 * Opens a deduction invoice editor, with at most one instance allowed by the attribute. Each
 * constructor builds the presenter, forwards its SaveComplete event as SaveCompleted, sets the
 * optional inputs and the entity, and attaches the view last. Overloads start a new invoice from
 * nothing, from a drug list, from a drug list with an inventory id, or from a drug list with a
 * fixed reason. Others open an existing invoice or invoice view object.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    [AllowMultiItems(false)]
    class DeductionInvoiceWorkItem : WorkItem
    {
        public DeductionInvoiceWorkItem()
        {
            Presenter = new DeductionInvoicePresenter();
            (Presenter as DeductionInvoicePresenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            Presenter.Entity = new DeductionInvoice(Proxy.Instance);
            IView view = new DeductionInvoicePanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Re-raises the presenter's save notification with this work item as sender and null
        /// arguments. Nothing is raised when no listener is attached.
        /// </summary>
        void DeductionInvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                SaveCompleted(this, null);
            }
        }

        /// <summary>
        /// Starts a new invoice prefilled from the given drug list.
        /// </summary>
        public DeductionInvoiceWorkItem(List<WarehouseDrugs> drugs)
        {
            Presenter = new DeductionInvoicePresenter();
            (Presenter as DeductionInvoicePresenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            (Presenter as DeductionInvoicePresenter).InputDrugs = drugs;
            Presenter.Entity = new DeductionInvoice(Proxy.Instance);
            IView view = new DeductionInvoicePanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Also records the inventory id on the presenter before the view is attached.
        /// </summary>
        public DeductionInvoiceWorkItem(List<WarehouseDrugs> drugs, int inventoryId)
        {
            Presenter = new DeductionInvoicePresenter();
            (Presenter as DeductionInvoicePresenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            (Presenter as DeductionInvoicePresenter).InputDrugs = drugs;
            (Presenter as DeductionInvoicePresenter).InventoryId = inventoryId;
            Presenter.Entity = new DeductionInvoice(Proxy.Instance);
            IView view = new DeductionInvoicePanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Fixes the deduction reason on the new invoice and turns off reason editing, so the given
        /// reason stays as set.
        /// </summary>
        public DeductionInvoiceWorkItem(List<WarehouseDrugs> drugs, byte reason)
        {
            Presenter = new DeductionInvoicePresenter();
            (Presenter as DeductionInvoicePresenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            (Presenter as DeductionInvoicePresenter).InputDrugs = drugs;
            (Presenter as DeductionInvoicePresenter).CanEditReason = false;
            Presenter.Entity = new DeductionInvoice(Proxy.Instance);
            (Presenter.Entity as DeductionInvoice).DeductionReasonId = reason;
            IView view = new DeductionInvoicePanel();
            Presenter.View = view;
        }

        public event EventHandler SaveCompleted;

        public DeductionInvoiceWorkItem(DeductionInvoice deductionInvoice)
        {
            Presenter = new DeductionInvoicePresenter();
            (Presenter as DeductionInvoicePresenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            Presenter.Entity = deductionInvoice;
            IView view = new DeductionInvoicePanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Uses the view object itself as the presenter's entity.
        /// </summary>
        public DeductionInvoiceWorkItem(DeductionInvoiceView deductionInvoiceView)
        {
            Presenter = new DeductionInvoicePresenter();
            (Presenter as DeductionInvoicePresenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            Presenter.Entity = deductionInvoiceView;
            IView view = new DeductionInvoicePanel();
            Presenter.View = view;
        }
    }
}
