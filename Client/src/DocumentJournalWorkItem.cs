/*
 * Pairs a DocumentJournalPresenter with a new JournalPanel as its view; marked
 * AllowMultiItems(true), unlike most other items here.
 */
namespace Client
{
    [AllowMultiItems(true)]
    class DocumentJournalWorkItem : WorkItem
    {
        public DocumentJournalWorkItem() : base()
        {
            IView v = new JournalPanel();
            Presenter = new DocumentJournalPresenter();
            Presenter.View = v;
        }
    }
}
