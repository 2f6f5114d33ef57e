namespace Client
{
    /// <summary>
    /// Product card: receipts, issues and stock of one drug.
    /// </summary>
    class ProductRegCardWorkItem : WorkItem
    {
        public ProductRegCardWorkItem()
        {
            IView view = new ProductRegCardPanel();
            Presenter = new ProductRegCardPresenter();
            Presenter.View = view;
        }
    }
}
