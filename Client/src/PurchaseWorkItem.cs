/*
 * Opens a Purchase editor, marked AllowMultiItems(false). Each constructor gives the
 * PurchasePresenter an entity, which is an existing purchase, a new one or a PurchaseView, and
 * then attaches a new PurchasePanel.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class PurchaseWorkItem : WorkItem
    {
        public PurchaseWorkItem(Purchase purchase)
        {
            Presenter = new PurchasePresenter();
            Presenter.Entity = purchase;
            IView Purchase = new PurchasePanel();
            Presenter.View = Purchase;
        }

        public PurchaseWorkItem()
        {
            Presenter = new PurchasePresenter();
            Presenter.Entity = new Purchase(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            IView Purchase = new PurchasePanel();
            Presenter.View = Purchase;
        }

        /// <summary>
        /// Year is stored as a DateTime on the first of January, so only its year part carries
        /// data. A year outside 1 to 9999 makes the DateTime constructor throw
        /// ArgumentOutOfRangeException. The quarter byte is stored without a range check.
        /// </summary>
        public PurchaseWorkItem(byte quarter, int year)
        {
            Presenter = new PurchasePresenter();
            Presenter.Entity = new Purchase(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            (Presenter.Entity as Purchase).Year = new DateTime(year, 1, 1);
            (Presenter.Entity as Purchase).Quarter = quarter;
            IView Purchase = new PurchasePanel();
            Presenter.View = Purchase;
        }

        public PurchaseWorkItem(PurchaseView PurchaseView)
        {
            Presenter = new PurchasePresenter();
            Presenter.Entity = PurchaseView;
            IView Purchase = new PurchasePanel();
            Presenter.View = Purchase;
        }


    }
}
