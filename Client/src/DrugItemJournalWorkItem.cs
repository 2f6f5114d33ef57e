
/*
 * Creates a journal panel and a matching presenter, attaching the panel as the presenter's view
 * through the base Presenter property.
 */
namespace Client
{
    class DrugItemJournalWorkItem : WorkItem
    {
        public DrugItemJournalWorkItem()
            : base()
        {
            var view = new DrugItemJournalPanel();
            var presenter = new DrugItemJournalPresenter();
            Presenter = presenter;
            Presenter.View = view;
        }
    }
}
