using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Client
{
	/// <summary>
	/// WorkItem performs report of Purchase
	/// </summary>
	[AllowMultiItems(false)]
	class PurchaseReportWorkItem : WorkItem
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="document">document what print</param>
		public PurchaseReportWorkItem(Purchase document)
		{
			IView view = new ReportViewPanel();

			this.Presenter = new PurchaseReportPresenter();
			// Entity is set before View so that OnViewSet already sees the document to print.
			this.Presenter.Entity = document;
			this.Presenter.View = view;
		}
	}
}
