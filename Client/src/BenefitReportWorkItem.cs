/*
 * Builds a benefit report item by pairing a report view panel with a BenefitReportPresenter, then
 * handing the view to the presenter.
 */
namespace Client
{
    class BenefitReportWorkItem : WorkItem
    {
        public BenefitReportWorkItem()
        {
            IView view = new ReportViewPanel();

            Presenter = new BenefitReportPresenter();

            Presenter.View = view;
        }



    }
}
