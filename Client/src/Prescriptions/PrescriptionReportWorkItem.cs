/*
 * Pairs a new report view panel with a prescription report presenter, built from either a
 * prescription id or a prescription view.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
namespace Client
{
	[AllowMultiItems(false)]
	class PrescriptionReportWorkItem : WorkItem
	{
		 public PrescriptionReportWorkItem(Guid prescriptionId)
		{			
			IView view = new ReportViewPanel();
			Presenter = new PrescriptionReportPresenter(prescriptionId);
			// The presenter must exist before it can be given its view.
			Presenter.View = view;
		}

		public PrescriptionReportWorkItem(PrescriptionView prescription)
		{
			IView view = new ReportViewPanel();
			Presenter = new PrescriptionReportPresenter(prescription);
			Presenter.View = view;
		}	
	}
}
