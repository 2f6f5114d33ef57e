/*
 * Builds the dosage form journal presenter and gives it a new panel as view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    class DosageFormJournalWorkItem : WorkItem
    {
        public DosageFormJournalWorkItem()
        {
            Presenter = new DosageFormJournalPresenter();
            IView view = new DosageFormJournalPanel();
            Presenter.View = view;
        }
    }
}
