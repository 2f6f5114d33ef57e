namespace Client
{
    /// <summary>
    /// Only one benefit category journal may be open at a time.
    /// </summary>
    [AllowMultiItems(false)]
    class BenefitCategoryJournalWorkItem : WorkItem
    {
        public BenefitCategoryJournalWorkItem()
        {
            Presenter = new BenefitCategoryJournalPresenter();
            IView view = new BenefitCategoryJournalPanel();
            Presenter.View = view;
        }
    }
}
