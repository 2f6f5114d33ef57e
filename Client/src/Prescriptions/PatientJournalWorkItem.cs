/*
 * Builds a work item that pairs a plain JournalPanel with a PatientJournalPresenter as its view.
 */
namespace Client
{

    public class PatientJournalWorkItem : WorkItem
    {
        public PatientJournalWorkItem()
        {
            IView view = new JournalPanel();
            base.Presenter = new PatientJournalPresenter();
            base.Presenter.View = view;
        }
    }
}
