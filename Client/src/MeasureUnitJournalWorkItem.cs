/*
 * Work item that creates a measure unit journal presenter and its panel, then assigns the panel as
 * the presenter's view. It is marked AllowMultiItems(false).
 */
namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class MeasureUnitJournalWorkItem : WorkItem
    {
        public MeasureUnitJournalWorkItem()
        {
            Presenter = new MeasureUnitJournalPresenter();
            IView view = new MeasureUnitJournalPanel();
            Presenter.View = view;
        }
    }
}
