/*
 * Opens an order as a report; the order is set as the presenter's entity before the view is
 * attached.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class OrderReportWorkItem: WorkItem
    {
        public OrderReportWorkItem(Order document)
        {
            

            IView view = new ReportViewPanel();

            Presenter = new OrderReportPresenter();
            Presenter.Entity = document;
            Presenter.View = view;
        }
    }
}
