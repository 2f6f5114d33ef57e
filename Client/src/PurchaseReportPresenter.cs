/*
 * Shows a purchase in a report viewer. Once the view is set, the purchase and its Positions are
 * wrapped in binding sources and added under the report's data source names, and then the report
 * is refreshed.
 */
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Prints a purchase: its header and its positions.
    /// </summary>
    class PurchaseReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Закупка";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            Purchase purchase = Entity as Purchase;
            // With no Purchase entity, the viewer is left without a report path or data.
            if (purchase == null)
                return;
            BindingSource purchaseBinding = new BindingSource(typeof(Purchase), "");
            purchaseBinding.DataSource = purchase;
            BindingSource positionsBinding = new BindingSource(typeof(PurchasePositionView), "");
            positionsBinding.DataSource = purchase.Positions;
            TypedView.EntityReportViewer.ReportPath = "Reports\\Purchase\\Purchase.rdlc";
            // These names must match the dataset names inside Purchase.rdlc, or the report gets no
            // data.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_Purchase", purchaseBinding));
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PurchasePositionView", positionsBinding));
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
