/*
 * Builds the goods movement and stock statement: it creates the panel and the presenter, then
 * hands the panel to the presenter as its view.
 */
namespace Client
{
    /// <summary>
    /// Goods movement and stock statement.
    /// </summary>
    class ProductsMovingAndRemainsWorkItem : WorkItem
    {
        public ProductsMovingAndRemainsWorkItem()
        {
            IView view = new ProductsMovingAndRemainsPanel();
            Presenter = new ProductsMovingAndRemainsPresenter();
            Presenter.View = view;
        }
    }
}
