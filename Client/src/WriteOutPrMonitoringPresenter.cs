/*
 * Drives the prescription monitoring report through one background worker that serves two kinds of
 * load. Setting the view starts a load with a null argument, which fetches the organization list
 * and the FinSource list for the parameter panel. A valid search later starts a load with its
 * condition, which fetches monitoring rows. The completion handler tells the two apart by the
 * result's type. A list of monitoring rows goes to the report together with date, budget and
 * organization parameters; anything else fills the panel's two lookup lists by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.Linq.Expressions;
using Controls;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.IO;
using GALBERIX.ValidationErrors;

namespace Client
{
	/// <summary>
	/// Presenter for monitoring of prescriptions' writing out
	/// </summary>
	internal class WriteOutPrMonitoringPresenter : Presenter<IReportView>
	{
		protected override string GetCaption()
		{
			return "Контроль выписки рецептов";
		}

		/// <summary>
		/// Do when view is set
		/// </summary>
		protected override void OnViewSet()
		{
			base.OnViewSet();

			TypedView.JournalSearch = new WriteOutPrescriptionParameters();
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);

            TypedView.ShowProgress = true;
            // A null argument selects the first-load branch in DoWork.
            RunAsyncLoad(null);
		}

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            TypedView.EntityReportViewer.ReportPath = @"Reports\WriteOutPrescriptionMonitoring\WriteOutPrescriptionMonitoring.rdlc";
            TypedView.ShowProgress = true;
            RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The presence of an argument selects the mode: a search passes its condition, while
            // the initial load passes null.
            if (e.Argument != null)
            {
                LogicalOperation condition = (LogicalOperation)e.Argument;
                List<PrescriptionsMonitorng> prescrs = GALBERIX.DrugBenefit.Entities.Directory<PrescriptionsMonitorng>.Get(Proxy.Instance, condition);
                e.Result = prescrs;
            }
            else
            {
                List<Object> DirectoriesFirstload = new List<Object>();

                List<OrganizationView> lpulist = null;
                // Users with the EditUser action see every organization of the Lpu type; other
                // users see only their own organization.
                if (User.Instance.Actions.Contains(ActionCode.EditUser))
                    lpulist = GALBERIX.DrugBenefit.Entities.Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu));
                else
                    lpulist = GALBERIX.DrugBenefit.Entities.Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));

                DirectoriesFirstload.Add(lpulist);

                // The FinSource list is taken from ConstDirectory as it is, with no query
                // condition.
                DirectoriesFirstload.Add(ConstDirectory.Inst.FinSource);

                e.Result = DirectoriesFirstload;
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden for both load modes and for errors alike.
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                // Report generation is re-enabled on error so that another search can be tried.
                TypedView.GenerateReportEnabled = true;
                OnException(e.Error);
                return;
            }

            // The result type separates a search from the initial load. An empty search result is
            // still a list of this type, so it still refreshes the report.
            if (e.Result is List<PrescriptionsMonitorng>)
            {
                TypedView.EntityReportViewer.DataSources.Clear();
                TypedView.GenerateReportEnabled = true;

                //Параметры
                List<ReportParameter> parameters = new List<ReportParameter>();
                // StartDate is read through .Value, so it must be set once validation has passed.
                // EndDate is optional, and its parameter is left out when it has no value.
                parameters.Add(new ReportParameter("StartDate", ((WriteOutPrescriptionParameters)TypedView.JournalSearch).StartDate.Value.ToShortDateString()));
                if (((WriteOutPrescriptionParameters)TypedView.JournalSearch).EndDate != null)
                    parameters.Add(new ReportParameter("EndDate", ((WriteOutPrescriptionParameters)TypedView.JournalSearch).EndDate.Value.ToShortDateString()));
                parameters.Add(new ReportParameter("Budget", ((WriteOutPrescriptionParameters)TypedView.JournalSearch).BudgetName));
                parameters.Add(new ReportParameter("OrgName", ((WriteOutPrescriptionParameters)TypedView.JournalSearch).OrgName));

                TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);

                //Данные
                List<PrescriptionsMonitorng> prescrs = (List<PrescriptionsMonitorng>)e.Result;
                BindingSource bsData = new BindingSource(typeof(PrescriptionsMonitorng), "");
                bsData.DataSource = prescrs;

                // The data source name must match the dataset name declared in the report
                // definition.
                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PrescriptionsMonitorng", bsData));

                TypedView.EntityReportViewer.RefreshReport();
            }
            else
            {
                ((WriteOutPrescriptionParameters)TypedView.JournalSearch).LPUSource.DataSource = ((List<Object>)e.Result)[0];
                ((WriteOutPrescriptionParameters)TypedView.JournalSearch).BudgetSource.DataSource = ((List<Object>)e.Result)[1];
            }
        }
    }//class
}
