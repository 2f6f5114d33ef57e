/*
 * Builds the ONLS report. A valid search starts a background load of two lists, a benefit view and
 * a prescription view, each fetched with its own condition from the search arguments. The
 * completion handler binds them to the report as two named data sources, along with the start and
 * end dates. The worker returns one list with benefits at index 0 and prescriptions at index 1,
 * and the completion handler reads them back by those positions. The report path is set only when
 * a search begins, so nothing is rendered before the first valid search.
 */
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.Linq.Expressions;
using Controls;
using System.ComponentModel;
using Microsoft.Reporting;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using System.IO;

namespace Client
{
	internal class ONLSPresenter : Presenter<IReportView>
	{
		#region implementations

		protected override string GetCaption()
		{
			return "Отчет ОНЛС (для Росздравнадзора)";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();

			TypedView.JournalSearch = new ONLSReportParameters();
			TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
		}

		private void JournalSearch_SearchBegin(SearchEventArgs args)
		{
			// Invalid input stops here, before the report path or progress indicator change, and
			// the validation results are raised as a business logic error.
			if (!args.ValidationResults.IsValid)
			{
				OnException(new BusinessLogicException(args.ValidationResults));
				return;
			}

			TypedView.EntityReportViewer.ReportPath = @"Reports\ONLSReport\ONLSReport.rdlc";
			TypedView.ShowProgress = true;
			RunAsyncLoad(args);
		}

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<object> result = new List<object>();

			SearchEventExtArgs sargs = (SearchEventExtArgs)e.Argument;

			// The argument must carry the keys "benefitCondition" and "prescriptionCondition". A
			// missing key or a value of another type throws here on the worker thread and reaches
			// the completion handler as e.Error.
			LogicalOperation lo = (LogicalOperation)sargs.Args["benefitCondition"];
			List<ONLSBenefitView> benefits = GALBERIX.DrugBenefit.Entities.Directory<ONLSBenefitView>.Get(Proxy.Instance, lo);

			result.Add(benefits);

			lo = (LogicalOperation)sargs.Args["prescriptionCondition"];
			List<ONLSReportView> prescrs = GALBERIX.DrugBenefit.Entities.Directory<ONLSReportView>.Get(Proxy.Instance, lo);

			result.Add(prescrs);

			e.Result = result;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Old data sources are removed and report generation is re-enabled before the error
			// check, so a failed load leaves an empty viewer and the user can search again.
			TypedView.EntityReportViewer.DataSources.Clear();
			TypedView.GenerateReportEnabled = true;

			if (e.Error != null)
			{
				OnException(e.Error);
				TypedView.ShowProgress = false;
				return;
			}

			//Параметры
			List<ReportParameter> parameters = new List<ReportParameter>();
			// Dates come from the parameters panel at completion time, not from the search
			// arguments, and are formatted as short dates in the current culture.
			parameters.Add(new ReportParameter("StartDate", ((ONLSReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
			parameters.Add(new ReportParameter("EndDate", ((ONLSReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));

			TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);

			//Данные
			List<ONLSBenefitView> benefits = (List<ONLSBenefitView>)((List<object>)e.Result)[0];
			List<ONLSReportView> prescrs = (List<ONLSReportView>)((List<object>)e.Result)[1];

			BindingSource bsBenefits = new BindingSource(typeof(ONLSBenefitView), "");
			bsBenefits.DataSource = benefits;

			// Each data source name must match a dataset name declared in the report definition,
			// or the report cannot find its data.
			TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_ONLSBenefitView", bsBenefits));

			BindingSource bsPrescrs = new BindingSource(typeof(ONLSReportView), "");
			bsPrescrs.DataSource = prescrs;

			TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_ONLSReportView", bsPrescrs));

			TypedView.ShowProgress = false;

			TypedView.EntityReportViewer.RefreshReport();
		}

		#endregion
	}//class ONLSPresenter
}
