/*
 * Builds a work item that pairs a PrescriptionJournalPanel view with a
 * NotImportedPrescriptionJournalPresenter. The presenter is assigned first, and then it receives
 * the view.
 */
namespace Client
{

    public class NotImportedPrescriptionJournalWorkItem : WorkItem
    {
        public NotImportedPrescriptionJournalWorkItem()
        {
            IView view = new PrescriptionJournalPanel();
            base.Presenter = new NotImportedPrescriptionJournalPresenter();
            base.Presenter.View = view;
        }
    }
}
