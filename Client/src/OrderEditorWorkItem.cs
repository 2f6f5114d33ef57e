/*
 * Opens an order editor; the given order becomes the presenter's entity before the view is
 * attached, while null keeps the presenter's default.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class OrderEditorWorkItem : WorkItem
    {
        public OrderEditorWorkItem(Order order)
        {
            IView view = new OrderEditorPanel();

            Presenter = new OrderEditorPresenter();
            if (order != null)
            {
            Presenter.Entity = order;
            }
            Presenter.View = view;

        }
    }
}
