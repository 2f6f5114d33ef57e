/*
 * Builds one of two monthly prescription reports in a local report viewer, picked by BuhType. When
 * the view is set, it installs a BuhReportParams search control and chooses the report file, so
 * BuhType must be set first. A search checks validation, locks the generate action, shows progress
 * and starts a background load. The worker fetches PrescriptionView rows for the search condition.
 * On completion the presenter unlocks the view, binds the rows and the month and year parameters,
 * and refreshes the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Приложения 2 и 4 к закону ФОМС: рецепты, отпущенные за выбранный месяц.
    /// </summary>
    class BuhReportsPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// 1 - приложение 2, 2 - приложение 4; chooses the report file. Set before the view.
        /// </summary>
        public int BuhType { get; set; }

        protected override string GetCaption()
        {
            // BuhType 1 gives appendix 2; any other value, not only 2, gives appendix 4.
            return String.Format("Приложение {0} к закону ФОМС от 30.12.2004 №92", BuhType == 1 ? 2 : 4);
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new BuhReportParams();
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            // For example, BuhType 2 gives Reports\BuhReport2\BuhReport2.rdlc; changing BuhType
            // after this point does not change the path.
            TypedView.EntityReportViewer.ReportPath = String.Format(@"Reports\BuhReport{0}\BuhReport{0}.rdlc", BuhType);
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Cleared before validation, so even a rejected search leaves an empty report instead
            // of the previous data.
            TypedView.EntityReportViewer.DataSources.Clear();
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            // Locked so no second search starts while a load is running; completion unlocks it.
            TypedView.GenerateReportEnabled = false;
            TypedView.ShowProgress = true;
            RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; e.Argument is the condition passed to RunAsyncLoad.
            e.Result = Directory<PrescriptionView>.Get(Proxy.Instance, (ICondition)e.Argument);
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unlocked before the error check, so a failed load does not leave the view locked.
            TypedView.GenerateReportEnabled = true;
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            BindingSource bs = new BindingSource(typeof(PrescriptionView), "");
            bs.DataSource = e.Result;
            // The data source name must match the dataset name in the report file, or the report
            // finds no data.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PrescriptionView", bs));

            BuhReportParams parameters = (BuhReportParams)TypedView.JournalSearch;
            List<ReportParameter> list = new List<ReportParameter>();
            // Parameter names must match those in the report file; the year is passed as its
            // string form.
            list.Add(new ReportParameter("month", parameters.Month.Value));
            list.Add(new ReportParameter("year", parameters.Year.ToString()));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(list);
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
