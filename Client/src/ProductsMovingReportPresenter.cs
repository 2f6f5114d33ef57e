/*
 * Builds and prints the product movement report. When the view is attached, it loads drug,
 * organization and warehouse division lists in the background and fills lookup defaults; each
 * refresh loads movement rows grouped down to document level. The shared worker branches on
 * e.Argument and returns a List<object>, and the completion handler recognizes the directory
 * result by having more than one element. Both completion and printing reach the view's editors by
 * position in TypedView.GetControls(). That list's order (date interval, organization, grid,
 * division, budget at indices 0, 1, 3, 4, 5) is therefore a contract with the view.
 */
using System;
using System.Collections.Generic;
using Controls.PrintingLinks;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.ComponentModel;
using System.Drawing;




namespace Client
{
    /// <summary>
    /// Класс - презентор отчета "Движение товаров"
    /// </summary>
    class ProductsMovingReportPresenter : Presenter<IProductsMovingReportView>
    {
        protected override string GetCaption()
        {
            return "Движение товаров";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshPharmacyInputOutput +=new EventHandler(TypedView_RefreshPharmacyInputOutput);
            TypedView.ShowProgress = true;

            RunAsyncLoad(true);

        }
        /// <summary>
        /// Starts a report load only; the lookup lists are not fetched again.
        /// </summary>
        void TypedView_RefreshPharmacyInputOutput(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            RunAsyncLoad(false);
        }

        private int DrugToIdConverter(DrugView drug)
        {
            return drug.GroupId;
        }

        /// <summary>
        /// The directory branch returns the drug, organization and division lists, in that order. A
        /// pharmacy user does not get the receiving and not-received divisions. The report branch
        /// returns one filtered row list.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            if ((bool)e.Argument)
            {
                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
                drugs = DrugHelper.GetDrugViewGroups(drugs);
                result.Add(drugs);

                LogicalOperation operation = new LogicalOperation(LogicalOperationType.Or);
                operation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                operation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));
                List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance, operation);
                result.Add(organizations);

                List<WarehouseDivision> divisions = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance));
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    divisions.RemoveAll(delegate(WarehouseDivision div) { if (div.Id != ConstDirectory.Inst.ReceivingDivision && div.Id != ConstDirectory.Inst.NotReceivedDivision)return false; return true; });

                }
                result.Add(divisions);
            }
            else
            {
                // Rows are grouped by warehouse division, document date and document text. This
                // list is passed in the grouping position, with CustomReportGrouping.None as the
                // visual grouping.
                List<CustomReportGrouping> visualGrouping = new List<CustomReportGrouping>();
                visualGrouping.Add(CustomReportGrouping.WarehouseDivision);
                visualGrouping.Add(CustomReportGrouping.DocumentDate);
                visualGrouping.Add(CustomReportGrouping.DocumentText);
                List<RemainsCustomReport> list = RemainsCustomReport.GetRemains(Proxy.Instance, visualGrouping, CustomReportGrouping.None, TypedView.Filters, User.Instance.UserId);
                // Drops rows with no movement: a row with InputCount 0 and OutputCount 3 stays,
                // while a row with both at 0 is removed.
                list.RemoveAll(delegate(RemainsCustomReport item) { if (item.InputCount == 0 && item.OutputCount == 0) return true; return false; });
                result.Add(list);
            }

            e.Result = result;

        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            // Editors are taken by index, so any change to the order from GetControls breaks the
            // casts below.
            List<System.Windows.Forms.Control> contrs = TypedView.GetControls();

            List<object> result = e.Result as List<object>;
            // Three lists mean the directory branch ran; the report branch yields exactly one.
            if (result.Count > 1)
            {
                TypedView.DrugBindingSource.DataSource = result[0];
                // After the organization list is bound, the editor at index 1 is set to the
                // current user's organization, replacing any earlier choice.
                TypedView.OrganizationsBindingSource.DataSource = result[1];
                ((LookUpEdit)contrs[1]).EditValue = User.Instance.OrganizationId;
                TypedView.WarehouseDivisionBindingSource.DataSource = result[2];
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                // The editors at indices 5 and 4 get the value 1 only when empty, so a value
                // already set is kept. Index 5 gets it boxed as byte and index 4 as int.
                if (((LookUpEdit)contrs[5]).EditValue == null)
                    ((LookUpEdit)contrs[5]).EditValue = (byte)1;
                if (((LookUpEdit)contrs[4]).EditValue == null)
                    ((LookUpEdit)contrs[4]).EditValue = 1;
            }
            else
            {
                TypedView.RemainsBindingSource.DataSource = (e.Result as List<object>)[0];
            }
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// Reads the period from the date-interval editor at index 0 and prints the grid at index
        /// 3, together with title lines built from the lookup editors.
        /// </summary>
        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<System.Windows.Forms.Control> contrs = TypedView.GetControls();

            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;

            CompositeLink link = new CompositeLink(ps);

            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 14));
            header.List = new string[2];
            // The period is shown only when both ends are set; otherwise the title carries no
            // dates.
            if (((Controls.IntervalDateTime)contrs[0]).Date != null && ((Controls.IntervalDateTime)contrs[0]).EndDate != null)
                header.List[0] = "Движение товаров за период " + ((Controls.IntervalDateTime)contrs[0]).Date.Value.ToShortDateString() +
                    " - " + ((Controls.IntervalDateTime)contrs[0]).EndDate.Value.ToShortDateString();
            else 
                header.List[0] = "Движение товаров " ;
            header.List[1] = " ";
            header.CreateDocument(ps);
            link.Links.Add(header);

            WrappedStringListHeaderLink subHeader = new WrappedStringListHeaderLink(new Font("Arial", 10));
            // The four sub-header lines are: the organization's display text (empty when none is
            // chosen), the warehouse division only when that editor is both visible and enabled,
            // the budget text, and a blank line.
            subHeader.List = new string[4];
            subHeader.List[0] = "Организация: " + (((LookUpEdit)contrs[1]).EditValue != null ? ((LookUpEdit)contrs[1]).Properties.GetDisplayText(((LookUpEdit)contrs[1]).EditValue) : "");
            if (((LookUpEdit)contrs[4]).Visible && ((LookUpEdit)contrs[4]).Enabled)
                subHeader.List[1] = "Отдел склада: " + ((LookUpEdit)contrs[4]).Text;
            else
                subHeader.List[1] = "";
            subHeader.List[2] = "Бюджет: " + ((LookUpEdit)contrs[5]).Text;
            subHeader.List[3] = "";
            subHeader.CreateDocument(ps);
            link.Links.Add(subHeader);

            PrintableComponentLink pcLink = new PrintableComponentLink(ps);
            pcLink.Component = ((DevExpress.XtraGrid.GridControl)contrs[3]);
            pcLink.CreateDocument(ps);
            link.Links.Add(pcLink);

            link.CreateDocument(ps);

            // Uses the same preview setup as the remains report: main menu and the listed commands
            // hidden, A4 portrait, shown modally.
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;

            ps.SetCommandVisibility(new PrintingSystemCommand[] {
                (PrintingSystemCommand)24, (PrintingSystemCommand)63, (PrintingSystemCommand)9, (PrintingSystemCommand)58,
                (PrintingSystemCommand)62, (PrintingSystemCommand)7, (PrintingSystemCommand)3, (PrintingSystemCommand)57,
                (PrintingSystemCommand)23, (PrintingSystemCommand)26, (PrintingSystemCommand)42, (PrintingSystemCommand)28,
                (PrintingSystemCommand)39, (PrintingSystemCommand)43, (PrintingSystemCommand)40, (PrintingSystemCommand)46,
                (PrintingSystemCommand)41, (PrintingSystemCommand)44, (PrintingSystemCommand)33, (PrintingSystemCommand)36 },
                DevExpress.XtraPrinting.CommandVisibility.None);

            ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ps.PageSettings.Landscape = false;
            ps.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true ,true));
            
            ps.PreviewFormEx.ShowDialog();
        }

        
    }
}
