/*
 * Opens the packing name journal, marked AllowMultiItems(false), with a new panel as the
 * presenter's view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    class PackingNameJournalWorkItem : WorkItem
    {
        public PackingNameJournalWorkItem()
        {
            Presenter = new PackingNameJournalPresenter();
            IView packingNameJournal = new PackingNameJournalPanel();
            Presenter.View = packingNameJournal;
        }
    }
}
