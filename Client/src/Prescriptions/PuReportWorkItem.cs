/*
 * Builds the 0-39 PU report from prescriptions matched by a user-entered search. Setting the view
 * installs a _039PuParams search control and the report path; the search event validates input,
 * disables report generation and starts a background load with the search condition. The worker
 * fetches PrescriptionView rows and wraps them in a binding source. The completion handler
 * re-enables generation, adds that source plus the employee chosen on the search control, passes
 * period and year as report parameters and refreshes.
 */
using System;
using Controls;
using GALBERIX.ValidationErrors;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
namespace Client
{
    /// <summary>
    /// WorkItem для '0-39 ПУ'
    /// </summary>
    public class PuReportWorkItem : WorkItem
    {
        public PuReportWorkItem()
        {
            IView view = (IView)new ReportViewPanel();

            Presenter = new PuReportPresenter();
            Presenter.View = view;
        }
    }
    /// <summary>
    /// Presenter для '0-39 ПУ'
    /// </summary>
    internal class PuReportPresenter : Presenter<IReportView>
    {
        #region Protected methods
        protected override string GetCaption()
        {
            return "0-39 ПУ";
        }
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new _039PuParams();
            // Each search raises SearchBegin, which drives every report load; nothing is loaded
            // when the view is set.
            TypedView.JournalSearch.SearchBegin += 
                new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.EntityReportViewer.ReportPath = "Reports\\039-PU\\039-PU.rdlc";
        }
        #endregion

        #region Private methods
        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Data sources are cleared first, so an invalid search leaves an empty report rather
            // than stale data.
            TypedView.EntityReportViewer.DataSources.Clear();
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            // Re-enabled in the completion handler whether the load succeeds or fails.
            TypedView.GenerateReportEnabled = false;
            RunAsyncLoad(args.Condition); 
        }
        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The condition comes from the search control; the as cast yields null if the argument
            // is not an ICondition.
            ICondition condition = e.Argument as ICondition;

            List<Object> result = new List<object>();
            var prescriptionItems = Directory<PrescriptionView>.Get (Proxy.Instance, condition);

            System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
            bs.DataMember  = "";
            bs.DataSource = typeof(PrescriptionView);
            bs.DataSource = prescriptionItems;
            // The binding source is built on the worker and returned as the first list element,
            // which the completion handler reads as list[0].
            result.Add(bs);
            
            e.Result = result;
        }
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            TypedView.EntityReportViewer.DataSources.Clear();
            TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<object> list = (List<object>)e.Result;
            System.Windows.Forms.BindingSource bs = (System.Windows.Forms.BindingSource)list[0];
            TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DrugBenefit_Entities_Prescription039View", bs));

            System.Windows.Forms.BindingSource bs2 = new System.Windows.Forms.BindingSource();
            bs2.DataMember = "";
            bs2.DataSource = typeof(DoctorView);
            // Employee, period and year are read from the search control at completion time, not
            // captured when the search began.
            bs2.DataSource = ((_039PuParams)TypedView.JournalSearch).Employee;
            TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DrugBenefit_Entities_DoctorView", bs2));

            List<ReportParameter> parameteres = new List<ReportParameter>();
            parameteres.Add(new ReportParameter("period", ((_039PuParams)TypedView.JournalSearch).Period));
            parameteres.Add(new ReportParameter("year", ((_039PuParams)TypedView.JournalSearch).Year));

            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameteres);

            TypedView.EntityReportViewer.RefreshReport();
        }
        #endregion
    }
}
