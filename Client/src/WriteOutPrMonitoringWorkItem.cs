using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Client
{
	/// <summary>
	/// WorkItem for work with report of monitoring for prescriptions' writing out
	/// </summary>
	class WriteOutPrMonitoringWorkItem : WorkItem
	{
		public WriteOutPrMonitoringWorkItem()
		{
			// Report rows are drawn in a shared ReportViewPanel; the presenter fills it.
			IView view = new ReportViewPanel();

			this.Presenter = new WriteOutPrMonitoringPresenter();
			// The view is assigned last because setting it triggers OnViewSet, which loads data.
			this.Presenter.View = view;
		}
	}
}
