/*
 * Opens a drug editing panel, and the class is marked AllowMultiItems(false); each constructor
 * sets the DrugPresenter's entity before attaching a new DrugPanel.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class DrugWorkItem : WorkItem
    {
        public DrugWorkItem(Drug drug)
        {
            Presenter = new DrugPresenter();
            Presenter.Entity = drug;
            IView Drug = new DrugPanel();
            Presenter.View = Drug;
        }

        public DrugWorkItem()
        {
            Presenter = new DrugPresenter();
            // With no argument, a new Drug bound to Proxy.Instance is edited.
            Presenter.Entity = new Drug(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            IView Drug = new DrugPanel();
            Presenter.View = Drug;
        }

        public DrugWorkItem(DrugView drugView)
        {
            Presenter = new DrugPresenter();
            // A DrugView is handed to the presenter as the entity in the same way a Drug is.
            Presenter.Entity = drugView;
            IView Drug = new DrugPanel();
            Presenter.View = Drug;
        }


    }
}
