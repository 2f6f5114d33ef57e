/*
 * Passes the half-year, year and budget to a new SummaryOrderPresenter and makes a
 * SummaryOrderPanel its view.
 */
namespace Client
{
    class SummaryOrderWorkItem : WorkItem
    {
        public SummaryOrderWorkItem(byte halfYear, short year, GALBERIX.DrugBenefit.Entities.Budget budget)
        {
            IView view = new SummaryOrderPanel();
            Presenter = new SummaryOrderPresenter(halfYear, year, budget);
            Presenter.View = view;
        }
    }
}
