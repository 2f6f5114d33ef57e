/*
 * Creates a TmpPurchasePresenter with a TmpPurchaseView, either empty, with a budget, or for an
 * existing purchase.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public class TmpPurchaseWorkItem : WorkItem
    {
        public TmpPurchaseWorkItem()
            : base()
        {
            Presenter = new TmpPurchasePresenter();
            Presenter.View = new TmpPurchaseView();
        }

        public TmpPurchaseWorkItem(byte? budget) : base()
        {
            Presenter = new TmpPurchasePresenter();
            (Presenter as TmpPurchasePresenter).Budget = budget;
            Presenter.View = new TmpPurchaseView();
        }

        public TmpPurchaseWorkItem(PurchaseView purchaseView)
            : base()
        {
            Presenter = new TmpPurchasePresenter();
            // An existing purchase is expanded to its full entity and marked Saved, so it opens as
            // unmodified.
            Presenter.Entity = purchaseView.GetExtendEntity();
            Presenter.Entity.Saved = true;
            Presenter.View = new TmpPurchaseView();
        }
    }
}
