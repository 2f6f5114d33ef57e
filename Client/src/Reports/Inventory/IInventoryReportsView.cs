/*
 * Inventory reports view contract. A consumer assigns the XtraReport through a write-only
 * property, supplies data and document binding sources, and calls ActivateReport.
 */
using System.Windows.Forms;

namespace Client.Reports.Inventory
{
    internal interface IInventoryReportsView : IView
    {
        void ActivateReport();
        DevExpress.XtraReports.UI.XtraReport Report { set; }
        BindingSource BindingData { get; }
        BindingSource BindingDocument { get; }
        bool PrintCounts { get; set; }
    }
}
