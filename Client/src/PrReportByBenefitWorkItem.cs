/*
 * Pairs a new report view panel with a PrReportByBenefitPresenter instance.
 */
namespace Client
{
	class PrReportByBenefitWorkItem : WorkItem
	{
		public PrReportByBenefitWorkItem()
		{
			IView view = new ReportViewPanel();

			this.Presenter = new PrReportByBenefitPresenter();
			this.Presenter.View = view;
		}
	}
}
