/*
 * Builds the prescription journal screen by creating a PrescriptionJournalPanel and a
 * PrescriptionJournalPresenter, then handing the panel to the presenter as its view.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public class PrescriptionJournalWorkItem :WorkItem
    {
        public PrescriptionJournalWorkItem()
        {
            //создаем представление
            IView jView = new PrescriptionJournalPanel();
            this.Presenter = new PrescriptionJournalPresenter();
            this.Presenter.View = jView;
        }

        public PrescriptionJournalWorkItem(PrescriptionState prescriptionState)
        {
            //создаем представление
            IView jView = new PrescriptionJournalPanel();
            // This overload passes a prescription state on to the presenter. The view is attached
            // only after the presenter exists.
            this.Presenter = new PrescriptionJournalPresenter(prescriptionState);
            this.Presenter.View = jView;
        } 
    }
}
