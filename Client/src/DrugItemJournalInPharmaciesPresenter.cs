/*
 * Drives the pharmacy drug journal: it fills the view's lookups when the view is attached, runs
 * searches in the background, and turns the rows the user ticks into write-off or transfer work
 * items. A search goes from the view's SearchBegin through RunAsyncLoad to LoadEntityBck_DoWork,
 * which fetches the matching warehouse rows and every non-deleted drug, and then to
 * LoadEntityBck_RunWorkerCompleted, which binds them. Each work item it opens reports
 * SaveCompleted back here, and that repeats the current search so the grid shows the saved
 * changes. Printing hides some grid columns, shows a modal preview, and then shows the columns
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Controls;
using Controls.PrintingLinks;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using User = GALBERIX.DrugBenefit.Entities.User;
using System.ServiceModel;

namespace Client
{
    internal class DrugItemJournalInPharmaciesPresenter : Presenter<IDrugItemJournalInPharmaciesView>
    {
        private Type _extendEntityType;

        protected override string GetCaption()
        {
            return "Журнал лекарственных средств";
        }


        /// <summary>
        /// Loads the lookup sources, then subscribes to the view's events, so no handler runs
        /// before the view exists.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            // If either directory load fails, the user sees one general error, but the drug-state
            // source is still bound and the events are still wired, so the journal stays usable
            // with empty lookups.
            try
            {
                TypedView.OrganizationViewBindingSource.DataSource = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                TypedView.WarehouseDivisionBindingSource.DataSource = Directory<WarehouseDivision>.Get(Proxy.Instance);
            }
            catch (Exception)
            {
                OnException(new BusinessLogicException("Произошла ошибка при получении данных. Попробуйте открыть журнал снова"));
            }
            TypedView.DrugItemStateBindingSource.DataSource = ConstDirectory.Inst.DrugItemState;

            TypedView.SearchBegin += JournalSearch_SearchBegin;
            TypedView.Deduct += TypedView_Deduct;
            TypedView.ReplaceWarehouseDivision += TypedView_ReplaceWarehouseDivision;
            TypedView.ReplaceToPharmacy += TypedView_ReplaceToPharmacy;
            TypedView.Print += TypedView_Print;
            TypedView.ReplaceLPU += TypedView_ReplaceLPU;
        }

        /// <summary>
        /// Sends the ticked rows with a positive CountToReplace to one LPU by opening an
        /// InvoicePLPUWorkItem.
        /// </summary>
        void TypedView_ReplaceLPU(object sender, EventArgs e)
        {
            List<WarehouseDrugs> warehouseDrugsList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;

            List<WarehouseDrugs> selectedWarehouseDrugsList = new List<WarehouseDrugs>();
            bool isAnothersPharmacyObject = false;
            // Guid.Empty means no LPU has been taken yet, and the first qualifying row sets it.
            // For example, rows for LPU X, then X, then Y: the third row is added to the list, the
            // mismatch flag is set, and the loop stops.
            Guid? lpuId = Guid.Empty;
            bool isNotIdentityLpuId = false;
            foreach (WarehouseDrugs wd in warehouseDrugsList)
            {
                if (wd.Selected)
                {
                    if (wd.CountToReplace.HasValue && wd.CountToReplace > 0)
                    {
                        selectedWarehouseDrugsList.Add(wd);
                        // Checked before the organization test, so an LPU mismatch is reported
                        // even if a row from another organization comes earlier in the loop.
                        if (lpuId != Guid.Empty && wd.LpuId != lpuId)
                        {
                            isNotIdentityLpuId = true;
                            break;
                        }
                        if (lpuId == Guid.Empty)
                        {
                            lpuId = wd.LpuId;
                        }
                        // Every row must belong to the current user's organization, and the first
                        // foreign row stops the loop.
                        if (wd.OrganizationId != User.Instance.OrganizationId)
                        {
                            isAnothersPharmacyObject = true;
                            break;
                        }
                    }
                }
            }
            WorkItem workItem;
            // The work item opens only when all rows share one LPU, all rows belong to the user's
            // organization, and at least one row qualified.
            if (!isNotIdentityLpuId && !isAnothersPharmacyObject && selectedWarehouseDrugsList.Count > 0)
            {
                workItem = new InvoicePLPUWorkItem(selectedWarehouseDrugsList, lpuId);
                ((InvoicePLPUWorkItem)workItem).SaveCompleted += DrugItemJournalPresenter_SaveCompleted;
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
            else
            {
                if (isNotIdentityLpuId)
                {
                    MessageBox.Show("Перемещать одновременно можно ЛС предназначенные для одной ЛПУ", "Невозможно переместить", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A non-empty list here can only mean a foreign organization's row was found. An
                // empty list, where nothing is ticked or no count is above zero, closes silently.
                if (selectedWarehouseDrugsList.Count > 0)
                {
                    MessageBox.Show("Среди выбранных позиций есть те, которые находятся в других аптеках", "Невозможно переместить", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds a printable page: a large title, a line with the two filter selections, and the
        /// grid. The view's controls are taken by position: 0 and 1 are the lookups and 2 is the
        /// grid.
        /// </summary>
        void TypedView_Print(object sender, EventArgs e)
        {
            List<Control> controls = TypedView.GetControls();
            // These six columns are hidden only while the document is built and previewed. They
            // are switched back on after the modal preview closes.
            GridControl gridControl = (GridControl)controls[2];
            ((GridView)gridControl.MainView).Columns["Selected"].Visible = false;
            ((GridView)gridControl.MainView).Columns["colCountToReplace"].Visible = false;
            ((GridView)gridControl.MainView).Columns["ISN"].Visible = false;
            ((GridView)gridControl.MainView).Columns["OrganizationName"].Visible = false;
            ((GridView)gridControl.MainView).Columns["Contractor"].Visible = false;
            ((GridView)gridControl.MainView).Columns["DocumentNumber"].Visible = false;

            PrintingSystem printingSystem = new PrintingSystem {ShowMarginsWarning = false};

            CompositeLink compositeLink = new CompositeLink(printingSystem);

            // The blank second entry puts an empty line below the title.
            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 14)) { List = new[] { "Журнал ЛС", " " } };
            header.CreateDocument(printingSystem);
            compositeLink.Links.Add(header);

            WrappedStringListHeaderLink header2 = new WrappedStringListHeaderLink(new Font("Arial", 10));
            header2.List = new string[3];

            // A lookup with no selection leaves its entry null, so only the chosen filters appear
            // in the header.
            if (((LookUpEdit)controls[0]).EditValue != null)
            {
                header2.List[0] = ((LookUpEdit)controls[0]).Text;
            }

            if (((LookUpEdit)controls[1]).EditValue != null)
            {
                header2.List[1] = ((LookUpEdit)controls[1]).Text;
            }
            // Adds a blank line between the filter header and the grid.
            header2.List[2] = "";
            header2.CreateDocument(printingSystem);
            compositeLink.Links.Add(header2);
            
            PrintableComponentLink pcl = new PrintableComponentLink(printingSystem);
            pcl.Component = (IPrintable)controls[2];

            pcl.CreateDocument(printingSystem);
            compositeLink.Links.Add(pcl);

            // The parts are built one by one and then joined in the order they were added: title,
            // filters, grid.
            compositeLink.CreateDocument(printingSystem);

            // The preview hides its main menu and the listed commands, including export, page
            // setup and the print dialog, so the user cannot change or export the document.
            printingSystem.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            printingSystem.SetCommandVisibility(new[] {
                PrintingSystemCommand.Background, 
                PrintingSystemCommand.Borders, 
                PrintingSystemCommand.ClosePreview, 
                PrintingSystemCommand.DocumentMap, 
                PrintingSystemCommand.EditFooter, 
                PrintingSystemCommand.EditHeader, 
                PrintingSystemCommand.EditPageHF, 
                PrintingSystemCommand.ExportCsv, 
                PrintingSystemCommand.ExportFile, 
                PrintingSystemCommand.ExportPdf, 
                PrintingSystemCommand.ExportRtf, 
                PrintingSystemCommand.ExportXls, 
                PrintingSystemCommand.ExportXlsx, 
                PrintingSystemCommand.Legend, 
                PrintingSystemCommand.PageSetup, 
                PrintingSystemCommand.Parameters,
                PrintingSystemCommand.PrintDialog, 
                PrintingSystemCommand.PrintFile, 
                PrintingSystemCommand.Watermark,
                PrintingSystemCommand.ZoomTrackBar
            }, CommandVisibility.None);
            printingSystem.PageSettings.PaperKind = PaperKind.A4;
            printingSystem.PageSettings.Landscape = true;
            // ShowDialog blocks until the preview is closed, so the columns below become visible
            // again only after that.
            printingSystem.PreviewFormEx.ShowDialog();
            ((GridView)gridControl.MainView).Columns["Selected"].Visible = true;
            ((GridView)gridControl.MainView).Columns["colCountToReplace"].Visible = true;
            ((GridView)gridControl.MainView).Columns["ISN"].Visible = true;
            ((GridView)gridControl.MainView).Columns["OrganizationName"].Visible = true;
            ((GridView)gridControl.MainView).Columns["Contractor"].Visible = true;
            ((GridView)gridControl.MainView).Columns["DocumentNumber"].Visible = true;
        }

        /// <summary>
        /// Same selection rules and messages as TypedView_ReplaceLPU, but it opens an
        /// InvoicePPWorkItem for a move to another pharmacy.
        /// </summary>
        void TypedView_ReplaceToPharmacy(object sender, EventArgs e)
        {
            List<WarehouseDrugs> warehouseDrugsList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;

            List<WarehouseDrugs> selectedWarehouseDrugsList = new List<WarehouseDrugs>();
            bool isAnothersPharmacyObject = false;
            Guid? lpuId = Guid.Empty;
            bool isNotIdentityLpuId = false;
            foreach (WarehouseDrugs wd in warehouseDrugsList)
            {
                if (wd.Selected)
                {
                    if (wd.CountToReplace.HasValue && wd.CountToReplace > 0)
                    {
                        selectedWarehouseDrugsList.Add(wd);
                        if (lpuId != Guid.Empty && wd.LpuId != lpuId)
                        {
                            isNotIdentityLpuId = true;
                            break;
                        }
                        if (lpuId == Guid.Empty)
                        {
                            lpuId = wd.LpuId;
                        }
                        if (wd.OrganizationId != User.Instance.OrganizationId)
                        {
                            isAnothersPharmacyObject = true;
                            break;
                        }
                    }
                }
            }
            WorkItem workItem;
            if (!isNotIdentityLpuId && !isAnothersPharmacyObject && selectedWarehouseDrugsList.Count > 0)
            {
                workItem = new InvoicePPWorkItem(selectedWarehouseDrugsList, lpuId);
                ((InvoicePPWorkItem)workItem).SaveCompleted += DrugItemJournalPresenter_SaveCompleted;
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
            else
            {
                if (isNotIdentityLpuId)
                {
                    MessageBox.Show("Перемещать в другую аптеку одновременно можно ЛС предназначенные для одной ЛПУ", "Невозможно переместить", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (selectedWarehouseDrugsList.Count > 0)
                {
                    MessageBox.Show("Среди выбранных позиций есть те, которые находятся в других аптеках", "Невозможно переместить", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        /// <summary>
        /// Moves goods between warehouse divisions. It uses the same ticked, positive-count filter,
        /// but it does not check the LPU or the organization.
        /// </summary>
        void TypedView_ReplaceWarehouseDivision(object sender, EventArgs e)
        {
            List<WarehouseDrugs> warehouseDrugsList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;

            List<WarehouseDrugs> selectedWarehouseDrugsList = new List<WarehouseDrugs>();
            foreach (WarehouseDrugs wd in warehouseDrugsList)
            {
                if (wd.Selected)
                {
                    if (wd.CountToReplace.HasValue && wd.CountToReplace > 0)
                    {
                        selectedWarehouseDrugsList.Add(wd);
                    }
                }
            }
            // If nothing qualifies, the method does nothing and shows no message.
            if (selectedWarehouseDrugsList.Count > 0)
            {
                WorkItem work = new InvoicePWWorkItem(selectedWarehouseDrugsList);
                ((InvoicePWWorkItem)work).SaveCompleted += DrugItemJournalPresenter_SaveCompleted;
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(work);
            }
        }

        /// <summary>
        /// Write-off takes every ticked row, whatever its CountToReplace. The work item opens even
        /// when no row is ticked and the list is empty.
        /// </summary>
        void TypedView_Deduct(object sender, EventArgs e)
        {
            List<WarehouseDrugs> warehouseDrugsList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;

            List<WarehouseDrugs> selectedWarehouseDrugsList = new List<WarehouseDrugs>();
            foreach (WarehouseDrugs wd in warehouseDrugsList)
            {
                if (wd.Selected)
                {
                    selectedWarehouseDrugsList.Add(wd);
                }
            }
            WorkItem work = new WriteOffInPharmacyWorkItem(selectedWarehouseDrugsList);
            ((WriteOffInPharmacyWorkItem)work).SaveCompleted += DrugItemJournalPresenter_SaveCompleted;
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(work);
        }

        /// <summary>
        /// Repeats the search with the condition the view already holds, so the grid shows the
        /// stock after the saved document.
        /// </summary>
        void DrugItemJournalPresenter_SaveCompleted(object sender, EventArgs e)
        {
            TypedView.Search();
        }

        /// <summary>
        /// The view stays read-only with a progress indicator until
        /// LoadEntityBck_RunWorkerCompleted undoes both.
        /// </summary>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            TypedView.ReadOnly(true);
            TypedView.ShowProgress = true;
            searchCondition = args.Condition;
            RunAsyncLoad(args.Condition);
        }

        private LogicalOperation searchCondition;

        /// <summary>
        /// Runs on the background worker. The result list is positional: index 0 holds the
        /// warehouse rows for the search condition and index 1 holds all non-deleted drugs.
        /// RunWorkerCompleted reads it by those positions.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            _extendEntityType = typeof(WarehouseDrugs);

            List<object> results = new List<object>();

            // The argument is the condition passed to RunAsyncLoad. If it is not an ICondition, a
            // null condition is passed to the query.
            ICondition condition = e.Argument as ICondition;
            var warehDrugs = Directory<WarehouseDrugs>.Get(Proxy.Instance, condition);
            results.Add(warehDrugs);

            var drugList = Directory<DrugView>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            results.Add(drugList);

            e.Result = results;
        }

        /// <summary>
        /// Always clears the grid before checking the result, so a failed load leaves an empty
        /// journal instead of the rows from the last search.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ReadOnly(false);
            TypedView.ShowProgress = false;
            TypedView.WarehouseDrugsBindingSource.DataSource = new List<WarehouseDrugs>();

            if (e.Error != null)
            {
                OnException(e.Error);
            }
            else
            {
                List<WarehouseDrugs> models = ((List<object>)e.Result)[0] as List<WarehouseDrugs>;
                TypedView.WarehouseDrugsBindingSource.DataSource = models;
                TypedView.AllDrugs = ((List<object>)e.Result)[1] as List<DrugView>;
            }
        }
    }
}
