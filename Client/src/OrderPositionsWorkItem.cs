/*
 * Builds the order positions item: an OrderPositionPresenter receives an OrderPositionsPanel as
 * its view.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class OrderPositionsWorkItem : WorkItem
    {
        public OrderPositionsWorkItem()
        {
            IView view = new OrderPositionsPanel();

            Presenter = new OrderPositionPresenter();

            Presenter.View = view;

        }
    }
}
