/*
 * Builds and prints the stock remains and movement report. When the view is attached, it
 * subscribes to the view's print and refresh events and loads the lookup directories in the
 * background. Each refresh reloads the report rows. Both loads run through one worker that
 * branches on e.Argument and returns a List<object>. The completion handler tells the two results
 * apart by their count, so the order in which DoWork adds directory lists must match the indices
 * it reads back. Print combines title lines and the view's report grid into one modal preview.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Controls.PrintingLinks;
using Controls;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.ComponentModel;
namespace Client
{
    class CustomRemainsReportPresenter : Presenter<ICustomReportView>
    {
        protected override string GetCaption()
        {
            return "Остатки и движение товара";
        }

        /// <summary>
        /// Runs when the view is attached. It wires the print and refresh handlers, turns on the
        /// progress indicator and starts the directory load with true. Only
        /// LoadEntityBck_RunWorkerCompleted turns the progress indicator off again, on success and
        /// on error alike.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshMasterDetailGrid += new EventHandler(TypedView_RefreshMasterDetailGrid);
            TypedView.ShowProgress = true;
            
            RunAsyncLoad(true);
        }

        /// <summary>
        /// Starts a report load only (false). When it completes, only RemainsBindingSource is
        /// rebound; the lookup lists bound at start stay as they are.
        /// </summary>
        void TypedView_RefreshMasterDetailGrid(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            RunAsyncLoad(false);
        }

        /// <summary>
        /// With e.Argument true, it fetches seven lookup lists in a fixed order: grouped drugs,
        /// pharmacy or warehouse organizations, warehouse divisions, vendors, names with _isMnn
        /// true, names with _isMnn false, and pharmacological groups. With false, it fetches report
        /// rows for the view's grouping, visual grouping and filters, and returns them as the
        /// single element.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            if ((bool)e.Argument)
            {
                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
                drugs = DrugHelper.GetDrugViewGroups(drugs);
                result.Add(drugs);

                // Because the operation is Or, an organization matches if its type is either
                // Pharmacy or Warehouse.
                LogicalOperation operation = new LogicalOperation(LogicalOperationType.Or);
                operation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                operation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));
                List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance, operation);
                result.Add(organizations);

                // The rows are copied into a new list, so the RemoveAll below changes only this
                // copy.
                List<WarehouseDivision> divisions = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance));
                // For a pharmacy user, the predicate returns true only for the receiving and
                // not-received divisions. Those two are removed and every other division is kept.
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    divisions.RemoveAll(delegate(WarehouseDivision div) { if (div.Id != ConstDirectory.Inst.ReceivingDivision && div.Id != ConstDirectory.Inst.NotReceivedDivision)return false; return true; });
                    
                }
                result.Add(divisions);

                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
                List<OrganizationView> contractors = Directory<OrganizationView>.Get(Proxy.Instance, conditions);
                result.Add(contractors);

                // This And operation is reused. First it fetches non-deleted names with _isMnn
                // true; after Clear, the same object fetches non-deleted names with _isMnn false.
                // Each Get has already returned before its conditions are cleared.
                LogicalOperation eOpearation = new LogicalOperation(LogicalOperationType.And);
                eOpearation.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));
                eOpearation.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                List<DrugName> mnn = Directory<DrugName>.Get(Proxy.Instance, eOpearation);
                result.Add(mnn);

                eOpearation.Conditions.Clear();
                eOpearation.Conditions.Add(new Condition("_isMnn", Comparison.Equal, false));
                eOpearation.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                List<DrugName> trn = Directory<DrugName>.Get(Proxy.Instance, eOpearation);
                result.Add(trn);

                // The vendor condition list is reused the same way, now holding only the
                // non-deleted test for pharmacological groups.
                conditions.Clear();
                conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                List<PharmacologicalGroup> pharmGroups = Directory<PharmacologicalGroup>.Get(Proxy.Instance, conditions);
                result.Add(pharmGroups);

                
                
            }
            else
            {
                List<RemainsCustomReport> list = new List<RemainsCustomReport>();
                List<RemainsCustomReport> toShow =  RemainsCustomReport.GetRemains(Proxy.Instance, TypedView.Grouping, TypedView.VisualGrouping, TypedView.Filters, User.Instance.UserId);
                // A row is kept when at least one total field chosen in the view is non-zero for
                // it. For example, with InputCount and OutputCount selected, a row with InputCount
                // 0 and OutputCount 5 is added when the second field is checked. A row whose
                // selected totals are all 0 is dropped, and if no total field is selected, every
                // row is dropped.
                foreach (RemainsCustomReport report in toShow)
                {
                    bool toAdd = false;
                    foreach (CustomReportTotals row in TypedView.TotalFields)
                    {
                        CustomReportTotals tmp = (CustomReportTotals)row;
                        // A total value not listed in this switch leaves toAdd unchanged.
                        switch (tmp)
                        {
                            case CustomReportTotals.FinishCount:
                                if (report.FinishCount != 0) toAdd = true;
                                break;
                            case CustomReportTotals.FinishSumPrice:
                                if (report.FinishSumPrice != 0) toAdd = true;
                                break;
                            case CustomReportTotals.InputCount:
                                if (report.InputCount != 0) toAdd = true;
                                break;
                            case CustomReportTotals.InputSumPrice:
                                if (report.InputSumPrice != 0) toAdd = true;
                                break;
                            case CustomReportTotals.OutputCount:
                                if (report.OutputCount != 0) toAdd = true;
                                break;
                            case CustomReportTotals.OutputSumPrice:
                                if (report.OutputSumPrice != 0) toAdd = true;
                                break;
                            case CustomReportTotals.StartCount:
                                if (report.StartCount != 0) toAdd = true;
                                break;
                            case CustomReportTotals.StartSumPrice:
                                if (report.StartSumPrice != 0) toAdd = true;
                                break;


                        }
                        // The break ends the field loop at the first non-zero total, so each row
                        // is added at most once.
                        if (toAdd) 
                        {
                            list.Add(report);
                            break;
                        }
                    }
                }

                

                // Returned as the only element, so the completion handler sees a count of 1 and
                // binds it as report rows.
                result.Add(list);
            }

            e.Result = result;
        }

        /// <summary>
        /// On error, it hides progress and hands the exception to OnException without binding
        /// anything.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // A count above one means the directory branch ran and produced seven lists. Indices 0
            // to 6 follow the order of result.Add in DoWork, so adding or reordering a list there
            // must be mirrored here. The budget and period lists come from ConstDirectory, not
            // from the worker.
            if ((e.Result as List<object>).Count > 1)
            {
                TypedView.BindingList["drug"].DataSource = (e.Result as List<object>)[0];
                TypedView.BindingList["organization"].DataSource = (e.Result as List<object>)[1];
                TypedView.BindingList["warehouseDivision"].DataSource = (e.Result as List<object>)[2];
                TypedView.BindingList["budget"].DataSource = ConstDirectory.Inst.FinSource;
                TypedView.BindingList["period"].DataSource = ConstDirectory.Inst.PurchasePeriod;
                TypedView.BindingList["contractor"].DataSource = (e.Result as List<object>)[3];
                TypedView.BindingList["mnn"].DataSource = (e.Result as List<object>)[4];
                TypedView.BindingList["trn"].DataSource = (e.Result as List<object>)[5];
                TypedView.BindingList["pharmGroup"].DataSource = (e.Result as List<object>)[6];
            }
            else
            {
                TypedView.RemainsBindingSource.DataSource = (e.Result as List<object>)[0];
            }
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// The composite link concatenates its parts in the order they are added: the 14 pt title,
        /// the 10 pt sub-header and the report grid. The preview is then shown modally.
        /// </summary>
        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;

            CompositeLink link = new CompositeLink(ps);

            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 14));
            header.List = new string[2];
            // Without a start date, the title names only the end date as a remains snapshot. With
            // one, it names the start to end period.
            if (TypedView.StartDate != null)
                header.List[0] = "Движение товаров за период " + TypedView.StartDate.Value.ToShortDateString() +
                " - " + TypedView.EndDate.ToShortDateString();
            else
                header.List[0] = "Остатки товаров на " + TypedView.EndDate.ToShortDateString();

            // A single space keeps a blank second line under the title.
            header.List[1] = " ";
            header.CreateDocument(ps);
            link.Links.Add(header);

            WrappedStringListHeaderLink subHeader = new WrappedStringListHeaderLink(new Font("Arial", 10));
            subHeader.CreateDocument(ps);
            link.Links.Add(subHeader);

            PrintableComponentLink pcLink = new PrintableComponentLink(ps);
            pcLink.Component = TypedView.ReportGrid;
            pcLink.CreateDocument(ps);
            link.Links.Add(pcLink);

            link.CreateDocument(ps);

            // Hides the preview's main menu, and below, hides every command in the array, so only
            // the other commands stay available.
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;

            ps.SetCommandVisibility(new PrintingSystemCommand[] {
                (PrintingSystemCommand)24, (PrintingSystemCommand)63, (PrintingSystemCommand)9, (PrintingSystemCommand)58,
                (PrintingSystemCommand)62, (PrintingSystemCommand)7, (PrintingSystemCommand)3, (PrintingSystemCommand)57,
                (PrintingSystemCommand)23, (PrintingSystemCommand)26, (PrintingSystemCommand)42, (PrintingSystemCommand)28,
                (PrintingSystemCommand)39, (PrintingSystemCommand)43, (PrintingSystemCommand)40, (PrintingSystemCommand)46,
                (PrintingSystemCommand)41, (PrintingSystemCommand)44, (PrintingSystemCommand)33, (PrintingSystemCommand)36 },
                DevExpress.XtraPrinting.CommandVisibility.None);

            // Sets A4 portrait, then applies the default printer's settings as selected by the
            // PrinterSettingsUsing flags.
            ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ps.PageSettings.Landscape = false;
            ps.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true,true));
            
            ps.PreviewFormEx.ShowDialog();
        }
    }
}
