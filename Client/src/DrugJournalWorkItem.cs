namespace Client
{
    /// <summary>
    /// Drug journal: the common journal panel, filled and driven by DrugJournalPresenter.
    /// </summary>
    [AllowMultiItems(false)]
    class DrugJournalWorkItem : WorkItem
    {
        public DrugJournalWorkItem()
        {
            IView view = new JournalPanel();
            Presenter = new DrugJournalPresenter();
            Presenter.View = view;
        }
    }
}
