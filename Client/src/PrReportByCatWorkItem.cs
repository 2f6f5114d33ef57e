/*
 * Pairs a report view panel with a PrReportByCatPresenter, assigning the panel as its view.
 */
namespace Client
{
    internal class PrReportByCatWorkItem : WorkItem
    {
        public PrReportByCatWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new PrReportByCatPresenter();
            Presenter.View = view;
        }
    }
}
