/*
 * Builds a report listing documents, from the remains report data, and prints it. When the view is
 * set, a background load fills the organization, warehouse-division and budget lookups. A refresh
 * then loads report rows filtered by the view. The worker's boolean argument picks the branch. The
 * completed handler tells the results apart by list length: two items for lookups, one for report
 * rows. Both the completed handler and the print handler cast the view's controls by fixed
 * positions, so the order GetControls returns must match those indexes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using Controls;
using Controls.PrintingLinks;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;
using System.Drawing;

namespace Client
{
    internal class RegistryDocPresenter : Presenter<IRegistryDocView>
    {
        // Local Methods
        #region Local Methods

        protected override string GetCaption()
        {
            return "Реестр документов";
        }

        #endregion

        //Base Methods
        #region Base Methods

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Both handlers are attached here, after the base setup, so they exist only once a
            // view is set.
            TypedView.PrintReport += TypedView_PrintReport;
            TypedView.RefreshReport += TypedView_RefreshReport;

            TypedView.ShowProgress = true;
            // True asks for lookup data rather than report rows; the progress indicator stays on
            // until the completed handler clears it.
            RunAsyncLoad(true);
        }

        void TypedView_RefreshReport(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            // False loads report rows using the filters currently set in the view.
            RunAsyncLoad(false);
        }



        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            // True selects the lookup branch, which adds two lists; false selects the report
            // branch, which adds one.
            if ((bool)e.Argument)
            {
                List<OrganizationView> organizationViewList = null;
                
                // Если пользователь является аптекой то отображаем аптеку и все подведомственные ей склады
                if (User.Instance.Actions.Contains(ActionCode.ReleasePrescription))
                {
                    // Users with the ReleasePrescription action get every organization whose type
                    // is pharmacy or warehouse (the two conditions are joined with Or); other
                    // users get only their own organization, matched by id.
                    LogicalOperation conditions = new LogicalOperation(LogicalOperationType.Or);
                    conditions.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                    conditions.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));
                    organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance, conditions);
                }
                else
                {
                    organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
                }
                result.Add(organizationViewList);

                // Warehouse divisions are fetched with no condition, so the list holds all of
                // them.
                List<WarehouseDivision> warehouseDivision = Directory<WarehouseDivision>.Get(Proxy.Instance);
                result.Add(warehouseDivision);
            }
            else
            {
                // Rows are grouped by the main account; each group's children are keyed by input
                // document number and document date.
                List<CustomReportGrouping> groups = new List<CustomReportGrouping>();
                groups.Add(CustomReportGrouping.SchetMain);

                List<CustomReportGrouping> rows = new List<CustomReportGrouping>();
                rows.Add(CustomReportGrouping.InputDocNum);
                rows.Add(CustomReportGrouping.DocumentDate);

                // The view's filters and the current user id go to the server call as they are.
                List<RemainsCustomReport> allRemains = RemainsCustomReport.GetRemains(Proxy.Instance,
                                                                                      groups,
                                                                                      rows,
                                                                                      TypedView.Filters,
                                                                                      User.Instance.UserId);

                List<RemainsCustomReport> remains = new List<RemainsCustomReport>();

                // Only top-level groups are filtered: input mode keeps groups with a positive
                // input count, output mode keeps groups with a positive output count; children are
                // not checked.
                if (TypedView.IsInput)
                {
                    remains.AddRange(allRemains.FindAll(InputMatch));
                }
                else
                {
                    remains.AddRange(allRemains.FindAll(OutputMatch));
                }

                // A group with zero input takes its output values, and so does every one of its
                // children, even a child whose own input was nonzero. Count and sum are handled
                // separately. For example, a group with InputCount 0 and OutputCount 5 becomes
                // 5/5. In input mode the kept groups already have a positive input count, so only
                // the sum copy can happen there.
                foreach (RemainsCustomReport currentGroup in remains)
                {
                    if (currentGroup.InputCount == 0)
                    {
                        currentGroup.InputCount = currentGroup.OutputCount;

                        foreach (RemainsCustomReport currentRecord in currentGroup.Child)
                        {
                            currentRecord.InputCount = currentRecord.OutputCount;
                        }
                    }
                    if (currentGroup.InputSumPrice == 0)
                    {
                        currentGroup.InputSumPrice = currentGroup.OutputSumPrice;

                        foreach (RemainsCustomReport currentRecord in currentGroup.Child)
                        {
                            currentRecord.InputSumPrice = currentRecord.OutputSumPrice;
                        }
                    }
                }

                result.Add(remains);
            }

            e.Result = result;
        }

        /// <summary>
        /// Zero and negative counts fail the match.
        /// </summary>
        bool InputMatch(RemainsCustomReport view)
        {
            if (view.InputCount > 0)
            {
                return true;
            }
            return false;
        }

        bool OutputMatch(RemainsCustomReport view)
        {
            if (view.OutputCount > 0)
            {
                return true;
            }
            return false;
        }



        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the load failed, the result is never read; progress is cleared and the error is
            // handed to OnException.
            if (null != e.Error)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
            }
            else
            {
                List<object> tmp = (List<object>)e.Result;

                // More than one item means the lookup branch produced this result.
                if (tmp.Count > 1)
                {
                    List<Control> controls = TypedView.GetControls();

                    List<OrganizationView> organizationViewList = (List<OrganizationView>)tmp[0];

                    // controls[1] is the organization selector; it starts on the user's own
                    // organization.
                    TypedView.OrganizationBindingSource.DataSource = organizationViewList;
                    ((LookUpEdit)controls[1]).EditValue = User.Instance.OrganizationId;

                    // When only one organization is available, the selector is locked.
                    if (organizationViewList.Count == 1)
                    {
                        ((LookUpEdit)controls[1]).Properties.ReadOnly = true;
                    }

                    TypedView.WarehouseDivisionBindingSource.DataSource = tmp[1];
                    TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                    // controls[5] is the budget selector, filled from the FinSource constants; it
                    // defaults to 1 only if it has no value yet.
                    if (((LookUpEdit)controls[5]).EditValue == null)
                    {
                        ((LookUpEdit)controls[5]).EditValue = 1;
                    }
                }
                else
                {
                    // A single item is the filtered remains list for the grid.
                    TypedView.RemainsBindingSource.DataSource = tmp[0];
                }

                TypedView.ShowProgress = false;
            }
        }

        void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<Control> controls = TypedView.GetControls();

            // The composite document holds three parts in order: a title, a filter summary and the
            // grid. Each part is built before it is added, and the composite is built last.
            PrintingSystem printingSystem = new PrintingSystem();
            printingSystem.ShowMarginsWarning = false;
            CompositeLink link = new CompositeLink(printingSystem);

            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 14));
            header.List = new string[2];
            // The period is shown only when both the start and the end date are set; otherwise the
            // title has no dates.
            if (((IntervalDateTime)controls[0]).Date != null && ((IntervalDateTime)controls[0]).EndDate != null)
                header.List[0] = "Реестр документов за период " + ((IntervalDateTime)controls[0]).Date.Value.ToShortDateString() + " - " + ((IntervalDateTime)controls[0]).EndDate.Value.ToShortDateString();
            else
                header.List[0] = "Реестр документов ";

            // The blank second line leaves a gap under the title.
            header.List[1] = " ";
            header.CreateDocument(printingSystem);
            link.Links.Add(header);

            WrappedStringListHeaderLink headerFilter = new WrappedStringListHeaderLink(new Font("Arial", 10));
            headerFilter.List = new string[4];
            headerFilter.List[0] = "Организация: " + ((TextEdit)controls[1]).Text;
            // The warehouse-division line is filled only when that control is both visible and
            // enabled; otherwise an empty string keeps the list at four entries.
            if (((CheckedComboBoxEdit)controls[4]).Visible && ((CheckedComboBoxEdit)controls[4]).Enabled)
            {
                headerFilter.List[1] = "Отдел склада: " + ((CheckedComboBoxEdit)controls[4]).Text;
            }
            else
            {
                headerFilter.List[1] = "";
            }
            // The budget line prints the text of the same controls[5] selector that the completed
            // handler fills.
            headerFilter.List[2] = "Бюджет: " + ((LookUpEdit)controls[5]).Text;
            headerFilter.List[3] = "";
            headerFilter.CreateDocument(printingSystem);
            link.Links.Add(headerFilter);

            PrintableComponentLink gridLink = new PrintableComponentLink(printingSystem);
            // controls[3] is the grid, printed as it is shown on screen.
            gridLink.Component = ((GridControl)controls[3]);
            gridLink.CreateDocument(printingSystem);
            link.Links.Add(gridLink);

            link.CreateDocument(printingSystem);

            // The preview's main menu is hidden, and every command listed below is set to
            // CommandVisibility.None.
            printingSystem.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            printingSystem.SetCommandVisibility
                    (new PrintingSystemCommand[]
                     {
                         PrintingSystemCommand.StopPageBuilding,
                         PrintingSystemCommand.AutoPageScrollMode,
                         PrintingSystemCommand.ZoomIn,

                         PrintingSystemCommand.PageSetup,
                         PrintingSystemCommand.ClosePreview,
                         PrintingSystemCommand.Print,
                         PrintingSystemCommand.PrintDirect,
                         PrintingSystemCommand.Background,
                         PrintingSystemCommand.ShowFirstPage,
                         PrintingSystemCommand.ShowLastPage,
                         PrintingSystemCommand.ShowNextPage,
                         PrintingSystemCommand.ShowPrevPage,
                         PrintingSystemCommand.Zoom,
                         PrintingSystemCommand.ZoomOut,
                         PrintingSystemCommand.ZoomPageWidth,
                         PrintingSystemCommand.ZoomTwoPages,
                         PrintingSystemCommand.ZoomFactor100,
                         PrintingSystemCommand.Open,
                         PrintingSystemCommand.Save,
                         PrintingSystemCommand.EditPageHF,
                     }, CommandVisibility.None);

            // A4 paper in portrait orientation is set before the default printer settings are
            // applied.
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem.PageSettings.Landscape = false;

            printingSystem.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true, true));
            // The preview opens as a modal dialog, so this handler does not return until the
            // preview is closed.
            printingSystem.PreviewFormEx.ShowDialog();
        }
        #endregion
    }
}
