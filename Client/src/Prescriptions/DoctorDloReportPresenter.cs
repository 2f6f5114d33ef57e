/*
 * Fills a local RDLC report listing doctors and paramedics who may write out prescriptions. When
 * the view is set, the presenter points the report viewer at its report file and starts a
 * background load. The worker queries DoctorPermission records through the shared proxy instance
 * and hands the list on as its result. The completion handler binds that list to the report's
 * named data source and refreshes the viewer.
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
    /// Presenter для отчета Справочник врачей и фельдшеров
    /// </summary>
    internal class DoctorDloReportPresenter : Presenter<IReportView>
    {
        #region Protected methods
        protected override string GetCaption()
        {
            return "Справочник врачей и фельдшеров";
        }
        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.EntityReportViewer.ReportPath = "Reports\\DoctorDlo\\DoctorDlo.rdlc";
            // Null is passed as the worker argument because the filter is built inside
            // LoadEntityBck_DoWork rather than supplied by a search form.
            RunAsyncLoad(null);
        }
        #endregion

        #region Private methods

        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The two conditions are combined with AND: a doctor is listed only with the
            // prescription-writing permission code and when not discharged.
            LogicalOperation logicOperation = new LogicalOperation(LogicalOperationType.And);
            logicOperation.Conditions.Add(new Condition("_employeePermissionCodeId", 
                Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));
            logicOperation.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));

            // The list becomes e.Result, which the completion handler casts back to
            // List<DoctorPermission>.
            List< DoctorPermission> doctorPermissions = Directory<DoctorPermission>.Get(Proxy.Instance, logicOperation);

            e.Result = doctorPermissions;

        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On failure the error is passed to OnException and the viewer gets no data source and
            // no refresh.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<DoctorPermission> doctorPermissions = (List<DoctorPermission>)e.Result;
            
            System.Windows.Forms.BindingSource doctorPermissionBindingSource = new System.Windows.Forms.BindingSource();
            doctorPermissionBindingSource.DataMember = "";
            doctorPermissionBindingSource.DataSource = typeof(DoctorPermission);
            // The type assignment on the line before is replaced here at once, so the report reads
            // the actual list.
            doctorPermissionBindingSource.DataSource = doctorPermissions;
            // The data source name must match the dataset name declared in the RDLC file, or the
            // report cannot find its rows.
            TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DrugBenefit_Entities_DoctorPermission", doctorPermissionBindingSource));
            TypedView.EntityReportViewer.RefreshReport();

        }
        #endregion
    }
}
