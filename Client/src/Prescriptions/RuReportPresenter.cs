/*
 * Builds a prescription report from a user search. Setting the view installs the search-parameter
 * control and the report file, and a valid search starts a background load. The worker fetches
 * PrescriptionView records for the search condition and wraps them in a BindingSource. On
 * completion that source is bound to the report, the interval dates are passed as parameters, and
 * the report is refreshed. Validation and load errors both go to OnException.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class RuReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "0-39 РУ";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            base.TypedView.JournalSearch = new _039RuParams();
            base.TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            base.TypedView.EntityReportViewer.ReportPath = @"Reports\039-RU\039-RU.rdlc";
        }

        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            // Invalid input never starts a load; its errors are shown instead.
            if (args.ValidationResults.IsValid)
            {
                RunAsyncLoad(args.Condition);
            }
            else
                OnException(new BusinessLogicException(args.ValidationResults));
        }

        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // With the `as` cast, an argument that is not an ICondition becomes null and is still
            // passed to the fetch.
            ICondition conditions = e.Argument as ICondition;            
            List<object> res = new List<object>();
            List<PrescriptionView> j = Directory<PrescriptionView>.Get(Proxy.Instance, conditions);
            BindingSource prescriptionsBS = new BindingSource(typeof(PrescriptionView), "");            
            prescriptionsBS.DataSource = j;
            // The completion handler reads this list by position, so the binding source must stay
            // at index 0.
            res.Add(prescriptionsBS);
            e.Result = res;
        }


        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Clearing before the error check means a failed load leaves no rows from an earlier
            // run on screen.
            TypedView.EntityReportViewer.DataSources.Clear();
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<object> l = (List<object>)e.Result;
            
            BindingSource prescriptionsBS = (BindingSource)l[0];
            
            // The name must match the dataset name in the .rdlc file, or the report cannot find
            // its data.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PrescriptionView", prescriptionsBS)); 
            List<ReportParameter> paramList = new List<ReportParameter>();
            // The dates are read from the search control when the load completes, not from the
            // condition that was loaded. The cast assumes JournalSearch is still the control set
            // in OnViewSet.
            paramList.Add(new ReportParameter("beginDate", ((_039RuParams)TypedView.JournalSearch).Interval.Date.ToString()));
            paramList.Add(new ReportParameter("endDate", ((_039RuParams)TypedView.JournalSearch).Interval.EndDate.ToString()));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(paramList);
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
