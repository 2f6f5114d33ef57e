/*
 * Creates a ProductsMovingReportPanel and attaches it as the view of a new
 * ProductsMovingReportPresenter.
 */
namespace Client
{
    class ProductsMovingReportWorkItem:WorkItem
    {
        public ProductsMovingReportWorkItem()
            : base()
        {
            IView v = new ProductsMovingReportPanel();
            Presenter = new ProductsMovingReportPresenter();
            Presenter.View = v;
        }
    }
}
