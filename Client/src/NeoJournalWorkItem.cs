namespace Client
{
    /// <summary>
    /// Journal of received but not yet posted drug items.
    /// </summary>
    class NeoJournalWorkItem : WorkItem
    {
        public NeoJournalWorkItem()
        {
            IView view = new NeoDrugJournaPanel();
            Presenter = new NeoJournalPresenter();
            Presenter.View = view;
        }
    }
}
