/*
 * Builds a work item that hands the given report type to a reports presenter and attaches a report
 * view panel to it.
 */
namespace Client
{
    class BuhReportWorkItem : WorkItem
    {
        public BuhReportWorkItem(int buhType)
        {
            IView view = new ReportViewPanel();

            this.Presenter = new BuhReportsPresenter();
            ((BuhReportsPresenter)this.Presenter).BuhType = buhType;
            this.Presenter.View = view;
        }
    }
}
