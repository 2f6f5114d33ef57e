/*
 * Opens the nosology report by pairing a ReportViewPanel with a PrReportByNosologyPresenter; no
 * entity is set.
 */
using Controls;

namespace Client
{
    class PrReportByNosologyWorkItem : WorkItem
    {
        public PrReportByNosologyWorkItem()
        {
            IView reportViewPanel = new ReportViewPanel();
            Presenter = new PrReportByNosologyPresenter();
            Presenter.View = reportViewPanel;
        }
    }
}
