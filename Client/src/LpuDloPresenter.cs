/*
 * Shows a report of doctor permissions that carry the prescription-writing code. When the view is
 * attached, the template is set and a background load starts with no argument. The worker fetches
 * the matching DoctorPermission records through the proxy, and the completion handler binds them
 * as the report's data source and refreshes the viewer.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class LpuDloPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Перечень ЛПУ";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            
            // задаем шаблон
            TypedView.EntityReportViewer.ReportPath = "Reports\\LpuDlo\\LpuDlo.rdlc";

            RunAsyncLoad(null);
        }

        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The And group holds a single condition, so the filter is just permission code equal
            // to WriteOutPrescription.
            LogicalOperation opNot = new LogicalOperation(LogicalOperationType.And);
            opNot.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));

            List<DoctorPermission> result = Directory<DoctorPermission>.Get(Proxy.Instance, opNot);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On failure the error is reported and the viewer is left with no data source.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<DoctorPermission> dp = (List<DoctorPermission>)e.Result;

            BindingSource bindingSource = new BindingSource(typeof(GALBERIX.DrugBenefit.Entities.DoctorPermission), "");
            bindingSource.DataSource = dp;

            // The name must match the dataset in LpuDlo.rdlc. Sources are not cleared first,
            // because this presenter starts the load only from OnViewSet.
            TypedView.EntityReportViewer.DataSources.Add(
                new ReportDataSource("GT_DrugBenefit_Entities_DoctorPermission", bindingSource));

            TypedView.EntityReportViewer.RefreshReport();
        }

    }
}
