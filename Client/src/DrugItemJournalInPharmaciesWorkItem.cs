/*
 * Opens the pharmacy drug item journal: a new presenter gets a new panel as its view, and no
 * entity is set.
 */
namespace Client
{
    class DrugItemJournalInPharmaciesWorkItem : WorkItem
    {
        public DrugItemJournalInPharmaciesWorkItem()
        {
            IView DrugItemJournalInPharmacies = new DrugItemJournalInPharmaciesPanel();
            Presenter = new DrugItemJournalInPharmaciesPresenter();
            Presenter.View = DrugItemJournalInPharmacies;
        }
    }
}
