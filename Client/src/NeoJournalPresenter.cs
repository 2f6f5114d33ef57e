/*
 * Searches the warehouse positions of drugs and binds them to a journal view, and opens documents
 * that move, return or write off the positions the user selects. A search from the view adds an
 * exclusion of the Active position state to its condition, and a background worker loads matching
 * WarehouseDrugs rows and binds them. The move, return and write-off handlers look up the one
 * warehouse division of the user's subdivision and gather selected rows with a positive
 * CountToReplace. Depending on the handler, they group those rows by the invoice document each
 * came from and open work items. Each of those work items reruns the search when its save
 * completes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Controls;

namespace Client
{
    class NeoJournalPresenter : Presenter<INeoDrugJournaPanel>
    {
        /// <summary>
        /// Set to the WarehouseDrugs type at the start of every background load.
        /// </summary>
        Type _extendEntityType;
        /// <summary>
        /// The condition of the latest search, including the added state exclusion; assigned in
        /// JournalSearch_SearchBegin.
        /// </summary>
        LogicalOperation searchCondition;

        protected override string GetCaption()
        {
            return "Журнал лекарственных средств";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Lookup sources for the grid: warehouse divisions and the full drug list are fetched
            // through Directory, and the two state lists come from ConstDirectory.
            TypedView.WarehouseDivisionBindingSource.DataSource = Directory<WarehouseDivision>.Get(Proxy.Instance);
            TypedView.DrugItemStateBindingSource.DataSource = ConstDirectory.Inst.DrugItemState;
            TypedView.PositionStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;
            ((NeoDrugJournaPanel)TypedView).AllDrugs = Directory<DrugView>.Get(Proxy.Instance);

            TypedView.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Print += new EventHandler(TypedView_Print);
        }


        /// <summary>
        /// Opens return documents to vendors. The user's subdivision must match exactly one
        /// warehouse division, or the handler does nothing. Every counted selected row must lie in
        /// that division; the first row from another one shows a warning and ends the handler
        /// before any work item opens. One InvoiceWCWorkItem is then opened per source invoice with
        /// that invoice's rows and contractor. Example: selected rows from documents A, A and B
        /// open two work items, holding two rows and one row.
        /// </summary>
        private void TypedView_ReturnToVendor(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> lstWarhouseDivisons = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (lstWarhouseDivisons.Count == 1)
            {
                List<WarehouseDrugs> lstDS = TypedView.WarehouseDrugsBindingSource.List as List<WarehouseDrugs>;
                List<WarehouseDrugs> lstSelected = new List<WarehouseDrugs>();
                List<InvoiceDocumentCW> lstInvoice = new List<InvoiceDocumentCW>();
                foreach (WarehouseDrugs wd in lstDS)
                {
                    if (wd.Selected)
                    {
                        // Rows with a null or non-positive CountToReplace are skipped even when
                        // selected, so they never reach a document.
                        if (wd.CountToReplace.HasValue && wd.CountToReplace > 0)
                        {
                            if (wd.WarehouseDivision_ID != lstWarhouseDivisons[0].Id)
                            {
                                MessageBox.Show("Нельзя переместить ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            lstSelected.Add(wd);
                            // The scan over lstInvoice makes each invoice document be fetched from
                            // the server once, however many of its rows are selected.
                            bool isExist = false;
                            foreach (InvoiceDocumentCW invoice in lstInvoice)
                            {
                                if (invoice.Id == wd.DocumentId)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (!isExist)
                            {
                                List<Condition> conditions1 = new List<Condition>();
                                conditions1.Add(new Condition("_id", Comparison.Equal, wd.DocumentId));
                                // Index 0 relies on the lookup by id returning the invoice; an
                                // empty result throws ArgumentOutOfRangeException out of the
                                // handler.
                                lstInvoice.Add(Directory<InvoiceDocumentCW>.Get(Proxy.Instance, conditions1)[0]);
                            }
                        }
                    }
                }
                foreach (InvoiceDocumentCW invoice in lstInvoice)
                {
                    List<WarehouseDrugs> posForMove = new List<WarehouseDrugs>();
                    foreach (WarehouseDrugs wd in lstSelected)
                    {
                        if (wd.DocumentId == invoice.Id)
                        {
                            posForMove.Add(wd);
                        }
                    }
                    // The contractor is taken from the invoice, so each return document goes to
                    // the supplier of the document its rows came from.
                    InvoiceWCWorkItem workItem = new InvoiceWCWorkItem(posForMove, invoice.ContractorId);
                    workItem.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
            }
        }

        /// <summary>
        /// Opens a single InvoiceWPWorkItem for all counted selected rows, without grouping them by
        /// invoice. The state check runs while collecting: any counted selected row whose
        /// InvoicePositionState is not Active shows a message and ends the handler, before the
        /// division check is reached. Nothing opens when the user's subdivision matches zero or
        /// several divisions.
        /// </summary>
        private void TypedView_ReplaceToPharmacy(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> lstWarhouseDivisons = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (lstWarhouseDivisons.Count == 1)
            {
                List<WarehouseDrugs> lstDS = TypedView.WarehouseDrugsBindingSource.List as List<WarehouseDrugs>;
                List<WarehouseDrugs> lstSelected = new List<WarehouseDrugs>();
                foreach (WarehouseDrugs wd in lstDS)
                {
                    if (wd.Selected)
                    {
                        if (wd.CountToReplace.HasValue && wd.CountToReplace > 0)
                        {
                            // Only the Active state passes here, while ReplaceWarehouseDivision
                            // also accepts Certified.
                            if (wd.InvoicePositionState != (byte)InvoicePositionState.Active)
                            {
                                MessageBox.Show("Среди выбранных позиций есть непрошедшие сертификацию. Перемещать можно только сертифицированные ЛС.", "Перемещение не возможно.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            lstSelected.Add(wd);
                        }
                    }
                }
                if (lstSelected.Count > 0)
                {
                    // Every selected row's division is compared with the user's.
                    if (lstSelected.TrueForAll(delegate(WarehouseDrugs w) { return w.WarehouseDivision_ID == lstWarhouseDivisons[0].Id; }))
                    {
                        InvoiceWPWorkItem workIteiem = new InvoiceWPWorkItem(lstSelected);
                        workIteiem.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                        SmartApplication.Instance.TabWorkspace.ShowWorkItem(workIteiem);
                        return;
                    }
                }
                // Reached only when a selected row belongs to another division, because the
                // matching case has already returned.
                if (lstSelected.Count > 0)
                {
                    MessageBox.Show("Нельзя переместить ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Moves the selected rows to another warehouse division through InvoiceWWWorkItem. Counted
        /// rows must be in the Active or Certified state, and all must lie in the user's single
        /// division, otherwise a message is shown. Source invoices are fetched while collecting
        /// rows, but they are used only when the division Id is 1.
        /// </summary>
        private void TypedView_ReplaceWarehouseDivision(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> lstWarhouseDivisons = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (lstWarhouseDivisons.Count == 1)
            {
                List<WarehouseDrugs> lstDS = TypedView.WarehouseDrugsBindingSource.List as List<WarehouseDrugs>;
                List<WarehouseDrugs> lstSelected = new List<WarehouseDrugs>();
                List<InvoiceDocumentCW> lstInvoice = new List<InvoiceDocumentCW>();
                foreach (WarehouseDrugs wd in lstDS)
                {
                    if (wd.Selected)
                    {
                        if (wd.CountToReplace.HasValue && wd.CountToReplace > 0)
                        {
                            if (wd.InvoicePositionState != (byte)InvoicePositionState.Active && wd.InvoicePositionState != (byte)InvoicePositionState.Certified)
                            {
                                MessageBox.Show("Среди выбранных позиций есть непрошедшие сертификацию. Перемещать можно только сертифицированные ЛС.", "Перемещение не возможно.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            lstSelected.Add(wd);

                            bool isExist = false;
                            foreach (InvoiceDocumentCW invoice in lstInvoice)
                            {
                                if (invoice.Id == wd.DocumentId)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (!isExist)
                            {
                                List<Condition> conditions1 = new List<Condition>();
                                conditions1.Add(new Condition("_id", Comparison.Equal, wd.DocumentId));
                                lstInvoice.Add(Directory<InvoiceDocumentCW>.Get(Proxy.Instance, conditions1)[0]);
                            }
                        }
                    }
                }
                if (lstSelected.Count > 0)
                {
                    if (lstSelected.TrueForAll(delegate(WarehouseDrugs w) { return w.WarehouseDivision_ID == lstWarhouseDivisons[0].Id; }))
                    {

                        // With division Id 1, rows from documents A, B and A open two work items,
                        // one per invoice; with any other Id the same three rows go into one work
                        // item.
                        if (lstWarhouseDivisons[0].Id == 1)
                        {
                            foreach (InvoiceDocumentCW invoice in lstInvoice)
                            {
                                List<WarehouseDrugs> posForMove = new List<WarehouseDrugs>();
                                foreach (WarehouseDrugs wd in lstSelected)
                                {
                                    if (wd.DocumentId == invoice.Id)
                                    {
                                        posForMove.Add(wd);
                                    }
                                }
                                InvoiceWWWorkItem workItem = new InvoiceWWWorkItem(posForMove);
                                workItem.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                            }
                            return;
                        }

                        InvoiceWWWorkItem workIteiem = new InvoiceWWWorkItem(lstSelected);
                        workIteiem.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                        SmartApplication.Instance.TabWorkspace.ShowWorkItem(workIteiem);
                        return;
                    }
                }
                if (lstSelected.Count > 0)
                {
                    MessageBox.Show("Нельзя переместить ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Opens one DeductionInvoiceWorkItem per source invoice for the counted selected rows. No
        /// position-state check is made here; only the division check applies, and a row from
        /// another division shows the write-off warning and opens nothing.
        /// </summary>
        private void TypedView_Deduct(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> lstWarhouseDivisons = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (lstWarhouseDivisons.Count == 1)
            {
                List<WarehouseDrugs> lstDS = TypedView.WarehouseDrugsBindingSource.List as List<WarehouseDrugs>;
                List<WarehouseDrugs> lstSelected = new List<WarehouseDrugs>();
                List<InvoiceDocumentCW> lstInvoice = new List<InvoiceDocumentCW>();
                foreach (WarehouseDrugs wd in lstDS)
                {
                    if (wd.Selected)
                    {
                        if (wd.CountToReplace.HasValue && wd.CountToReplace > 0)
                        {
                            lstSelected.Add(wd);

                            bool isExist = false;
                            foreach (InvoiceDocumentCW invoice in lstInvoice)
                            {
                                if (invoice.Id == wd.DocumentId)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (!isExist)
                            {
                                List<Condition> conditions1 = new List<Condition>();
                                conditions1.Add(new Condition("_id", Comparison.Equal, wd.DocumentId));
                                lstInvoice.Add(Directory<InvoiceDocumentCW>.Get(Proxy.Instance, conditions1)[0]);
                            }
                        }
                    }
                }
                if (lstSelected.Count > 0)
                {
                    if (lstSelected.TrueForAll(delegate(WarehouseDrugs w) { return w.WarehouseDivision_ID == lstWarhouseDivisons[0].Id; }))
                    {
                        foreach (InvoiceDocumentCW invoice in lstInvoice)
                        {
                            List<WarehouseDrugs> posForMove = new List<WarehouseDrugs>();
                            foreach (WarehouseDrugs wd in lstSelected)
                            {
                                if (wd.DocumentId == invoice.Id)
                                {
                                    posForMove.Add(wd);
                                }
                            }
                            DeductionInvoiceWorkItem workItem = new DeductionInvoiceWorkItem(posForMove);
                            workItem.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                            SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                        }
                        return;
                    }
                }
                if (lstSelected.Count > 0)
                {
                    MessageBox.Show("Нельзя списывать ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Shared SaveCompleted handler for every work item opened above; it asks the view to
        /// repeat its search after one of those documents is saved.
        /// </summary>
        void DrugItemJournalPresenter_SaveCompleted(object sender, EventArgs e)
        {
            TypedView.Search();
        }

        /// <summary>
        /// The grid is made read-only and progress shown before the worker starts;
        /// LoadEntityBck_RunWorkerCompleted undoes both whether or not the load failed.
        /// </summary>
        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            TypedView.ClearFilter();
            TypedView.ShowProgress = true;
            TypedView.ReadOnly(true);
            // Adds to the caller's condition object itself, so the Active («Оприходовано») exclusion travels in
            // args and is kept in searchCondition.
            args.Condition.Conditions.Add(new Condition("_invoicePositionState", Comparison.NotEqual, (byte)InvoicePositionState.Active));
            searchCondition = args.Condition;
            // The condition goes to the worker as its argument and is read back in
            // LoadEntityBck_DoWork.
            RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            _extendEntityType = typeof(WarehouseDrugs);
            // If the argument is not an ICondition, the as cast yields null and null is passed to
            // Directory.Get.
            ICondition condition = e.Argument as ICondition;
            List<GALBERIX.DrugBenefit.Entities.WarehouseDrugs> result = Directory<WarehouseDrugs>.Get(Proxy.Instance, condition);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ReadOnly(false);
            TypedView.ShowProgress = false;
            // The empty list is bound before the error check, so a failed load leaves an empty
            // grid instead of the previous results.
            TypedView.WarehouseDrugsBindingSource.DataSource = new List<WarehouseDrugs>();

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<WarehouseDrugs> drugs = e.Result as List<WarehouseDrugs>;
            TypedView.WarehouseDrugsBindingSource.DataSource = drugs;
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // Printing casts the view to the concrete NeoDrugJournaPanel to reach its grid and
            // search panel; any other implementation of the view interface throws
            // InvalidCastException here.
            DevExpress.XtraGrid.GridControl grid = ((NeoDrugJournaPanel)TypedView).Grid;
            GridPrinting.PrintGrid(grid, ((NeoDrugJournaPanel)TypedView).SearchPanel, null);
        }
    }
}
