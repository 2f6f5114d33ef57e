/*
 * Drives the prescriptions-by-nosology report in two background passes through the base
 * presenter's worker. When the view is set, it installs a PrReportByNosologyParameters search
 * panel and loads that panel's lookup lists. Each valid search then reruns the worker with the
 * panel's argument dictionary, which fetches the report rows from the proxy. The completion
 * handler tells the two passes apart by the result. An error or a list of report rows fills the
 * viewer; anything else fills the panel's LPU and budget sources.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.ComponentModel;
using System.Windows.Forms;
using Controls;
using Microsoft.Reporting.WinForms;
using GALBERIX.ValidationErrors;

namespace Client
{
    //! Сведения о количестве рецептов по нозологиям
    class PrReportByNosologyPresenter: Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Сведения о количестве рецептов по нозологиям";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // The panel must exist and be subscribed before the first load, because the completion
            // handler writes into its lookup sources.
            TypedView.JournalSearch = new PrReportByNosologyParameters();
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.ShowProgress = true;
            // A null argument selects the lookup-list pass in LoadEntityBck_DoWork.
            RunAsyncLoad(null);
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid input is raised as a business logic error and no load starts.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            TypedView.EntityReportViewer.ReportPath = "Reports\\PrReportByNosology\\PrReportByNosology.rdlc";
            TypedView.ShowProgress = true;
            // Only SearchEventExtArgs carry the argument dictionary, and this cast throws for a
            // plain SearchEventArgs.
            RunAsyncLoad(((SearchEventExtArgs)args).Args);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {                
                Dictionary<String, Object> args = (Dictionary<String, Object>)e.Argument;
                // Every key must be present, and each value must be null or of the cast type. The
                // current user's id is sent along with the filters.
                List<PrReportByNosology> prlist = Proxy.Instance.GetPrReportByNosology((Budget)args["Budget"], (Guid?)args["HCU"], (DateTime?)args["WriteOutStartDate"], (DateTime?)args["WriteOutEndDate"], (DateTime?)args["ReleaseStartDate"], (DateTime?)args["ReleaseEndDate"], User.Instance.UserId);
                e.Result = prlist;
                return;
            }                     
            List<Object> l = new List<object>();

            List<OrganizationView> orgs = null;
            // Users with ManageAllOrganizations get every organization of the Lpu type. Others get
            // only their own organization, so the list holds at most one entry.
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                orgs = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu));
            else
                orgs = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));

            // Order matters: the completion handler reads index 0 as the LPU list and index 1 as
            // the budget list.
            l.Add(orgs);
            l.Add(ConstDirectory.Inst.FinSource);
            e.Result = l;            
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.TypedView.ShowProgress = false;
            // e.Error is tested first because reading e.Result of a failed worker throws. An error
            // from the lookup pass is therefore also handled here.
            if (e.Error != null || e.Result is List<PrReportByNosology>)
            {
                // Old sources are cleared and the generate button is re-enabled before the error
                // check, so a failed run leaves an empty viewer.
                base.TypedView.EntityReportViewer.DataSources.Clear();
                TypedView.GenerateReportEnabled = true;
                if (e.Error != null)
                {
                    base.OnException(e.Error);
                    return;
                }

                List<ReportParameter> parameters = new List<ReportParameter>();

                // An unset date is passed as a null parameter. A set date is formatted with the
                // current culture's short date pattern.
                if (((PrReportByNosologyParameters)TypedView.JournalSearch).WriteOutStartDate != null)
                    parameters.Add(new ReportParameter("WriteOutStartDate", ((PrReportByNosologyParameters)
                        TypedView.JournalSearch).WriteOutStartDate.Value.ToShortDateString()));                    
                else
                    parameters.Add(new ReportParameter("WriteOutStartDate", (string)null));

                if (((PrReportByNosologyParameters)TypedView.JournalSearch).WriteOutEndDate != null)
                    parameters.Add(new ReportParameter("WriteOutEndDate", ((PrReportByNosologyParameters)
                        TypedView.JournalSearch).WriteOutEndDate.Value.ToShortDateString()));                
                else
                    parameters.Add(new ReportParameter("WriteOutEndDate", (string)null));

                if (((PrReportByNosologyParameters)TypedView.JournalSearch).ReleaseStartDate != null)
                    parameters.Add(new ReportParameter("ReleaseStartDate", ((PrReportByNosologyParameters)
                        TypedView.JournalSearch).ReleaseStartDate.Value.ToShortDateString()));                
                else
                    parameters.Add(new ReportParameter("ReleaseStartDate", (string)null));

                if (((PrReportByNosologyParameters)TypedView.JournalSearch).ReleaseEndDate != null)
                    parameters.Add(new ReportParameter("ReleaseEndDate", ((PrReportByNosologyParameters)
                        TypedView.JournalSearch).ReleaseEndDate.Value.ToShortDateString()));                
                else
                    parameters.Add(new ReportParameter("ReleaseEndDate", (string)null));

                // Both values are the text shown in the panel's lookup editors, not their selected
                // ids.
                parameters.Add(new ReportParameter("Budget", ((PrReportByNosologyParameters)TypedView.JournalSearch).BudgetName));                
                parameters.Add(new ReportParameter("OrgName", ((PrReportByNosologyParameters)TypedView.JournalSearch).OrgName));

                base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);

                List<PrReportByNosology> listPr = (List<PrReportByNosology>)e.Result;
                BindingSource prLocsBinding = new BindingSource(typeof(PrReportByNosology), "");
                prLocsBinding.DataSource = listPr;
                base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PrReportByNosology", prLocsBinding));
                base.TypedView.EntityReportViewer.RefreshReport();          
                return;
            }
            ((PrReportByNosologyParameters)TypedView.JournalSearch).LPUSource.DataSource = ((List<Object>)e.Result)[0];
            ((PrReportByNosologyParameters)TypedView.JournalSearch).BudgetSource.DataSource = ((List<Object>)e.Result)[1];                    
        }        
    }
}
