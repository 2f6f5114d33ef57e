/*
 * Creates a file update panel and presenter, making the panel the presenter's view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    class FileUpdateWorkItem : WorkItem
    {
        public FileUpdateWorkItem()
        {
            IView view = new FileUpdatePanel();
            Presenter = new FileUpdatePresenter();
            Presenter.View = view;
        }
    }
}
