/*
 * Shows one order as a local report: once the view is set, the order held as the presenter's
 * entity is bound as one report data source. Its positions, fetched from the directory by the
 * order's id, are bound as a second source, and the viewer is refreshed.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.Windows.Forms;
using Controls;
using Microsoft.Reporting.WinForms;

namespace Client
{
    //! Представитель формы вывода отчета по заявке
    class OrderReportPresenter : Presenter<IReportView>
    {  
        protected override string GetCaption()
        {
            return "Заявка";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            LoadData();
        }

        //! Осуществляет загрузку данных
        private void LoadData()
        {                        
            // With no entity, neither the report path nor any data source is set.
            if (base.Entity != null)
            {
                Order order = (Order)base.Entity;
                BindingSource orderBinding = new BindingSource(typeof(Order), "");
                orderBinding.DataSource = order;
                BindingSource orderPosBinding = new BindingSource(typeof(OrderPositionsView), "");
                orderPosBinding.DataSource = Directory<OrderPositionsView>.Get(Proxy.Instance,
                    new Condition("_orderId", Comparison.Equal, (base.Entity as Order).Id));
                base.TypedView.EntityReportViewer.ReportPath = "Reports\\Order\\Order.rdlc";
                // The data source names must match the dataset names declared in the .rdlc file,
                // or the report cannot find its data.
                base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_Order", orderBinding));
                base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_OrderPositionsView", orderPosBinding));
                base.TypedView.EntityReportViewer.RefreshReport();                
            }            
        }       
    }
}
