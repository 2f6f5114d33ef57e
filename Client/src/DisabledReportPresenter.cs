/*
 * Builds a local RDLC report of disabled beneficiaries for a date range taken from the view's
 * search parameters. When the view is set, the presenter installs those parameters and listens for
 * a search. A valid search sets the report path, shows progress and starts background loading.
 * During loading, two proxy calls fill a two-element list. The completion handler unpacks that
 * list by position, binds each part to a named report data source, sets the report parameters and
 * refreshes the viewer.
 */
using System;
using System.Collections.Generic;
using Controls;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Reporting.WinForms;
using GALBERIX.DrugBenefit.ClientProxy;
using System.ComponentModel;
using GALBERIX.ValidationErrors;
using System.Windows.Forms;
using Client.Reports;
using Client;
 

namespace Client
{
	class DisabledReportPresenter : Presenter<IReportView>
	{
		protected override string GetCaption()
		{
			return "Инвалиды, имеющие право на льготное лекарственное обеспечение";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();
			// A new parameters object is created whenever the view is set, so the handler below is
			// attached to that fresh instance.
			base.TypedView.JournalSearch = new DisabledReportParameters();
			base.TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
		}

		void JournalSearch_SearchBegin(SearchEventArgs args)
		{
			// Invalid input is reported as a business-logic error and no load starts, so progress
			// is never shown for it.
			if (!args.ValidationResults.IsValid)
			{
				OnException(new BusinessLogicException(args.ValidationResults));
				return;
			}

			TypedView.EntityReportViewer.ReportPath = "Reports\\DisabledReport\\DisabledReport.rdlc";
			TypedView.ShowProgress = true;
			RunAsyncLoad(args);
		}

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
            // Both queries share the same start date, end date and user. The order of the result
            // list (benefits at index 0, prescriptions at index 1) is what the completion handler
            // relies on.
            List<object> result = new List<object>();
			SearchEventExtArgs args = (SearchEventExtArgs)e.Argument;
			List<DisabledReport> dataList = Proxy.Instance.GetDisabledBenefits(((DisabledReportParameters)TypedView.JournalSearch).StartDate,
				((DisabledReportParameters)TypedView.JournalSearch).EndDate, User.Instance.UserId);
            result.Add(dataList);
            List<DisabledReportByMNN> dataList1 = Proxy.Instance.GetDisabledPrescriptions(((DisabledReportParameters)TypedView.JournalSearch).StartDate,
                ((DisabledReportParameters)TypedView.JournalSearch).EndDate, User.Instance.UserId);
            result.Add(dataList1);
            e.Result = result;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Old data sources are cleared even when the load failed, so an error never leaves the
			// previous report's data bound.
			TypedView.EntityReportViewer.DataSources.Clear();
			TypedView.GenerateReportEnabled = true;

			if (e.Error != null)
			{
				OnException(e.Error);
				TypedView.ShowProgress = false;
				return;
			}

			List<ReportParameter> parameters = new List<ReportParameter>();
			parameters.Add(new ReportParameter("StartDate", ((DisabledReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
			parameters.Add(new ReportParameter("EndDate", ((DisabledReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));
			// Dates go in as short date strings and the generation time as the current local time,
			// all formatted with the current culture.
			parameters.Add(new ReportParameter("NowDateTime", DateTime.Now.ToString()));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);

            List<DisabledReport> list1 = (List<DisabledReport>)((List<object>)e.Result)[0];
            List<DisabledReportByMNN> list2 = (List<DisabledReportByMNN>)((List<object>)e.Result)[1];
            BindingSource bindingSource = new BindingSource(typeof(PensionerReport), "");
            bindingSource.DataSource = list1;
            // The data source name has to match the dataset name in the report definition.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DisabledReport", bindingSource));
            BindingSource bindingSource1 = new BindingSource(typeof(PensionerReportByMNN), "");
            bindingSource1.DataSource = list2;
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DisabledReportByMNN", bindingSource1));

			TypedView.ShowProgress = false;
			TypedView.EntityReportViewer.RefreshReport();
		}

	}

}
