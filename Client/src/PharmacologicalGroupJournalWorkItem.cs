/*
 * Builds the pharmacological group journal: the presenter is created, then given a new
 * PharmacologicalGroupJournalPanel as its view.
 */
using GALBERIX.DrugBenefit.Entities;
using Controls;

namespace Client
{
    [AllowMultiItems(false)]
    class PharmacologicalGroupJournalWorkItem : WorkItem
    {
        public PharmacologicalGroupJournalWorkItem()
            : base()
        {
            Presenter = new PharmacologicalGroupJournalPresenter();
            IView view = new PharmacologicalGroupJournalPanel();
            Presenter.View = view;
        }
    }
}
