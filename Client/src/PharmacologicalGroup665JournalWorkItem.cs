/*
 * Work item that creates the group 665 journal presenter and a new panel, then assigns the panel
 * as that presenter's view. It is marked AllowMultiItems(false).
 */
namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class PharmacologicalGroup665JournalWorkItem : WorkItem
    {
        public PharmacologicalGroup665JournalWorkItem()
        {
            Presenter = new PharmacologicalGroup665JournalPresenter();
            IView view = new PharmacologicalGroup665JournalPanel();
            Presenter.View = view;
        }
    }
}
