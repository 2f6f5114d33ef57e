/*
 * Loads the inventory's position rows on a background worker, then builds the report in the view.
 * OnViewSet first binds the document header and shows progress. The completion handler hides
 * progress, then either reports the error or binds the rows and activates the report.
 */
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Loads the stored lines of the inventory and shows them in the view's report.
    /// </summary>
    internal class InventoryReportsPresenter : Presenter<IInventoryReportsView>
    {
        public InventoryDocument Inventory { get; set; }

        public bool PrintCounts { get; set; }

        protected override string GetCaption()
        {
            return string.Format("Инвентаризация №{0} [печать]", Inventory.DocNumber);
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // This must reach the view before ActivateReport, which copies it into the report.
            TypedView.PrintCounts = PrintCounts;
            TypedView.BindingDocument.DataSource = Inventory;
            TypedView.ShowProgress = true;
            RunAsyncLoad(Inventory.Id);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = Directory<InventoryPositionView>.Get(Proxy.Instance, new Condition("_inventoryId", Comparison.Equal, e.Argument));
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            // On failure the report is never activated, so the preview stays empty.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ActivateReport();
        }
    }
}
