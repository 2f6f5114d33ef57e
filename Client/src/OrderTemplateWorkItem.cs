/*
 * Opens an order template panel whose presenter is built for the given half-year, year and budget
 * before the view is attached.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class OrderTemplateWorkItem : WorkItem
    {
        public OrderTemplateWorkItem(byte halfYear, short year, Budget budget)
        {
            IView view = new OrderTemplatePanel();
            Presenter = new OrderTemplatePresenter(halfYear, year, budget);
            Presenter.View = view;
        }
    }
}
