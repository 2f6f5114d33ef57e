/*
 * Wraps one order in a work item whose presenter gets that order as its entity and a new order
 * panel as its view.
 */
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;

namespace Client
{
    [AllowMultiItems(false)]
    class OrderWorkItem : WorkItem
    {
        public OrderWorkItem(GALBERIX.DrugBenefit.Entities.Order order)
        {
            IView view = new OrderPanel();

            this.Presenter = new OrderPresenter();

            this.Presenter.Entity = order;

            this.Presenter.View = view;
        }
    }
}
