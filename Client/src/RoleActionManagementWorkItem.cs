/*
 * Creates the role-action management panel and its presenter, then attaches the panel as the
 * presenter's view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    class RoleActionManagementWorkItem : WorkItem
    {
        public RoleActionManagementWorkItem()
        {
            IView view = new RoleActionManagementPanel();
            Presenter = new RoleActionManagementPresenter();
            Presenter.View = view;
        }
    }
}
