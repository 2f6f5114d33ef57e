/*
 * Drives a product movement card: it loads lookup data and document movements on a background
 * worker, binds them to the view, and prints the view's header values and three grids into a
 * preview. The first load and every refresh pass RunAsyncLoad a list holding the view's controls
 * and a flag that is true only for the first load. With that flag true the worker fetches the drug
 * and organization directories; with it false the worker runs the remains report instead. The
 * worker returns a positional list that the completion handler reads by index, so the two must
 * change together. Controls from GetControls are likewise read by fixed position in loading,
 * binding and printing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using DevExpress.XtraPrintingLinks;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using System.ComponentModel;
using Controls;
using Controls.PrintingLinks;


namespace Client
{
    class ProductRegCardPresenter : Presenter<IProductRegCardView>
    {
        protected override string GetCaption()
        {
            return "Карточка товара";
        }

        /// <summary>
        /// Subscribes the print and refresh handlers, then starts the first load with the flag
        /// true, so the directories are fetched but no movement report runs yet.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshReport += new EventHandler(TypedView_RefreshReport);
            TypedView.ShowProgress = true;
            List<object> param = new List<object>();
            param.Add(TypedView.GetControls());
            param.Add(true);
            RunAsyncLoad(param);
        }

        /// <summary>
        /// Reloads with the flag false: the worker puts nulls in the two directory slots and runs
        /// the remains report for the current filters instead.
        /// </summary>
        private void TypedView_RefreshReport(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            List<object> param = new List<object>();
            param.Add(TypedView.GetControls());
            param.Add(false);
            RunAsyncLoad(param);
        }

        /// <summary>
        /// The argument is [controls, firstLoad]. The result slots, in order, are: drug groups or
        /// null, organizations or null, warehouse divisions, incoming rows, outgoing rows, and the
        /// total.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Control> controls = (List<Control>)((List<object>)e.Argument)[0];
            List<object> param = new List<object>();
            if ((bool)((List<object>)e.Argument)[1] == true)
            {
                List<DrugView> drugViewList = Directory<DrugView>.Get(Proxy.Instance as IBenefitProxy);
                // The flat drug list is regrouped by DrugHelper before it goes into slot 0.
                drugViewList = DrugHelper.GetDrugViewGroups(drugViewList);
                param.Add(drugViewList);

                // Keeps organizations whose type is either Pharmacy or Warehouse, using an OR of
                // two equality conditions.
                LogicalOperation orOperation = new LogicalOperation(LogicalOperationType.Or);
                orOperation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                orOperation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));
                List<OrganizationView> organizationList = Directory<OrganizationView>.Get(Proxy.Instance as IBenefitProxy, orOperation);
                param.Add(organizationList);

            }
            else
            {
                param.Add(null);
                param.Add(null);
            }
            // Divisions are fetched on every run. For a pharmacy user, only the ReceivingDivision
            // and NotReceivedDivision ids from ConstDirectory are kept.
            List<WarehouseDivision> warehouseDivisions = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance as IBenefitProxy));
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                warehouseDivisions.RemoveAll(div => div.Id != ConstDirectory.Inst.ReceivingDivision && div.Id != ConstDirectory.Inst.NotReceivedDivision);
            param.Add(warehouseDivisions);

            List<int> idList = null;
            if (((LookUpEdit)controls[2]).Visible && ((LookUpEdit)controls[2]).Enabled)
            {
                idList = new List<int>();
                idList.Add(Convert.ToInt32(((LookUpEdit)controls[2]).EditValue));
            }

            List<InputOutputView> inputDocuments = new List<InputOutputView>();
            List<InputOutputView> outputDocuments = new List<InputOutputView>();

            List<CustomizableRemains> customizableRemainsList = new List<CustomizableRemains>();
            // On the first load the total keeps its default values and both movement lists stay
            // empty, because the report block below is skipped.
            CustomizableRemains total = new CustomizableRemains();
            if ((bool)((List<object>)e.Argument)[1] == false)
            {
                DateTime? currentDate = ((IntervalDateTime)controls[0]).Date != null ? ((IntervalDateTime)controls[0]).Date.Value : (DateTime?)null;
                DateTime currentDate2 = ((IntervalDateTime)controls[0]).EndDate != null ? ((IntervalDateTime)controls[0]).EndDate.Value : DateTime.Today;
                List<int> goodUnitIdList = new List<int>();
                goodUnitIdList.Add((int)((LookUpEdit)controls[3]).EditValue);

                // Groups by month and then by document text, so each top-level GroupingResult is
                // one month whose List holds one row per document.
                List<CustomReportGrouping> currentGroupings = new List<CustomReportGrouping>();
                currentGroupings.Add(CustomReportGrouping.Month);
                currentGroupings.Add(CustomReportGrouping.DocumentText);
                // The report's criteria come from TypedView.Filters together with the current user
                // id.
                List<GroupingResult> currentResult = Proxy.Instance.GetRemainsCustomReport(currentGroupings, TypedView.Filters, User.Instance.UserId);
                foreach (GroupingResult gr in currentResult)
                {
                    // Start and finish values come only from the month group; the per-document
                    // detail rows below carry just input and output values.
                    CustomizableRemains currentRemains = new CustomizableRemains();
                    currentRemains.InputCount = gr.InputCount;
                    currentRemains.InputSumPrice = gr.InputSumPrice;
                    currentRemains.OutputCount = gr.OutputCount;
                    currentRemains.OutputSumPrice = gr.OutputSumPrice;
                    currentRemains.StartCount = gr.StartCount;
                    currentRemains.StartSumPrice = gr.StartSumPrice;
                    currentRemains.FinishCount = gr.FinishCount;
                    currentRemains.FinishSumPrice = gr.FinishSumPrice;
                    customizableRemainsList.Add(currentRemains);
                    currentRemains.Detail = new List<InputOutputView>();
                    foreach (GroupingResult gr2 in gr.List)
                    {
                        InputOutputView hlp = new InputOutputView();
                        // The month group's Id is cast to DateTime and the document group's Id to
                        // string, so these casts depend on the two groupings keeping their order.
                        hlp.Date = (DateTime)gr.Id;
                        hlp.DocumentText = (string)gr2.Id;
                        hlp.InputCount = gr2.InputCount;
                        hlp.InputSumPrice = gr2.InputSumPrice;
                        hlp.OutputCount = gr2.OutputCount;
                        hlp.OutputSumPrice = gr2.OutputSumPrice;
                        currentRemains.Detail.Add(hlp);
                    }
                }

                // Splits detail rows by direction. A row with InputCount 5 and OutputCount 0 goes
                // only to inputDocuments, a row with both counts positive goes to both lists, and
                // a row with neither goes to none.
                foreach (CustomizableRemains cr in customizableRemainsList)
                {
                    inputDocuments.AddRange(cr.Detail.FindAll(InputDocumentMatch));
                    outputDocuments.AddRange(cr.Detail.FindAll(OutputDocumentMatch));
                }


                // Sets the shared filter's start date to a fixed date, so the second query runs
                // with the same filters from that date onward.
                TypedView.Filters[CustomReportFilters.StartDate] = new DateTime(2009, 1, 1);
            
            
                // Only finish values are summed across the month groups. For example, groups
                // finishing at 10 and 4 give a total FinishCount of 14.
                List<GroupingResult> totalResult = Proxy.Instance.GetRemainsCustomReport(currentGroupings, TypedView.Filters, User.Instance.UserId);
                if (totalResult != null)
                {
                    foreach (GroupingResult gr in totalResult)
                    {
                        total.FinishCount += gr.FinishCount;
                        total.FinishSumPrice += gr.FinishSumPrice;
                    }
                }
            }

            // These follow the three lookup slots, at indices 3, 4 and 5.
            param.Add(inputDocuments);
            param.Add(outputDocuments);
            param.Add(total);
            e.Result = param;
        }
        /// <summary>
        /// Used as a FindAll predicate. It is true only for a positive incoming count, so a zero or
        /// negative count excludes the row.
        /// </summary>
        private bool InputDocumentMatch(InputOutputView document)
        {
            if (document.InputCount > (decimal)0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The outgoing counterpart of InputDocumentMatch: it is true only when OutputCount is
        /// above zero.
        /// </summary>
        private bool OutputDocumentMatch(InputOutputView document)
        {
            if (document.OutputCount > (decimal)0)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Unpacks the worker's positional result into the view. On an error, progress is hidden
        /// before the exception is reported, so the view does not stay busy.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            // Drug groups, the budget source and warehouse divisions are bound only when slot 0 is
            // non-null, which happens on the first load; refreshes keep the earlier bindings even
            // though slot 2 is fetched again.
            if (((List<object>)e.Result)[0] != null)
            {
                TypedView.DrugBindingSource.DataSource = ((List<object>)e.Result)[0];
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                TypedView.WarehouseDivisionBindingSource.DataSource = ((List<object>)e.Result)[2];
            }
            List<Control> controls = TypedView.GetControls();
            // On the first load this also preselects the current user's organization in the
            // organization lookup at position 1.
            if (((List<object>)e.Result)[1] != null)
            {
                TypedView.OrganizationsBindingSource.DataSource = ((List<object>)e.Result)[1];
                ((LookUpEdit)controls[1]).EditValue = User.Instance.OrganizationId;
            }
            // Movement lists and the total are rebound on every run; the first load binds empty
            // lists and a default total.
            TypedView.InputBindingSource.DataSource = ((List<object>)e.Result)[3];
            TypedView.OutputBindingSource.DataSource = ((List<object>)e.Result)[4];
            TypedView.PharmacyRemainsBindingSource.DataSource = ((List<object>)e.Result)[5];
            // When nothing is selected, the lookup at position 6 is set to a byte 1 and the
            // division lookup at position 2 to an int 1.
            if (((LookUpEdit)controls[6]).EditValue == null)
                ((LookUpEdit)controls[6]).EditValue = (byte)1;
            if (((LookUpEdit)controls[2]).EditValue == null)
                ((LookUpEdit)controls[2]).EditValue = 1;
            // Progress is hidden only after all bindings have been assigned.
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// Builds one composite print document in this order: a large-font title line, a smaller
        /// block of selection values, then the grids at control positions 4, 5 and 7. It then shows
        /// it in a preview.
        /// </summary>
        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<Control> controlsList = TypedView.GetControls();
            PrintingSystem printingSystem = new PrintingSystem();
            printingSystem.ShowMarginsWarning = false;
            CompositeLink compositeLink = new CompositeLink(printingSystem);
            WrappedStringListHeaderLink topMarginArea = new WrappedStringListHeaderLink(new Font("Arial", 14));
            topMarginArea.List = new string[2];
            // The title carries the date range only when both start and end dates are set;
            // otherwise only the caption text is printed.
            if (((IntervalDateTime)controlsList[0]).Date != null && ((IntervalDateTime)controlsList[0]).EndDate != null)
                topMarginArea.List[0] = "Карточка товара " + ((IntervalDateTime)controlsList[0]).Date.Value.ToShortDateString() + " - " + ((IntervalDateTime)controlsList[0]).EndDate.Value.ToShortDateString();
            else
                topMarginArea.List[0] = "Карточка товара ";
            topMarginArea.List[1] = " ";
            // Each header link builds its document on the shared printing system before it is
            // added to the composite.
            topMarginArea.CreateDocument(printingSystem);
            compositeLink.Links.Add(topMarginArea);
            WrappedStringListHeaderLink topMarginArea2 = new WrappedStringListHeaderLink(new Font("Arial", 10));
            topMarginArea2.List = new string[5];
            topMarginArea2.List[0] = "Наименование товара: " + ((LookUpEdit)controlsList[3]).Text;
            // Prints the organization lookup's display text for its current value, or an empty
            // suffix when no value is set.
            topMarginArea2.List[1] = "Организация: " + (((LookUpEdit)controlsList[1]).EditValue != null ? ((LookUpEdit)controlsList[1]).Properties.GetDisplayText(((LookUpEdit)controlsList[1]).EditValue) : "");
            // The division line uses the same visible-and-enabled check as the loader; otherwise
            // that line is left blank.
            if (((LookUpEdit)controlsList[2]).Visible && ((LookUpEdit)controlsList[2]).Enabled)
                topMarginArea2.List[2] = "Отдел склада: " + ((LookUpEdit)controlsList[2]).Text;
            else topMarginArea2.List[2] = "";
            topMarginArea2.List[3] = "Бюджет: " + ((LookUpEdit)controlsList[6]).Text;
            topMarginArea2.List[4] = "";
            topMarginArea2.CreateDocument(printingSystem);
            compositeLink.Links.Add(topMarginArea2);
            PrintableComponentLink link = new PrintableComponentLink();
            // Grids are printed as they currently appear in the view, so they reflect whatever the
            // last load bound.
            link.Component = (GridControl)controlsList[4];
            compositeLink.Links.Add(link);
            PrintableComponentLink link2 = new PrintableComponentLink();
            link2.Component = (GridControl)controlsList[5];
            compositeLink.Links.Add(link2);
            PrintableComponentLink link3 = new PrintableComponentLink();
            link3.Component = (GridControl)controlsList[7];
            compositeLink.Links.Add(link3);
            // The composite is created only after all links are added; preview menu and command
            // settings are applied to the result afterwards.
            compositeLink.CreateDocument(printingSystem);
            printingSystem.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            // Hides each listed preview command by setting its visibility to None.
            printingSystem.SetCommandVisibility(new PrintingSystemCommand[]{PrintingSystemCommand.Background,
                                                            PrintingSystemCommand.ClosePreview,	
                                                            PrintingSystemCommand.Customize,	
                                                            PrintingSystemCommand.EditPageHF,	
                                                            PrintingSystemCommand.ExportGraphic,	
                                                            PrintingSystemCommand.ExportPdf,	
                                                            PrintingSystemCommand.File,	
                                                            PrintingSystemCommand.Find,
                                                            PrintingSystemCommand.MultiplePages,	
                                                            PrintingSystemCommand.PageSetup,	
                                                            PrintingSystemCommand.Scale,	
                                                            PrintingSystemCommand.SendGraphic,	
                                                            PrintingSystemCommand.SendMht,	
                                                            PrintingSystemCommand.SendPdf,	
                                                            PrintingSystemCommand.SendRtf,	
                                                            PrintingSystemCommand.SendTxt,	
                                                            PrintingSystemCommand.SendXls,	
                                                            PrintingSystemCommand.SendXlsx,	
                                                            PrintingSystemCommand.Watermark,
                                                            PrintingSystemCommand.ShowFirstPage}, DevExpress.XtraPrinting.CommandVisibility.None);
            // Sets A4 portrait explicitly and then applies default printer settings according to
            // the PrinterSettingsUsing flags.
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem.PageSettings.Landscape = false;
            printingSystem.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true, true));
             // Opens the preview modally, so this handler returns only after the preview is
             // closed.
             printingSystem.PreviewFormEx.ShowDialog(); 
        }

        public ProductRegCardPresenter():base()
        {
        }
    }
}
