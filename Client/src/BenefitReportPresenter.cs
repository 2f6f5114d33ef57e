/*
 * Builds the beneficiary list report. When the view is attached, a BenefitReportParameters panel
 * is installed and a background load runs with no condition, which fills the panel's organization
 * and budget sources. Each search from that panel runs the same load again with the panel's
 * condition, this time fetching BenefitView records. Both loads share LoadEntityBck_DoWork and
 * LoadEntityBck_RunWorkerCompleted, and the completion handler tells them apart by the runtime
 * type of the result.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;
using System.Windows.Forms;
using Controls;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Класс представления отчёта по списку льготников.
    /// </summary>
    class BenefitReportPresenter : Presenter<IReportView>
    {
        #region Формирование журнала

        /// <summary>
        /// Возвращает заголовок.
        /// </summary>
        /// <returns>список льготников.</returns>
        protected override string GetCaption()
        {
            return "Список льготников";
        }

        /// <summary>
        /// Вызывется из базового класса после установки представления. 
        /// </summary>
        /// <remarks>Инициализирует представление.</remarks>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            // The panel must be installed and subscribed before the first load, because the
            // completion handler casts JournalSearch to BenefitReportParameters to fill its
            // sources; the null argument selects the organization branch of LoadEntityBck_DoWork.
            base.TypedView.JournalSearch = new BenefitReportParameters();
            base.TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            base.RunAsyncLoad(null);
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            base.TypedView.EntityReportViewer.ReportPath = @"Reports\BenefitReport\BenefitReport.rdlc";

            base.TypedView.ShowProgress = true;
            base.RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument == null)
            {
                // Users with this action get every organization of type Lpu as a list. Others get
                // only their own organization as a single OrganizationView, so the result type
                // differs between the branches.
                if (User.Instance.Actions.Contains(ActionCode.Can_read_reference_table_of_SU_of_LPU))
                {
                    List<OrganizationView> listLPU = Directory<OrganizationView>.Get(Proxy.Instance,
                                                   new Condition("_organizationTypeId",
                                                                 Comparison.Equal,
                                                                 OrganizationType.Lpu));
                    e.Result = listLPU;
                } else
                {
                    // Taking element [0] requires the lookup by the user's OrganizationId to
                    // return at least one row.
                    OrganizationView listLPU = Directory<OrganizationView>.Get(Proxy.Instance,
                                               new Condition("_id",
                                                             Comparison.Equal,
                                                             User.Instance.OrganizationId))[0];
                    e.Result = listLPU;
                }
            }
            else
            {
                // The search condition is extended in place, so the added clauses end up on the
                // caller's LogicalOperation instance.
                LogicalOperation condition = (LogicalOperation)e.Argument;
                condition.Conditions.Add(new Condition
                    ("_active",
                    Comparison.Equal,
                    true));

                // Keeps benefits with no cancel date or a cancel date on or after today: one
                // cancelled today still appears, one cancelled yesterday does not.
                // DateTime.Now.Date drops the time so the comparison is by calendar day.
                LogicalOperation notCancelledCondition = new LogicalOperation(LogicalOperationType.Or);
                notCancelledCondition.Conditions.Add(new Condition
                    ("_cancelDate",
                    Comparison.Equal,
                    null));
                notCancelledCondition.Conditions.Add(new Condition
                    ("_cancelDate",
                    Comparison.GreaterOrEqual,
                    DateTime.Now.Date));

                condition.Conditions.Add(notCancelledCondition);

                List<BenefitView> reports = Directory<BenefitView>.Get(Proxy.Instance, condition);
                e.Result = reports;
            }
        }
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The report button is re-enabled and progress hidden before OnException, so the user
            // can retry after a failed load.
            if (e.Error != null)
            {
                this.TypedView.GenerateReportEnabled = true;
                base.TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // A BenefitView list, even an empty one, comes from a search. Anything else comes from
            // the initial load and fills the panel's sources. A single organization set as a
            // BindingSource DataSource shows as a one-item list.
            if (e.Result is List<BenefitView>)
            {
                base.TypedView.EntityReportViewer.DataSources.Clear();
                this.TypedView.GenerateReportEnabled = true;

                List<BenefitView> reports = (List<BenefitView>)e.Result;
                BindingSource s = new BindingSource(typeof(BenefitView), "");
                s.DataSource = reports;

                // This name has to match the dataset name in the report definition, or the report
                // cannot find its data.
                base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_BenefitView", s));

                base.TypedView.ShowProgress = false;

                base.TypedView.EntityReportViewer.RefreshReport();
            } else
            {
                ((BenefitReportParameters)this.TypedView.JournalSearch).OrganizationViewBindingSource.DataSource = e.Result;
                ((BenefitReportParameters)this.TypedView.JournalSearch).BudgetSource.DataSource = ConstDirectory.Inst.FinSource;
            }
        }

       
    }
    #endregion
}
