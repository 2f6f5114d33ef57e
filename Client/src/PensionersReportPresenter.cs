/*
 * Runs a period-based report of pensioners entitled to subsidised medicines, with a second dataset
 * of their prescriptions. On a valid search it sets the template, shows progress and starts a
 * background load. The worker fetches both lists for the chosen dates and the current user and
 * packs them into one result list. The completion handler clears old data sources, re-enables the
 * generate button, and on success sets the date and print-time parameters and binds each list to
 * its named dataset before refreshing. The search panel created in OnViewSet is the shared state
 * that both handlers cast back to read the period.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    /// <summary>
    /// Presenter for the list of pensioners entitled to subsidised medicines, with a second dataset
    /// of their prescriptions.
    /// </summary>
    class PensionersReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Граждане старше трудоспособного возраста, имеющие право на льготное лекарственное обеспечение";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Later code casts the search panel back to PensionersReportParameters, so replacing
            // it with another type breaks the worker and the completion handler.
            TypedView.JournalSearch = new PensionersReportParameters();
            TypedView.JournalSearch.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
        }
        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            // Invalid parameters are reported as a business error and no load starts, so the
            // viewer keeps its previous content.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            // The template is set before the load so that the completion handler only has to bind
            // data and parameters.
            TypedView.EntityReportViewer.ReportPath = "Reports\\PensionersReport\\PensionersReport.rdlc";
            TypedView.ShowProgress = true;
            //запускаем асинхронную загрузку данных отчета
            RunAsyncLoad(args);
        }
        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<object> objects = new List<object>();
            SearchEventExtArgs args = (SearchEventExtArgs)e.Argument;

            // Two server calls run one after the other on the worker thread; if either throws, the
            // exception arrives in the completion handler's Error and nothing is shown.
            List<PensionerReport> result = GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance.GetPensionerBenefits(((PensionersReportParameters)TypedView.JournalSearch).StartDate, ((PensionersReportParameters)TypedView.JournalSearch).EndDate, User.Instance.UserId);
            objects.Add(result);


            List<PensionerReportByMNN> result2 = GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance.GetPensionerPrescriptions(((PensionersReportParameters)TypedView.JournalSearch).StartDate, ((PensionersReportParameters)TypedView.JournalSearch).EndDate, User.Instance.UserId);
            objects.Add(result2);

            e.Result = objects;
        }
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Clearing before the error check means a failed load shows no stale data, and a
            // repeated run does not stack a second set of datasets on the first.
            TypedView.EntityReportViewer.DataSources.Clear();

            // The generate button is re-enabled on both success and failure, so the user can
            // always retry.
            TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                OnException(e.Error);
                TypedView.ShowProgress = false;
                return;
            }
            List<ReportParameter> reportParams = new List<ReportParameter>();
            // Parameter names must match those declared in the template; dates are formatted with
            // the current culture's short pattern.
            reportParams.Add(new ReportParameter("StartDate", ((PensionersReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
            reportParams.Add(new ReportParameter("EndDate", ((PensionersReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));
            // Print time is taken when the report is bound, not when the data was requested.
            reportParams.Add(new ReportParameter("NowDateTime", DateTime.Now.ToString()));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParams);

            // Indexes 0 and 1 follow the order in which the worker added the lists; changing that
            // order breaks these casts.
            List<PensionerReport> result = (List<PensionerReport>)((List<object>)e.Result)[0];
            BindingSource bindingSource = new BindingSource(typeof(GALBERIX.DrugBenefit.Entities.PensionerReport), "");
            bindingSource.DataSource = result;
            // The data source name must match the dataset name in the report file, or the report
            // finds no rows for it.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PensionerReport", bindingSource));

            List<PensionerReportByMNN> result2 = (List<PensionerReportByMNN>)((List<object>)e.Result)[1];
            BindingSource bindingSource2 = new BindingSource(typeof(GALBERIX.DrugBenefit.Entities.PensionerReportByMNN), "");
            bindingSource2.DataSource = result2;
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PensionerReportByMNN", bindingSource2));

            TypedView.ShowProgress = false;
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
