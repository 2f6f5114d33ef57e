/*
 * Pairs a version-info presenter with its panel in a work item marked AllowMultiItems(false).
 */
namespace Client.VersionInfo
{
    [AllowMultiItems(false)]
    class VersionInfoWorkItem : WorkItem
    {
        public VersionInfoWorkItem()
        {
            Presenter = new VersionInfoPresenter();
            IView view = new VersionInfoPanel();
            Presenter.View = view;
        }
    }
}
