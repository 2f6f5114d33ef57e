/*
 * Builds the work item by giving a new RuReportPresenter a new ReportViewPanel as its view.
 */
namespace Client
{
    /// <summary>
    /// WorkItem для '0-39 РУ'
    /// </summary>
    public class RuReportWorkItem : WorkItem
    {
        public RuReportWorkItem()
        {
            IView view = new ReportViewPanel();

            Presenter = new RuReportPresenter();
            Presenter.View = view;
        }
    }
}
