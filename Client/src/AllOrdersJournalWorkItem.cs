/*
 * Wires a journal panel as the view of a newly created all-orders journal presenter.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class AllOrdersJournalWorkItem : WorkItem
    {
        public AllOrdersJournalWorkItem()
        {
            IView view = new JournalPanel();
            Presenter = new AllOrdersJournalPresenter();
            Presenter.View = view;
        }
    }
}
