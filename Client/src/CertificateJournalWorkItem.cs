/*
 * Wires a journal panel as the view of a newly created certificate journal presenter.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class CertificateJournalWorkItem : WorkItem
    {
        public CertificateJournalWorkItem()
        {
            IView view = new JournalPanel();
            Presenter = new CertificateJournalPresenter();
            Presenter.View = view;
        }
    }
}
