/*
 * Builds a work item whose DoctorJournalPresenter drives a newly created JournalPanel as its view.
 */
namespace Client
{
    public class DoctorJournalWorkItem : WorkItem
    {
        public DoctorJournalWorkItem()
        {
            IView view = new JournalPanel();
            base.Presenter = new DoctorJournalPresenter();
            base.Presenter.View = view;
        }
    }
}
