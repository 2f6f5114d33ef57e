/*
 * Runs a report on prescription counts in two background passes that share one worker pair.
 * Setting the view installs a PrReportByBenefitParameters panel and starts a load with a null
 * argument, which fetches organizations and budget sources for the panel's lookups. A valid search
 * sets the report path and starts a second load with the panel's argument dictionary, which asks
 * the proxy for PrReportByBenefit rows. The completion handler tells the two passes apart by
 * result type: rows or an error go to the report viewer, and a List<object> fills the panel's
 * LPUSource and BudgetSource.
 */
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;
using Microsoft.Reporting.WinForms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Controls;

namespace Client
{
    /// <summary>
    /// Presenter для отчета "Сведения по льготникам"
    /// </summary>
    class PrReportByBenefitPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// Получение заголовка докмента
        /// </summary>
        /// <returns>заголовок документа</returns>
        protected override string GetCaption()
        {
            return "Сведения о количестве рецептов";
        }


        /// <summary>
        /// Событие вызываеться после установки View
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new PrReportByBenefitParameters();
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(this.JournalSearch_SearchBegin);
            TypedView.ShowProgress = true;
            // The null argument selects the lookup branch in LoadEntityBck_DoWork.
            RunAsyncLoad(null);
        }

        /// <summary>
        /// Обработчик события формирования отчета
        /// </summary>
        /// <param name="args">параметры запуска отчета</param>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid input is reported as a BusinessLogicException and no load starts.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
            }
            else
            {
                TypedView.EntityReportViewer.ReportPath = "Reports\\PrReportByBenefit\\PrReportByBenefit.rdlc";
                TypedView.ShowProgress = true;
                // The cast requires the panel to raise SearchEventExtArgs. Its Args dictionary
                // becomes the DoWork argument.
                this.RunAsyncLoad(((SearchEventExtArgs)args).Args);
            }
        }

        /// <summary>
        /// событие инициации фоновой загрузки данных. выполняется фоновый поток. все
        /// действия в памяти, работы с графикой быть не должно
        /// </summary>
        /// <param name="sender">Объект, который вызвал событие</param>
        /// <param name="e">Аргументы события</param>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                // All six keys read below must be present with matching types. A missing key or
                // bad cast throws here, and the completion handler receives it in e.Error.
                Dictionary<string, object> condition = (Dictionary<string, object>)e.Argument;

                List<PrReportByBenefit> entity = Proxy.Instance.GetPrReportByBenefit(
                    (Budget)condition["Budget"],
                    (System.Guid?)condition["HCU"],
                    (System.DateTime?)condition["WriteOutStartDate"],
                    (System.DateTime?)condition["WriteOutEndDate"],
                    (System.DateTime?)condition["ReleaseStartDate"],
                    (System.DateTime?)condition["ReleaseEndDate"],
                    User.Instance.UserId
                    );
                e.Result = entity;
            }
            else
            {
                List<object> result = new List<object>();

                List<OrganizationView> lpus = null; 

                // Users allowed to manage all organizations get every organization of the LPU
                // type. Other users get only their own organization, matched by id.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    ICondition lpuCondition = new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu);
                    lpus = Directory<OrganizationView>.Get(Proxy.Instance, lpuCondition);
                }
                else
                {
                    ICondition lpuCondition = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                    lpus = Directory<OrganizationView>.Get(Proxy.Instance, lpuCondition);
                }

                // Order matters: the completion handler reads index 0 as organizations and index 1
                // as budget sources.
                result.Add(lpus);
                result.Add(ConstDirectory.Inst.FinSource);

                e.Result = result;
            }

        }

        /// <summary>
        /// событие завершения фоновой загрузки. выполнение происходит в основном потоке
        /// </summary>
        /// <param name="sender">Объект, который вызвал событие</param>
        /// <param name="e">Аргументы события</param>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            // An error from either pass takes this branch. It clears the report data and
            // re-enables generation, then reports the error, so a failed lookup load leaves the
            // panel's lookups unfilled.
            if (e.Error != null || e.Result is List<PrReportByBenefit>)
            {
                TypedView.EntityReportViewer.DataSources.Clear();
                TypedView.GenerateReportEnabled = true;

                if (e.Error != null)
                {
                    OnException(e.Error);
                }
                else
                {
                    List<ReportParameter> paramList = new List<ReportParameter>();
                    // Each date is passed as a short date string, or as a null value when unset,
                    // so all six report parameters are always supplied before rendering.
                    if (((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutStartDate != null)
                        paramList.Add(new ReportParameter("WriteOutStartDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutStartDate.Value.ToShortDateString()));
                    else
                        paramList.Add(new ReportParameter("WriteOutStartDate", (string)null));

                    if (((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutEndDate != null)
                        paramList.Add(new ReportParameter("WriteOutEndDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutEndDate.Value.ToShortDateString()));
                    else
                        paramList.Add(new ReportParameter("WriteOutEndDate", (string)null));

                    if (((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseStartDate != null)
                        paramList.Add(new ReportParameter("ReleaseStartDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseStartDate.Value.ToShortDateString()));
                    else
                        paramList.Add(new ReportParameter("ReleaseStartDate", (string)null));

                    if (((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseEndDate != null)
                        paramList.Add(new ReportParameter("ReleaseEndDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseEndDate.Value.ToShortDateString()));
                    else
                        paramList.Add(new ReportParameter("ReleaseEndDate", (string)null));

                    paramList.Add(new ReportParameter("Budget", ((PrReportByBenefitParameters)TypedView.JournalSearch).BudgetName));
                    paramList.Add(new ReportParameter("OrgName", ((PrReportByBenefitParameters)TypedView.JournalSearch).OrgName));
                    
                    TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(paramList);

                    List<PrReportByBenefit> model = (List<PrReportByBenefit>)e.Result;
                    // The type argument gives the source its item schema, and the loaded list then
                    // replaces it as the data.
                    System.Windows.Forms.BindingSource bssrc = new System.Windows.Forms.BindingSource(typeof(PrReportByBenefit), "");
                    bssrc.DataSource = model;

                    // This name must match the data set name used in the report definition file.
                    TypedView.EntityReportViewer.DataSources.Add(
                        new ReportDataSource("GT_DrugBenefit_Entities_PrReportByBenefit", bssrc));

                    TypedView.EntityReportViewer.RefreshReport();
                }
            }
            else
            {
                ((PrReportByBenefitParameters)TypedView.JournalSearch).LPUSource.DataSource = ((List<object>)e.Result)[0];
                ((PrReportByBenefitParameters)TypedView.JournalSearch).BudgetSource.DataSource = ((List<object>)e.Result)[1];
            }
        }
    }
}
