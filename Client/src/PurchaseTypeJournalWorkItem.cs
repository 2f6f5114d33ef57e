namespace Client
{
    /// <summary>
    /// Only one purchase type journal may be open at a time.
    /// </summary>
    [AllowMultiItems(false)]
    class PurchaseTypeJournalWorkItem : WorkItem
    {
        public PurchaseTypeJournalWorkItem()
        {
            Presenter = new PurchaseTypeJournalPresenter();
            IView view = new PurchaseTypeJournalPanel();
            Presenter.View = view;
        }
    }
}
