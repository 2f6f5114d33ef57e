/*
 * Shows a list of incoming stock for the user's own organization over a chosen date interval, with
 * a printable report. The work item pairs an ArrivalListPanel view with the presenter. Attaching
 * the view subscribes the print and refresh handlers and starts a background load that only
 * fetches the organization. Each refresh runs the same load with the report query enabled. Both
 * loads pass a two-item argument list (the view's controls, then an initial-load flag) to the
 * worker, whose result list (organizations, then report rows) the completion handler binds back to
 * the view.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;


using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace Client
{
    class ArrivalListWorkItem : WorkItem
    {
        /// <summary>
        /// Creates the panel and presenter and assigns the view to the presenter last, so the
        /// presenter is wired to its view once constructed.
        /// </summary>
        public ArrivalListWorkItem()
        {
            IView view = new ArrivalListPanel();
            Presenter = new ArrivalListPresenter();
            Presenter.View = view;
        }
    }
    class ArrivalListPresenter : Presenter<IArrivalListView>
    {
        protected override string GetCaption()
        {
            return "Список поступлений";
        }
        /// <summary>
        /// When the view is attached, hooks the view's events, shows the progress indicator and
        /// starts the first load with the flag true, which skips the report query.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshReport += new EventHandler(TypedView_RefreshReport);
            TypedView.ShowProgress = true;
            List<object> arg = new List<object>();
            arg.Add((object)TypedView.GetControls());
            arg.Add((object)true);
            RunAsyncLoad(arg);
        }

        /// <summary>
        /// Runs the same background load with the flag false, so the report rows are fetched for
        /// the current date interval and budget.
        /// </summary>
        void TypedView_RefreshReport(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            List<object> arg = new List<object>();
            arg.Add((object)TypedView.GetControls());
            arg.Add((object)false);
            RunAsyncLoad(arg);
        }

        /// <summary>
        /// Produces a two-item result: the organization list matching the user's OrganizationId,
        /// then the report rows or null. It relies on the view's control order: index 0 is the date
        /// interval and index 5 the budget lookup.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Control> controls = (e.Argument as List<object>)[0] as List<Control>;
            List<Object> result = new List<object>();
            List<Organization> organizations = Directory<Organization>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
            result.Add(organizations);

            // A missing start or end date falls back to today, so an empty interval reports a
            // single day.
            DateTime startDate = DateTime.Today;
            DateTime endDate = DateTime.Today;
            if ((controls[0] as Controls.IntervalDateTime).Date != null)
                startDate = (controls[0] as Controls.IntervalDateTime).Date.Value;
            if ((controls[0] as Controls.IntervalDateTime).EndDate != null)
                endDate = (controls[0] as Controls.IntervalDateTime).EndDate.Value;

            List<RemainsCustomReport> remainsDataSource = null;
            // The report query runs only on refresh. On the first load the second result item
            // stays null, which leaves the grid empty.
            if (!((bool)((e.Argument as List<object>)[1])))
            {
                // Rows are grouped by organization, warehouse division, document date and sort,
                // with no extra grouping passed as the second grouping argument.
                List<CustomReportGrouping> groupings = new List<CustomReportGrouping>();
                groupings.Add(CustomReportGrouping.Organization);
                groupings.Add(CustomReportGrouping.WarehouseDivision);
                groupings.Add(CustomReportGrouping.DocumentDate);
                groupings.Add(CustomReportGrouping.Sort);
                List<object> idsList = new List<object>();
                idsList.Add(User.Instance.OrganizationId);

                List<object> docTypeList = new List<object>();
                docTypeList.Add(DocumentType.InvoiceWP);

                Dictionary<CustomReportFilters, object> filters = new Dictionary<CustomReportFilters, object>();
                filters.Add(CustomReportFilters.WarehouseDivisionList, idsList);
                // Unboxes the budget lookup's value as a byte. The completion handler puts 1 there
                // when it is empty, so refreshes after the first load find a value.
                filters.Add(CustomReportFilters.Budget, (byte)(controls[5] as DevExpress.XtraEditors.LookUpEdit).EditValue);
                filters.Add(CustomReportFilters.DocumentTypeList, docTypeList);
                filters.Add(CustomReportFilters.StartDate, startDate);
                filters.Add(CustomReportFilters.EndDate, endDate);

                remainsDataSource = RemainsCustomReport.GetRemains(Proxy.Instance, groupings, CustomReportGrouping.None, filters, User.Instance.UserId);
                if (remainsDataSource != null)
                    remainsDataSource.RemoveAll(r => NullInputMatch(r));
            }

            result.Add(remainsDataSource);
            e.Result = result;
        }
        private bool NullInputMatch(RemainsCustomReport r)
        {
            if (r.InputCount == 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// On failure, hides progress, reports the error and stops before touching any bindings.
        /// Otherwise it binds the budget list, organization name and report rows in result order.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // The budget lookup gets its data source only when the organization item came back
            // non-null.
            if ((e.Result as List<object>)[0] != null)
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

            List<Control> controls = TypedView.GetControls();

            (controls[1] as DevExpress.XtraEditors.TextEdit).Text = ((e.Result as List<object>)[0] as List<Organization>)[0].FullName;
            // Binds the second result item, which is null after the first load.
            TypedView.InputOutputViewBindingSource.DataSource = (e.Result as List<object>)[1];

            // Defaults the budget lookup to 1 when nothing is chosen yet, so the byte cast in the
            // worker has a value on refresh.
            if ((controls[5] as DevExpress.XtraEditors.LookUpEdit).EditValue == null)
                (controls[5] as DevExpress.XtraEditors.LookUpEdit).EditValue = (byte)1;
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// Builds a composite print document from a large title line, organization and budget
        /// lines, the grid at control index 3, and a page header. It then shows the preview as a
        /// modal dialog.
        /// </summary>
        void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<Control> controls = TypedView.GetControls();
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;

            CompositeLink compositeLink = new CompositeLink(ps);

            Controls.PrintingLinks.WrappedStringListHeaderLink header1 = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14));
            header1.List = new string[2];
            // The period text needs both interval ends. Otherwise the title omits the dates.
            if ((controls[0] as Controls.IntervalDateTime).Date != null && (controls[0] as Controls.IntervalDateTime).EndDate != null)
                header1.List[0] = "Список поступлений за период " + (controls[0] as Controls.IntervalDateTime).Date.Value.ToShortDateString() + " - " + (controls[0] as Controls.IntervalDateTime).EndDate.Value.ToShortDateString();
            else
                header1.List[0] = "Список поступлений ";
            // A blank second entry adds a spacer line under the title.
            header1.List[1] = " ";
            header1.CreateDocument(ps);
            compositeLink.Links.Add(header1);

            Controls.PrintingLinks.WrappedStringListHeaderLink header2 = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10));
            header2.List = new string[3];
            header2.List[0] = "Организация: " + (controls[1] as DevExpress.XtraEditors.TextEdit).Text;
            header2.List[1] = "Бюджет: " + (controls[5] as DevExpress.XtraEditors.LookUpEdit).Text;
            header2.List[2] = "";
            header2.CreateDocument(ps);
            compositeLink.Links.Add(header2);

            PrintableComponentLink pcLink1 = new PrintableComponentLink(ps);
            pcLink1.Component = (controls[3] as DevExpress.XtraGrid.GridControl);
            pcLink1.CreateDocument(ps);
            compositeLink.Links.Add(pcLink1);

            // The three page header entries are a blank, the print date and the page number
            // placeholders, centred vertically. Passing null as the second PageHeaderFooter
            // argument leaves the pages without a footer.
            PageHeaderArea pageHeaderArea = new PageHeaderArea();
            pageHeaderArea.Content.Add(" ");
            pageHeaderArea.Content.Add("[Дата печати]");
            pageHeaderArea.Content.Add("[Страница #]");
            pageHeaderArea.LineAlignment = BrickAlignment.Center;

            PageHeaderFooter phPälf = new PageHeaderFooter(pageHeaderArea, null);
            compositeLink.PageHeaderFooter = phPälf;
            compositeLink.CreateDocument(ps);
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            // Hides these preview commands so the preview exposes fewer navigation and editing
            // tools.
            ps.SetCommandVisibility(new PrintingSystemCommand[] {
            PrintingSystemCommand.ClosePreview,
            PrintingSystemCommand.Customize,
            PrintingSystemCommand.File,
            PrintingSystemCommand.Magnifier,
            PrintingSystemCommand.ZoomOut,
            PrintingSystemCommand.ZoomIn,
            PrintingSystemCommand.DocumentMap,
            PrintingSystemCommand.Zoom,
            PrintingSystemCommand.FillBackground,
            PrintingSystemCommand.HandTool,
            PrintingSystemCommand.EditPageHF,
            PrintingSystemCommand.FirstPage,
            PrintingSystemCommand.LastPage,
            PrintingSystemCommand.NextPage,
            PrintingSystemCommand.PreviousPage,
            PrintingSystemCommand.ShowFirstPage,
            PrintingSystemCommand.ShowLastPage,
            PrintingSystemCommand.ShowNextPage,
            PrintingSystemCommand.ShowPrevPage,
            PrintingSystemCommand.MultiplePages} , DevExpress.XtraPrinting.CommandVisibility.None);
            ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ps.PageSettings.Landscape = false;
            // Sets A4 portrait with margins of 60 on every side, in the hundredths of an inch used
            // by System.Drawing.Printing.Margins.
            ps.PageSettings.Assign(new System.Drawing.Printing.Margins(60, 60, 60, 60), System.Drawing.Printing.PaperKind.A4, false);

            ps.PreviewFormEx.ShowDialog();
        }
    }
}
