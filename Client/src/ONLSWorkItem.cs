/*
 * Builds the ONLS report item by attaching a report view panel to an ONLSPresenter.
 */
namespace Client
{
    class ONLSWorkItem : WorkItem
    {
        public ONLSWorkItem()
        {
            IView view = new ReportViewPanel();

            Presenter = new ONLSPresenter();

            Presenter.View = view;
        }


        
    }
}
