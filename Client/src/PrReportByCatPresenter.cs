/*
 * Produces a per-category report of DrugReportByCat rows for a chosen period. A
 * PensionersReportParameters panel supplies the start and end dates. A valid search sets the
 * template, shows progress and starts the background load, whose worker asks the proxy for rows
 * for that period and the current user. The completion handler re-enables report generation, then
 * either reports the error or passes the dates as parameters, binds the rows and refreshes the
 * viewer.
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
    class PrReportByCatPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Отчет по организации обеспечения граждан ЛС по категориям";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new PensionersReportParameters();
            TypedView.JournalSearch.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
        }
        /// <summary>
        /// Invalid panel input is reported as a BusinessLogicException, and no load starts.
        /// </summary>
        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            DateTime dtBegin = ((PensionersReportParameters)TypedView.JournalSearch).StartDate;
            DateTime dtEnd = ((PensionersReportParameters)TypedView.JournalSearch).EndDate;
            // The template is set on each search, before the load starts, so the completion
            // handler binds data to it.
            TypedView.EntityReportViewer.ReportPath = "Reports\\PrReportByCat\\PrReportByCatReport.rdlc";
            // Progress stays visible until the completion handler hides it on either outcome.
            TypedView.ShowProgress = true;
            //запускаем асинхронную загрузку данных отчета
            RunAsyncLoad(args);
        }
        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<object> objects = new List<object>();
            SearchEventExtArgs args = (SearchEventExtArgs)e.Argument;

            // Runs on the background worker, so the proxy call does not block the UI; the dates
            // are read from the search panel at this moment and the current user's id is passed
            // along.
            List<DrugReportByCat> result = GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance.DrugReportByCat(((PensionersReportParameters)TypedView.JournalSearch).StartDate, ((PensionersReportParameters)TypedView.JournalSearch).EndDate, User.Instance.UserId);
            // The result travels wrapped in a list, and the completion handler reads it back from
            // index 0.
            objects.Add(result);

            e.Result = objects;
        }
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Cleared before the error check, so a failed load leaves the viewer with no data
            // source.
            TypedView.EntityReportViewer.DataSources.Clear();

            // Report generation is re-enabled whether or not the load failed.
            TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                OnException(e.Error);
                TypedView.ShowProgress = false;
                return;
            }
            List<ReportParameter> reportParams = new List<ReportParameter>();
            // ToShortDateString formats with the current culture, so the parameter text follows
            // the user's locale.
            reportParams.Add(new ReportParameter("StartDate", ((PensionersReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
            reportParams.Add(new ReportParameter("EndDate", ((PensionersReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParams);

            List<DrugReportByCat> result1 = (List<DrugReportByCat>)((List<object>)e.Result)[0];
            BindingSource bindingSource1 = new BindingSource(typeof(GALBERIX.DrugBenefit.Entities.DrugReportByCat), "");
            bindingSource1.DataSource = result1;
            // The data source name must match the dataset name in PrReportByCatReport.rdlc.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DrugReportByCat", bindingSource1));

            TypedView.ShowProgress = false;
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
