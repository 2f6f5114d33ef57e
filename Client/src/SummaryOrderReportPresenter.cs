/*
 * Shows a summary order report built from positions passed in through Positions. The report loads
 * when the view is set, so Positions must be assigned first; with no positions, nothing is shown.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Reporting.WinForms;

namespace Client
{
    class SummaryOrderReportPresenter: Presenter<IReportView>
    {
        List<SummaryOrderPosition> _positions;
        protected override string GetCaption()
        {
            return "Сводная Заявка";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            LoadData();
        }

        public List<SummaryOrderPosition> Positions
        {
            set { _positions = value; }
        }

        private void LoadData()
        {
            if (_positions != null)
            {
                BindingSource itemStockBindingSource = new BindingSource(typeof(SummaryOrderPosition), "");
                itemStockBindingSource.DataSource = _positions;
                TypedView.EntityReportViewer.ReportPath = "Reports\\SummaryOrder\\SummaryOrder.rdlc";
                // The data source name must match the dataset name in the rdlc report definition,
                // or the report finds no data.
                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_SummaryOrderPosition", itemStockBindingSource));
                TypedView.EntityReportViewer.RefreshReport();
            }
        }
    }
}
