/*
 * Hosts the purchase journal: a JournalPanel view driven by a PurchaseJournalPresenter.
 */
namespace Client
{
    [AllowMultiItems(false)]
    class PurchaseJournalWorkItem : WorkItem
    {
        public PurchaseJournalWorkItem()
        {
            IView view = new JournalPanel();
            Presenter = new PurchaseJournalPresenter();
            Presenter.View = view;
        }
    }
}
