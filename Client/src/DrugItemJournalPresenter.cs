/*
 * Drives a journal screen of warehouse drug stock. It loads stock rows in the background from a
 * search condition and shows them in a grid. It turns the rows the user ticks into new documents,
 * each opened in a tab. When the view is set, it fills the lookup lists and subscribes to the
 * view's search, print and action events. Each action handler reads the warehouse divisions of the
 * user's subdivision, collects the ticked rows with a positive CountToReplace, checks the rows'
 * division or a permission, and opens work items whose SaveCompleted re-runs the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraPrinting;
using GALBERIX.DrugBenefit.ClientProxy;
using Controls;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace Client
{
    class DrugItemJournalPresenter : Presenter<IDrugItemJournalView>
    {
        protected override string GetCaption()
        {
            return "Журнал лекарственных средств";
        }

        #region Тип подчиненного объекта

        /// <summary>
        /// Assigned the WarehouseDrugs type at the start of every background load.
        /// </summary>
        private Type _extendEntityType;

        #endregion

        #region Перекрытые методы Presenter

        /// <summary>
        /// Перекрываем OnViewSet, чтобы привязать подчиненные выпадающие списки к BindingSource'ам
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            // The cast selects the Get overload that takes a single ICondition, which a bare null
            // would not pick out. No condition is given here, while the action handlers filter
            // divisions by the user's subdivision.
            TypedView.WarehouseDivisionBindingSource.DataSource = Directory<WarehouseDivision>.Get(Proxy.Instance, (ICondition)null);
            TypedView.DrugItemStateBindingSource.DataSource = ConstDirectory.Inst.DrugItemState;
            TypedView.PositionStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;

            // Подписка на события вида
            TypedView.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            // Each action handler reads the current selection from WarehouseDrugsBindingSource at
            // the moment the event fires, not at subscription time.
            TypedView.Deduct += new EventHandler(TypedView_Deduct);
            TypedView.ReplaceWarehouseDivision += new EventHandler(TypedView_ReplaceWarehouseDivision);
            TypedView.ReplaceToPharmacy += new EventHandler(TypedView_ReplaceToPharmacy);
            TypedView.ReturnToVendor +=new EventHandler(TypedView_ReturnToVendor);
            TypedView.ReplaceToHCU += new EventHandler(TypedView_ReplaceToHCU);
            TypedView.Print += new EventHandler(TypedView_Print);
        }
        #endregion

        void TypedView_Print(object sender, EventArgs e)
        {
            // Hides the editing, id and document-detail columns so the printout carries only the
            // descriptive columns. Each name must exist among the main view's columns, or setting
            // Visible on the lookup fails.
            GridControl grid = TypedView.GridControl;
            // The cast assumes the grid's main view is a GridView.
            GridView view = (GridView)grid.MainView;
            view.Columns["Selected"].Visible = false;
            view.Columns["colCountToReplace"].Visible = false;
            view.Columns["ISN"].Visible = false;
            view.Columns["Budget"].Visible = false;
            view.Columns["Contractor"].Visible = false;
            view.Columns["DocumentNumber"].Visible = false;
            view.Columns["InvoiceCreatedDate"].Visible = false;
            view.Columns["Purchase"].Visible = false;
            view.Columns["Comment"].Visible = false;
            view.Columns["DrugCode"].Visible = false;

            // A fresh printing system is made for each print, with the margins warning turned off
            // so no margin prompt interrupts printing.
            PrintingSystem printingSystem = new PrintingSystem();
            printingSystem.ShowMarginsWarning = false;

            // The search panel is passed to GridPrinting together with the grid.
            GridPrinting.PrintGrid(grid, TypedView.SearchPanel, printingSystem);

            // The same ten columns are shown again after PrintGrid returns, so the on-screen grid
            // gets back its editing layout.
            view.Columns["Selected"].Visible = true;
            view.Columns["colCountToReplace"].Visible = true;
            view.Columns["ISN"].Visible = true;
            view.Columns["Budget"].Visible = true;
            view.Columns["Contractor"].Visible = true;
            view.Columns["DocumentNumber"].Visible = true;
            view.Columns["InvoiceCreatedDate"].Visible = true;
            view.Columns["Purchase"].Visible = true;
            view.Columns["Comment"].Visible = true;
            view.Columns["DrugCode"].Visible = true;
        }

        /// <summary>
        /// Holds the division id of the first selected row. Each action handler writes it just
        /// before calling wdDivision.Find(WDMatch), and only WDMatch reads it.
        /// </summary>
        Nullable<int> _drugWarehouseDivisionId;
        /// <summary>
        /// Predicate for List.Find that matches a division whose Id equals
        /// _drugWarehouseDivisionId, so the field must be set before Find runs. Example: with the
        /// field at 7 and the user's divisions having ids 3 and 7, Find returns the division with
        /// id 7. With no match it returns null, and the handler refuses the action.
        /// </summary>
        bool WDMatch(WarehouseDivision d)
        {
            if (d.Id == _drugWarehouseDivisionId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds return-to-vendor documents, one per distinct contractor. Example: ticked rows
        /// with contractors A, B, A and positive counts give the contractor list [A, B]. That opens
        /// two InvoiceWCWorkItem tabs, one holding rows 1 and 3 and one holding row 2. If the
        /// subdivision has no divisions and the user lacks the all-divisions permission, nothing
        /// happens and no message appears.
        /// </summary>
        void TypedView_ReturnToVendor(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            // Restricts divisions to the user's subdivision. The result serves both as the gate
            // below and as the list WDMatch searches.
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> wdDivision = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            // The all-divisions permission alone is enough to pass this gate, even with an empty
            // division list.
            if (wdDivision.Count > 0 || User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
            {
                // The cast relies on the binding source holding the List<WarehouseDrugs> assigned
                // in RunWorkerCompleted.
                List<WarehouseDrugs> wddList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;
                List<WarehouseDrugs> drugsToReplace = new List<WarehouseDrugs>();

                List<Nullable<Guid>> contractors = new List<Nullable<Guid>>();

                foreach (WarehouseDrugs wdd in wddList)
                {
                    if (wdd.Selected)
                    {
                        // Rows that are ticked but have a null or zero count are skipped without
                        // any message.
                        if (wdd.CountToReplace != null && wdd.CountToReplace > 0)
                        {
                            drugsToReplace.Add(wdd);
                            bool add = false;
                            // A linear scan keeps contractors distinct and in first-seen order.
                            // The flag add turns true when the contractor is already listed, and
                            // then it is not appended. Two null ContractorId values compare equal,
                            // so rows without a contractor form one group.
                            foreach (Nullable<Guid> c in contractors)
                            {
                                if (c == wdd.ContractorId)
                                {
                                    add = true;
                                    break;
                                }
                            }
                            if (!add)
                            {
                                contractors.Add(wdd.ContractorId);
                            }
                        }
                    }

                }
                if (drugsToReplace.Count > 0)
                {

                    // Without the permission, only the first selected row's division is matched
                    // against the user's divisions.
                    if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                    {
                        _drugWarehouseDivisionId = drugsToReplace[0].WarehouseDivision_ID;
                        WorkItem w;
                        if (wdDivision.Find(WDMatch) != null)
                        {
                            // Opens one tab per contractor. The inner loop collects that
                            // contractor's rows from the selection.
                            foreach (Nullable<Guid> contractor in contractors)
                            {
                                List<WarehouseDrugs> ll = new List<WarehouseDrugs>();
                                foreach (WarehouseDrugs drug in drugsToReplace)
                                {
                                    if (drug.ContractorId == contractor)
                                    {
                                        ll.Add(drug);
                                    }
                                }
                                // The contractor is handed to the work item along with its rows
                                // and may be null.
                                w = new InvoiceWCWorkItem(ll, contractor);
                                ((InvoiceWCWorkItem)w).SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                            }
                        }
                        else
                        {
                            // Leaves the method before any tab is opened.
                            MessageBox.Show("Нельзя вернуть ЛС с чужого отдела склада", "Ошибка перемещения", MessageBoxButtons.OK,
    MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        // With the permission any division is allowed, but every selected row must
                        // share the first row's division. Otherwise a warning is shown and no tabs
                        // open.
                        if (drugsToReplace.TrueForAll(trueDrugs => (trueDrugs.WarehouseDivision_ID == drugsToReplace[0].WarehouseDivision_ID)))
                        {
                            WorkItem w;
                            foreach (Nullable<Guid> contractor in contractors)
                            {
                                List<WarehouseDrugs> ll = new List<WarehouseDrugs>();
                                foreach (WarehouseDrugs drug in drugsToReplace)
                                {
                                    if (drug.ContractorId == contractor)
                                    {
                                        ll.Add(drug);
                                    }
                                }
                                w = new InvoiceWCWorkItem(ll, contractor);
                                ((InvoiceWCWorkItem)w).SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Нельзя выбирать ЛС из нескольких отделов склада", "Ошибка перемещения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Moves stock to the pharmacy, with no permission override: a user whose subdivision has
        /// no divisions gets no response. Only Active rows may move. The first ticked non-Active
        /// row with a positive count shows a message and aborts the whole action, even if valid
        /// rows were gathered before it.
        /// </summary>
        void TypedView_ReplaceToPharmacy(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> wdDivision = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (wdDivision.Count > 0)
            {
                List<WarehouseDrugs> wddList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;

                List<WarehouseDrugs> drugsToReplace = new List<WarehouseDrugs>();

                foreach (WarehouseDrugs wdd in wddList)
                {
                    if (wdd.Selected)
                    {
                        if (wdd.CountToReplace != null && wdd.CountToReplace > 0)
                        {
                            if (wdd.InvoicePositionState != (byte)InvoicePositionState.Active)
                            {
                                MessageBox.Show("Среди выбранных позиций есть непрошедшие сертификацию. Перемещать можно только сертифицированные ЛС.", "Перемещение не возможно.",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            drugsToReplace.Add(wdd);
                        }
                    }
                }
                if (drugsToReplace.Count > 0)
                {
                    // The first row's division decides whether the move is allowed. All rows then
                    // go into a single InvoiceWPWorkItem, whatever their contractor.
                    _drugWarehouseDivisionId = drugsToReplace[0].WarehouseDivision_ID;
                    if (wdDivision.Find(WDMatch) != null)
                    {
                        WorkItem w = new InvoiceWPWorkItem(drugsToReplace);
                        ((InvoiceWPWorkItem)w).SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                        SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                    }
                    else if (drugsToReplace.Count > 0)
                    {
                        MessageBox.Show("Нельзя переместить ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    }
                }
            }
        }
      
        /// <summary>
        /// Moves stock between warehouse divisions. Unlike the pharmacy and HCU moves, it accepts
        /// rows in either the Active or the Certified state, and it also gathers distinct
        /// contractors for a possible split.
        /// </summary>
        void TypedView_ReplaceWarehouseDivision(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> wdDivision = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (wdDivision.Count > 0)
            {
                List<WarehouseDrugs> wddList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;

                List<WarehouseDrugs> drugsToReplace = new List<WarehouseDrugs>();
                List<Nullable<Guid>> contractors = new List<Nullable<Guid>>();

                foreach (WarehouseDrugs wdd in wddList)
                {
                    if (wdd.Selected)
                    {
                        if (wdd.CountToReplace != null && wdd.CountToReplace > 0)
                        {
                            // A row in any other state shows the message and ends the method with
                            // no work item opened.
                            if (wdd.InvoicePositionState != (byte)InvoicePositionState.Active && wdd.InvoicePositionState != (byte)InvoicePositionState.Certified)
                            {
                                MessageBox.Show("Среди выбранных позиций есть непрошедшие сертификацию. Перемещать можно только сертифицированные ЛС.", "Перемещение не возможно.",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            drugsToReplace.Add(wdd);
                            bool add = false;
                            foreach (Nullable<Guid> c in contractors)
                            {
                                if (c == wdd.ContractorId)
                                {
                                    add = true;
                                    break;
                                }
                            }
                            if (!add)
                            {
                                contractors.Add(wdd.ContractorId);
                            }
                        }
                    }
                }
                if (drugsToReplace.Count > 0)
                {
                    _drugWarehouseDivisionId = drugsToReplace[0].WarehouseDivision_ID;
                    if (wdDivision.Find(WDMatch) != null)
                    {
                        // Splits by contractor only when the first division in the user's list is
                        // the receiving division from ConstDirectory. Otherwise one
                        // InvoiceWWWorkItem gets every row. Example: rows from contractors A and B
                        // open two tabs in the first case and one tab in the second.
                        if (wdDivision[0].Id == ConstDirectory.Inst.ReceivingDivision)
                        {
                            foreach (Nullable<Guid> contractor in contractors)
                            {
                                List<WarehouseDrugs> ll = new List<WarehouseDrugs>();
                                foreach (WarehouseDrugs drug in drugsToReplace)
                                {
                                    if (drug.ContractorId == contractor)
                                    {
                                        ll.Add(drug);
                                    }
                                }
                                WorkItem w = new InvoiceWWWorkItem(ll);
                                ((InvoiceWWWorkItem)w).SaveCompleted +=new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                            }
                        }
                        else
                        {
                            WorkItem w = new InvoiceWWWorkItem(drugsToReplace);
                            ((InvoiceWWWorkItem)w).SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                            SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                        }

                    }
                    else if (drugsToReplace.Count > 0)
                    {
                        MessageBox.Show("Нельзя переместить ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Creates write-off documents. It follows ReturnToVendor's gate, contractor grouping and
        /// division checks, but opens a DeductionInvoiceWorkItem per contractor without passing the
        /// contractor itself.
        /// </summary>
        void TypedView_Deduct(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> wdDivision = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (wdDivision.Count > 0 || User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
            {
                List<WarehouseDrugs> wddList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;
                List<WarehouseDrugs> drugsToReplace = new List<WarehouseDrugs>();

                List<Nullable<Guid>> contractors = new List<Nullable<Guid>>();

                foreach (WarehouseDrugs wdd in wddList)
                {
                    if (wdd.Selected)
                    {
                        if (wdd.CountToReplace != null && wdd.CountToReplace > 0)
                        {
                            drugsToReplace.Add(wdd);
                            bool add = false;
                            foreach (Nullable<Guid> c in contractors)
                            {
                                if (c == wdd.ContractorId)
                                {
                                    add = true;
                                    break;
                                }
                            }
                            if (!add)
                            {
                                contractors.Add(wdd.ContractorId);
                            }
                        }
                    }

                }

                if (drugsToReplace.Count > 0)
                {

                    // Without the permission, only the first row's division is compared with the
                    // user's divisions.
                    if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                    {
                        _drugWarehouseDivisionId = drugsToReplace[0].WarehouseDivision_ID;
                        DeductionInvoiceWorkItem w;
                        if (wdDivision.Find(WDMatch) != null)
                        {
                            foreach (Nullable<Guid> contractor in contractors)
                            {
                                List<WarehouseDrugs> ll = new List<WarehouseDrugs>();
                                foreach (WarehouseDrugs drug in drugsToReplace)
                                {
                                    if (drug.ContractorId == contractor)
                                    {
                                        ll.Add(drug);
                                    }
                                }

                                // The variable is typed as DeductionInvoiceWorkItem, so
                                // SaveCompleted is attached without a cast.
                                w = new DeductionInvoiceWorkItem(ll);
                                w.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                            }
                        }
                        else if (drugsToReplace.Count > 0)
                        {
                            MessageBox.Show("Нельзя списывать ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        // With the permission, every selected row must lie in the first row's
                        // division before any document opens.
                        if (drugsToReplace.TrueForAll(trueDrugs => (trueDrugs.WarehouseDivision_ID == drugsToReplace[0].WarehouseDivision_ID)))
                        {
                            DeductionInvoiceWorkItem w;
                            foreach (Nullable<Guid> contractor in contractors)
                            {
                                List<WarehouseDrugs> ll = new List<WarehouseDrugs>();
                                foreach (WarehouseDrugs drug in drugsToReplace)
                                {
                                    if (drug.ContractorId == contractor)
                                    {
                                        ll.Add(drug);
                                    }
                                }
                                w = new DeductionInvoiceWorkItem(ll);
                                w.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Нельзя выбирать ЛС из нескольких отделов склада", "Ошибка перемещения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }


                }
            }

        }

        /// <summary>
        /// Shared SaveCompleted handler for every work item opened here. It asks the view to search
        /// again so the grid shows quantities after the saved document.
        /// </summary>
        void DrugItemJournalPresenter_SaveCompleted(object sender, EventArgs e)
        {
            TypedView.Search();
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Clears the grid filter, shows progress and locks the view until RunWorkerCompleted
            // unlocks it.
            TypedView.ClearFilter();
            TypedView.ShowProgress = true;
            TypedView.ReadOnly(true);

            // The condition is kept in a field and also handed to the background load as its
            // argument.
            searchCondition = args.Condition;
            RunAsyncLoad(args.Condition);
        }

        private LogicalOperation searchCondition;

        /// <summary>
        /// Background load that returns a two-element list. Index 0 holds the stock rows for the
        /// search condition, and index 1 holds every drug not marked deleted. RunWorkerCompleted
        /// reads them by these positions, so the order must stay. Anything in e.Argument that is
        /// not an ICondition becomes null here.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> ret = new List<object>();
            _extendEntityType = typeof(WarehouseDrugs);
            ICondition condition = e.Argument as ICondition;
            List<WarehouseDrugs> data;
            data = Directory<WarehouseDrugs>.Get(Proxy.Instance, condition);
            ret.Add(data);
            // The drug list is fetched again on every search rather than kept between loads.
            List<DrugView> allDrugs = Directory<DrugView>.Get(Proxy.Instance,
                new Condition("_deleted", Comparison.Equal, false));
            ret.Add(allDrugs);
            e.Result = ret;
        }

        /// <summary>
        /// Runs after the load. It unlocks the view and hides progress before anything else, so the
        /// screen stays usable after an error.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ReadOnly(false);
            TypedView.ShowProgress = false;
            // The grid is emptied first, so a failed load leaves no rows rather than the previous
            // results.
            TypedView.WarehouseDrugsBindingSource.DataSource = new List<WarehouseDrugs>();
            if (e.Error != null)
            {
                // The error goes to OnException, and the result is not read, because reading
                // e.Result after a failed background operation throws.
                OnException(e.Error);
                return;
            }

            // The as-cast yields null if the first element is not a List<WarehouseDrugs>.
            List<WarehouseDrugs> data = ((List<object>)e.Result)[0] as List<WarehouseDrugs>;
            TypedView.WarehouseDrugsBindingSource.DataSource = data;
            // The full drug list is passed to the view as AllDrugs.
            TypedView.AllDrugs = ((List<object>)e.Result)[1] as List<DrugView>;
        }

        /// <summary>
        /// Moves stock to HCU. Like the pharmacy move, it accepts only Active rows and aborts on
        /// the first other row. Like Deduct, the all-divisions permission lets any single division
        /// pass. All rows go into one InvoiceWHCUWorkItem with no contractor split.
        /// </summary>
        void TypedView_ReplaceToHCU(object sender, EventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            List<WarehouseDivision> wdDivision = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            if (wdDivision.Count > 0 || User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
            {
                List<WarehouseDrugs> wddList = (List<WarehouseDrugs>)TypedView.WarehouseDrugsBindingSource.List;
                List<WarehouseDrugs> drugsToReplace = new List<WarehouseDrugs>();

                foreach (WarehouseDrugs wdd in wddList)
                {
                    if (wdd.Selected)
                    {
                        if (wdd.CountToReplace != null && wdd.CountToReplace > 0)
                        {
                            if (wdd.InvoicePositionState != (byte)InvoicePositionState.Active)
                            {
                                MessageBox.Show("Среди выбранных позиций есть непрошедшие сертификацию. Перемещать можно только сертифицированные ЛС.", "Перемещение не возможно.",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            drugsToReplace.Add(wdd);
                        }
                    }
                }
                if (drugsToReplace.Count > 0)
                {
                    // Without the permission, the first row's division must be one of the user's
                    // divisions.
                    if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                    {
                        _drugWarehouseDivisionId = drugsToReplace[0].WarehouseDivision_ID;
                        if (wdDivision.Find(WDMatch) != null)
                        {
                            WorkItem w = new InvoiceWHCUWorkItem(drugsToReplace);
                            ((InvoiceWHCUWorkItem)w).SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                            SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                        }
                        else
                        {
                            MessageBox.Show("Нельзя переместить ЛС с чужого склада", "Ошибка перемещения", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        // With the permission, all selected rows must share the first row's
                        // division.
                        if (drugsToReplace.TrueForAll(trueDrugs => (trueDrugs.WarehouseDivision_ID == drugsToReplace[0].WarehouseDivision_ID)))
                        {
                            WorkItem w = new InvoiceWHCUWorkItem(drugsToReplace);
                            ((InvoiceWHCUWorkItem)w).SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                            SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                        }
                        else
                        {
                            MessageBox.Show("Нельзя выбирать ЛС из нескольких отделов склада", "Ошибка перемещения", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                }
            }
            else
            {
                // Shown only when the user's subdivision has no divisions and the all-divisions
                // permission is missing. The other handlers do nothing silently in this case.
                MessageBox.Show("Вы не являетесь сотрудником отделов склада, работающих с товаром", "Внимание", MessageBoxButtons.OK,
  MessageBoxIcon.Warning);
            }
        }

    }

}
