/*
 * Builds the work item for writing off drugs in a pharmacy. Each constructor creates a
 * WriteOffInPharmacyPresenter, subscribes to its SaveComplete, assigns the entity and then
 * attaches a new WriteOffInPharmacyPanel as the view. The constructors differ in the entity they
 * supply (a new WriteOffInPharmacy bound to Proxy.Instance, a given document, or a
 * WriteOffInPharmacyView) and in which presenter options they preset. The presenter's SaveComplete
 * is passed on as this item's SaveCompleted.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    internal class WriteOffInPharmacyWorkItem : WorkItem
    {
        public WriteOffInPharmacyWorkItem()
        {
            this.Presenter = new WriteOffInPharmacyPresenter();
            ((WriteOffInPharmacyPresenter)this.Presenter).SaveComplete +=new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = new WriteOffInPharmacy(Proxy.Instance);
            IView view = new WriteOffInPharmacyPanel();
            this.Presenter.View = view;
        }

        void DeductionInvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                // Raised again with this work item as sender and null event args, so handlers must
                // not rely on e.
                SaveCompleted(this, null);
            }
        }
        public WriteOffInPharmacyWorkItem(List<WarehouseDrugs> drugs)
        {
            this.Presenter = new WriteOffInPharmacyPresenter();
            ((WriteOffInPharmacyPresenter)this.Presenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            ((WriteOffInPharmacyPresenter)this.Presenter).InputDrugs = drugs;
            this.Presenter.Entity = new WriteOffInPharmacy(Proxy.Instance);
            IView view = new WriteOffInPharmacyPanel();
            this.Presenter.View = view;
        }


        /// <summary>
        /// Presets both the drug list and a fixed write-off reason, and tells the presenter the
        /// reason cannot be edited.
        /// </summary>
        public WriteOffInPharmacyWorkItem(List<WarehouseDrugs> drugs, byte reason)
        {
            this.Presenter = new WriteOffInPharmacyPresenter();
            ((WriteOffInPharmacyPresenter)this.Presenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            ((WriteOffInPharmacyPresenter)this.Presenter).InputDrugs = drugs;
            ((WriteOffInPharmacyPresenter)this.Presenter).CanEditReason = false;
            this.Presenter.Entity = new WriteOffInPharmacy(Proxy.Instance);
            ((WriteOffInPharmacy)this.Presenter.Entity).DeductionReasonId = reason;
            IView view = new WriteOffInPharmacyPanel();
            this.Presenter.View = view;
        }


        public event EventHandler SaveCompleted;

        public WriteOffInPharmacyWorkItem(WriteOffInPharmacy deductionInvoice)
        {
            this.Presenter = new WriteOffInPharmacyPresenter();
            ((WriteOffInPharmacyPresenter)this.Presenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = deductionInvoice;
            IView view = new WriteOffInPharmacyPanel();
            this.Presenter.View = view;
        }

        public WriteOffInPharmacyWorkItem(WriteOffInPharmacyView deductionInvoiceView)
        {
            this.Presenter = new WriteOffInPharmacyPresenter();
            ((WriteOffInPharmacyPresenter)this.Presenter).SaveComplete += new EventHandler(DeductionInvoiceWorkItem_SaveComplete);
            // Here the entity is a WriteOffInPharmacyView object, not a WriteOffInPharmacy.
            this.Presenter.Entity = deductionInvoiceView;
            IView view = new WriteOffInPharmacyPanel();
            this.Presenter.View = view;
        }

    }
}
