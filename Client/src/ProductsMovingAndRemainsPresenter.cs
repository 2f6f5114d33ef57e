/*
 * Builds a report of product movement and remaining stock, with lookup filters and a printable
 * preview. `OnViewSet` selects the first grouping option, hooks the print and refresh events and
 * starts a background load with `true`. The worker uses that flag to choose its work: `true`
 * fetches four lookup lists, and `false` fetches report rows for the current grouping and filters.
 * The completion handler tells the two results apart by their element count. Controls are reached
 * by position in `GetControls`: 0 is the date interval, 1 the organization lookup, 3 the grid, 4
 * the division lookup, 5 the budget lookup and 6 the grouping radio group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;

namespace Client
{
    class ProductsMovingAndRemainsPresenter : Presenter<IProductsMovingAndRemainsView>
    {
        protected override string GetCaption()
        {
            return "Ведомость движения товаров";
        }
        protected override void OnViewSet()
        {
            base.OnViewSet();
            (TypedView.GetControls()[6] as RadioGroup).SelectedIndex = 0;

            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshMasterDetailGrid += new EventHandler(TypedView_RefreshMasterDetailGrid);

            TypedView.ShowProgress = true;

            // `true` asks the worker for lookup data; later refreshes pass `false`.
            RunAsyncLoad(true);
        }

        private void TypedView_RefreshMasterDetailGrid(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;

            // Reloads only the report rows; the bound lookups stay as they are.
            RunAsyncLoad(false);
        }

        /// <summary>
        /// Returns the drug's `GroupId`.
        /// </summary>
        private int DrugToIdConverter(DrugView drug)
        {
            return drug.GroupId;
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> lst = new List<object>();
            // Reads the flag passed to `RunAsyncLoad`.
            if ((bool)e.Argument)
            {
                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
                drugs = DrugHelper.GetDrugViewGroups(drugs);
                lst.Add(drugs);

                // OR condition: organizations whose type is either Pharmacy or Warehouse.
                LogicalOperation condition = new LogicalOperation(LogicalOperationType.Or);
                condition.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                condition.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));

                List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance, condition);
                lst.Add(organizations);
                List<WarehouseDivision> divisions = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance));
                // For users from a pharmacy organization, the receiving and not-received divisions
                // are dropped. Other users see every division.
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    divisions.RemoveAll((WarehouseDivision div) =>
                    {
                        if (div.Id == ConstDirectory.Inst.ReceivingDivision || div.Id == ConstDirectory.Inst.NotReceivedDivision)
                            return true;
                        else
                            return false;
                    });
                }
                // The order of the adds matters: the completion handler binds `lst[0]`..`lst[3]`
                // as drugs, organizations, divisions and vendors.
                lst.Add(divisions);
                List<OrganizationView> vendors = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
                lst.Add(vendors);
            }
            else
            {
                // Organization is always the first grouping. For example, Organization or Drug
                // visual grouping gives [Organization, WarehouseDivision, FinanceSource], and any
                // other grouping leaves just [Organization].
                List<CustomReportGrouping> groups = new List<CustomReportGrouping>();
                groups.Add(CustomReportGrouping.Organization);
                switch (TypedView.VisualGrouping)
                {
                    case (CustomReportGrouping.Organization):
                        groups.Add(CustomReportGrouping.WarehouseDivision);
                        groups.Add(CustomReportGrouping.FinanceSource);
                        break;
                    case (CustomReportGrouping.Drug):
                        groups.Add(CustomReportGrouping.WarehouseDivision);
                        groups.Add(CustomReportGrouping.FinanceSource);
                        break;
                }

                List<RemainsCustomReport> rows;
                // The Drug grouping passes a list of Drug and Organization (`removeSort`) as the
                // fourth argument. Every other grouping passes `VisualGrouping` itself.
                if (TypedView.VisualGrouping != CustomReportGrouping.Drug)
                    rows = RemainsCustomReport.GetRemains(Proxy.Instance, groups, TypedView.VisualGrouping, TypedView.Filters, User.Instance.UserId);
                else
                {
                    List<CustomReportGrouping> removeSort = new List<CustomReportGrouping>();
                    removeSort.Add(CustomReportGrouping.Drug);
                    removeSort.Add(CustomReportGrouping.Organization);
                    rows = RemainsCustomReport.GetRemains(Proxy.Instance, groups, removeSort, TypedView.Filters, User.Instance.UserId);
                }

                // In Drug grouping, each row's group text becomes the drug name followed by its
                // series.
                if (TypedView.VisualGrouping == CustomReportGrouping.Drug)
                {
                    foreach (var item in rows)
                    {
                        item.GroupText = item.Drug + " серия " + item.DrugSeries;
                    }
                }
                // A single-element result marks this as a rows load in the completion handler.
                lst.Add(rows);
            }

            e.Result = lst;
        }
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            List<System.Windows.Forms.Control> controls = TypedView.GetControls();
            List<object> lst = (List<object>)e.Result;
            // The lookup load returns four elements and the rows load returns one, so a count
            // above one selects the lookup branch.
            if (lst.Count > 1)
            {
                TypedView.DrugBindingSource.DataSource = lst[0];
                // The organization lookup is preset to the current user's organization.
                TypedView.OrganizationsBindingSource.DataSource = lst[1];
                (controls[1] as LookUpEdit).EditValue = User.Instance.OrganizationId;

                TypedView.WarehouseDivisionBindingSource.DataSource = lst[2];
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                TypedView.ProducerBindingSource.DataSource = lst[3];

                // Defaults are applied only when nothing is selected. The budget lookup gets a
                // byte value and the division lookup an int value.
                if ((controls[5] as LookUpEdit).EditValue == null)
                    (controls[5] as LookUpEdit).EditValue = (byte)1;


                if ((controls[4] as LookUpEdit).EditValue == null)
                    (controls[4] as LookUpEdit).EditValue = 1;
            }
            else
            {
                // Only the report rows are rebound; lookup selections are left alone.
                TypedView.RemainsBindingSource.DataSource = lst[0];
            }
            // Reached on both branches, so every successful load clears the progress indicator.
            TypedView.ShowProgress = false;
        }

        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<System.Windows.Forms.Control> controls = TypedView.GetControls();

            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            printingSystem.ShowMarginsWarning = false;
            // The composite link prints its parts in the order they are added: title, header
            // lines, then the grid.
            DevExpress.XtraPrintingLinks.CompositeLink link = new DevExpress.XtraPrintingLinks.CompositeLink(printingSystem);

            Controls.PrintingLinks.WrappedStringListHeaderLink reportHeaderLink1 = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14F));

            // The period title appears only when both interval dates are set; otherwise a plain
            // title is used. The second entry is a blank spacer line.
            reportHeaderLink1.List = new string[2]
                                    {(controls[0] as Controls.IntervalDateTime).Date != null && (controls[0] as Controls.IntervalDateTime).EndDate != null ?
                                        "Движение товаров за период " + (controls[0] as Controls.IntervalDateTime).Date.Value.ToShortDateString() + " - " + (controls[0] as Controls.IntervalDateTime).EndDate.Value.ToShortDateString() :
                                        "Движение товаров ", " "};
            reportHeaderLink1.CreateDocument(printingSystem);
            link.Links.Add(reportHeaderLink1);


            Controls.PrintingLinks.WrappedStringListHeaderLink reportHeaderLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10F));

            // Five header lines: organization display text (empty if none is selected), the
            // division line only when that lookup is visible and enabled, budget, the description
            // of the selected grouping item, and a blank spacer.
            reportHeaderLink.List = new string[5]
                                    {"Организация: " +
                                    ((controls[1] as LookUpEdit).EditValue != null ? (controls[1] as LookUpEdit).Properties.GetDisplayText((controls[1] as LookUpEdit).EditValue):""),
                                    (controls[4] as LookUpEdit).Visible && (controls[4] as LookUpEdit).Enabled ? "Отдел склада: " + (controls[4] as LookUpEdit).Text : "",
                                    "Бюджет: " + (controls[5] as LookUpEdit).Text,
                                    "Группировка: " + (controls[6] as RadioGroup).Properties.Items[(controls[6] as RadioGroup).SelectedIndex].Description,
                                    ""};
            reportHeaderLink.CreateDocument(printingSystem);
            link.Links.Add(reportHeaderLink);

            // Prints the grid control found at position 3.
            DevExpress.XtraPrinting.PrintableComponentLink pcLink = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem);
            pcLink.Component = controls[3] as DevExpress.XtraGrid.GridControl;
            pcLink.CreateDocument(printingSystem);
            link.Links.Add(pcLink);
            // The composite document is built after each part has created its own document.
            link.CreateDocument(printingSystem);

            printingSystem.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            // Hides the listed preview commands, given by numeric value, so they don't appear in
            // the preview.
            printingSystem.SetCommandVisibility(new DevExpress.XtraPrinting.PrintingSystemCommand[]
                                                {(DevExpress.XtraPrinting.PrintingSystemCommand)24, (DevExpress.XtraPrinting.PrintingSystemCommand)63,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)9, (DevExpress.XtraPrinting.PrintingSystemCommand)58,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)62, (DevExpress.XtraPrinting.PrintingSystemCommand)7,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)3, (DevExpress.XtraPrinting.PrintingSystemCommand)57,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)23, (DevExpress.XtraPrinting.PrintingSystemCommand)26,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)42, (DevExpress.XtraPrinting.PrintingSystemCommand)28,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)39, (DevExpress.XtraPrinting.PrintingSystemCommand)43,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)40, (DevExpress.XtraPrinting.PrintingSystemCommand)46,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)41, (DevExpress.XtraPrinting.PrintingSystemCommand)44,
                                                 (DevExpress.XtraPrinting.PrintingSystemCommand)33, (DevExpress.XtraPrinting.PrintingSystemCommand)36
                                                }
                                                , DevExpress.XtraPrinting.CommandVisibility.None);


            // A4 portrait, with the listed default printer settings applied before the modal
            // preview opens.
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem.PageSettings.Landscape = false;
            printingSystem.PageSettings.AssignDefaultPrinterSettings(new DevExpress.XtraPrinting.PrinterSettingsUsing(false, true, true));
            printingSystem.PreviewFormEx.ShowDialog();
        }
    }
}
