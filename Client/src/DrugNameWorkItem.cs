using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class DrugNameWorkItem : WorkItem
    {
        /// <summary>
        /// Edits an existing drug name.
        /// </summary>
        public DrugNameWorkItem(DrugName drugName)
        {
            // A stored name arrives from the server unmarked: marked saved, it keeps its kind (МНН or trade name).
            drugName.Saved = true;
            Presenter = new DrugNamePresenter();
            Presenter.Entity = drugName;
            IView view = new DrugNamePanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Creates a new drug name: an international name (МНН) when isMnn is true, a trade name
        /// otherwise.
        /// </summary>
        public DrugNameWorkItem(bool isMnn)
        {
            DrugNamePresenter presenter = new DrugNamePresenter();
            presenter.IsMnn = isMnn;
            Presenter = presenter;
            // A new name is unsaved, so the presenter applies IsMnn to it.
            DrugName drugName = new DrugName(Proxy.Instance);
            drugName.Saved = false;
            Presenter.Entity = drugName;
            IView view = new DrugNamePanel();
            Presenter.View = view;
        }
    }
}
