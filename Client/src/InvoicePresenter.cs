/*
 * Drives the editor for a drug receipt invoice: it loads the invoice and its reference lists on a
 * background worker, binds them to the view, and answers view events for budget and purchase
 * changes, certificates, write-offs, printing, saving and closing. The invoice being edited lives
 * in _editableObject, which is created only when the load completes, so every handler that reads
 * _editableObject.Current depends on the load having finished first. _allDrugs holds the loaded
 * list of non-deleted drugs; it feeds the budget filter and the drug matching done before a save.
 * A Saved flag on the invoice is cleared by view edits and by item list changes, and is set after
 * a successful save or load; printing and the three deduction actions check it. An existing
 * invoice is locked when it loads and unlocked when the view closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// Presenter for the invoice view; every handler below is subscribed in OnViewSet or after
    /// loading, and talks to the view only through TypedView.
    /// </summary>
    class InvoicePresenter : Presenter<IInvoiceView>
    {
        /// <summary>
        /// Before the load finishes, _editableObject is null and only the bare title is shown;
        /// afterwards, an invoice numbered 15 dated 3 March gives the title with "№15 от" followed
        /// by that date in the current culture's short format.
        /// </summary>
        protected override string GetCaption()
        {
            if (this._editableObject != null)
            {
                return string.Format("Поступление ЛС №{0} от {1}",
                    this._editableObject.Current.DocNumber,
                    this._editableObject.Current.DocDate.ToShortDateString());
            }
            return "Поступление ЛС";
        }

        private List<PurchaseView> _purchaseViews = new List<PurchaseView>();
        /// <summary>
        /// Replaced with the freshly loaded list in RunWorkerCompleted and again whenever
        /// CreateNonExistentDrugs stores new drugs, so any filtering or lookup always runs against
        /// the latest list this presenter has fetched.
        /// </summary>
        private List<DrugView> _allDrugs = new List<DrugView>();
        /// <summary>
        /// Null until LoadEntityBck_RunWorkerCompleted succeeds; if the load reports an error it
        /// stays null, and the view handlers that dereference it cannot work.
        /// </summary>
        protected EditableObject<InvoiceDocumentCW> _editableObject;

        /// <summary>
        /// Subscribes every view event before starting the load, then turns on the progress
        /// indicator; RunWorkerCompleted turns it off.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            this.TypedView.Saving += new EventHandler(TypedView_Saving);
            this.TypedView.Print += new EventHandler(TypedView_Print);

            this.TypedView.AddCertificate += new AddCertificateEventHandler(TypedView_AddCertificate);
            this.TypedView.BudgetChanged += new EventHandler(TypedView_BudgetChanged);
            this.TypedView.DeductAnalysis += new EventHandler(TypedView_DeductAnalysis);
            this.TypedView.DeductBreak += new EventHandler(TypedView_DeductBreak);
            this.TypedView.DeductOtherReason += new EventHandler(TypedView_DeductOtherReason);
            this.TypedView.ViewCertificate += new EventHandler(TypedView_ViewCertificate);
            this.TypedView.PurchaseViewChanged += new EventHandler(TypedView_PurchaseViewChanged);
            this.TypedView.Closing += new EventHandler(TypedView_Closing);
            this.TypedView.WriteOffClick += new EventHandler(TypedView_WriteOffClick);
            this.TypedView.AddPurchase += new EventHandler(TypedView_AddPurchase);
            this.TypedView.ShowProgress = true;
            // base.Entity may be either an InvoiceCWView row from a journal or an
            // InvoiceDocumentCW object; LoadEntityBck_DoWork accepts both forms.
            this.RunAsyncLoad(base.Entity);
        }

        /// <summary>
        /// The temporary purchase editor starts with the invoice's current budget, and its
        /// SaveComplete event hands the new purchase back to this presenter.
        /// </summary>
        void TypedView_AddPurchase(object sender, EventArgs e)
        {
            WorkItem workItem = new TmpPurchaseWorkItem(_editableObject.Current.Budget);
            ((TmpPurchasePresenter)workItem.Presenter).SaveComplete += new EventHandler<PurchaseEventArgs>(TemporaryInvoicePresenter_AddPurchaseComplete);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        /// <summary>
        /// Re-reads the saved purchase as a PurchaseView by id and takes the first row, so the
        /// query must return at least one row.
        /// </summary>
        void TemporaryInvoicePresenter_AddPurchaseComplete(object sender, PurchaseEventArgs e)
        {
            PurchaseView newPurchase = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, e.Purchase.Id))[0];
            ((List<PurchaseView>)this.TypedView.PurchaseViewBindingSource.DataSource).Add(newPurchase);
            // ResetBindings(false) tells bound controls that the items changed while the shape of
            // the list did not.
            this.TypedView.PurchaseViewBindingSource.ResetBindings(false);
            // Selects the purchase that was just added in the view's purchase editor.
            this.TypedView.PurchaseEditValue = e.Purchase.Id.Value;
        }

        /// <summary>
        /// Recomputes the three write-off permissions on each click, so they reflect deductions
        /// stored since the last check.
        /// </summary>
        void TypedView_WriteOffClick(object sender, EventArgs e)
        {
            SetWriteOffPermission();
        }

        /// <summary>
        /// base.Entity is replaced by the edited invoice once the load completes, so the
        /// InvoiceDocumentCW branch is the usual one; the InvoiceCWView branch covers an entity
        /// that is still in its journal-row form.
        /// </summary>
        void TypedView_Closing(object sender, EventArgs e)
        {
            base.Close();
            InvoiceDocumentCW invoice = null;
            if (base.Entity is InvoiceDocumentCW)
            {
                invoice = (InvoiceDocumentCW)base.Entity;
            }
            if (base.Entity is InvoiceCWView)
            {
                invoice = (InvoiceDocumentCW)((InvoiceCWView)base.Entity).GetExtendEntity();
            }

            // Only a lock that is actually held is released, which matches the Lock call made when
            // an existing invoice loads.
            if (invoice != null && invoice.IsLock)
            {
                //Разблокировка приходной, т.к. закрывается её редактирование 
                invoice.UnLock();
            }
        }

        /// <summary>
        /// sender carries the id of the selected purchase. The body runs when the selection is
        /// empty, when the invoice has no order yet, or when the selected id differs from the
        /// stored OrderId, so picking the same purchase again does nothing.
        /// </summary>
        void TypedView_PurchaseViewChanged(object sender, EventArgs e)
        {
            if ((sender is DBNull || sender == null) || (_editableObject.Current.OrderId == null || (int)_editableObject.Current.OrderId != (int)sender))
            {
                /*При изменении закупки позиции сбрасываются. Если они были
                 то пользователь об этом предупреждается */
                if (_editableObject.Current.DocumentDrugItems.Count > 0)
                {
                    // The warning appears only when the listed purchase positions belong to the
                    // invoice's current order, judged by the first position, meaning that entered
                    // items could be tied to the old purchase.
                    if (this.TypedView.PurchasePositionBindingSource.Count > 0)
                    {
                        int? orderId = ((PurchasePosition)this.TypedView.PurchasePositionBindingSource.List[0]).PurchaseId;
                        if (orderId == _editableObject.Current.OrderId)
                        {
                            DialogResult dialogResult = MessageBox.Show("При изменении закупки будут удалены все введенные позиции приходной накладной. Продолжить?",
                            "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            // Accepting clears every invoice item and sends a full reset, so the
                            // grid drops its rows and columns are re-read.
                            if (dialogResult == DialogResult.Yes)
                            {
                                _editableObject.Current.DocumentDrugItems.Clear();
                                this.TypedView.DocumentDrugItemBindingSource.ResetBindings(true);
                            }
                            else
                            {
                                // Declining writes the old order back into the view and leaves the
                                // invoice untouched.
                                this.TypedView.Purchase = _editableObject.Current.OrderId;
                                return;
                            }
                        }
                    }
                }


                // Copies order id, purchase type and budget from the matching purchase onto the
                // invoice, and mirrors the budget into the view; if no purchase matches, none of
                // these change.
                List<PurchaseView> purchaseViews = (List<PurchaseView>)this.TypedView.PurchaseViewBindingSource.List;
                foreach (PurchaseView purchaseView in purchaseViews)
                {
                    if (purchaseView.Id == (int)sender)
                    {
                        _editableObject.Current.OrderId = purchaseView.Id;
                        _editableObject.Current.PurchaseTypeID = purchaseView.PurchaseTypeId;
                        _editableObject.Current.Budget = purchaseView.Budget;
                        this.TypedView.Budget = purchaseView.Budget;
                        break;
                    }
                }
                // Loads the positions of the selected purchase from the server so the view can
                // offer them for this invoice.
                foreach (PurchaseView purchaseView in purchaseViews)
                {
                    if (purchaseView.Id == (int)sender)
                    {
                        this.TypedView.PurchasePositionBindingSource.DataSource = Directory<PurchasePosition>.Get(Proxy.Instance, new Condition("_purchaseId", Comparison.Equal, purchaseView.Id));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// sender is the chosen CertificateView. After the certificate window is shown, the
        /// certificate cache is cleared so the journal is refilled from the server and not from
        /// cached rows.
        /// </summary>
        void TypedView_ViewCertificate(object sender, EventArgs e)
        {
            CertificateView certView = (CertificateView)sender;
            WorkItem workItem = new CertificateWorkItem(certView);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
            Directory<CertificateView>.ClearCache();
            List<CertificateView> certs = Directory<CertificateView>.Get(Proxy.Instance);
            this.TypedView.CertificateJournal.SetData(certs);
        }

        /// <summary>
        /// Write-off for the "other" reason needs a saved invoice because it reads deductions
        /// already stored against each invoice position.
        /// </summary>
        void TypedView_DeductOtherReason(object sender, EventArgs e)
        {
            if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Сначало необходимо сохранить документ.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<WarehouseDrugs> warehouseDrugs = new List<WarehouseDrugs>();
            foreach (InvoiceCWDrugItem item in _editableObject.Current.DocumentDrugItems)
            {
                LogicalOperation operation = new LogicalOperation(LogicalOperationType.And);
                operation.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, item.InvoicePositionId));
                operation.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, DeductionReason.Other));
                List<DeductionByInvoicePosition> d = Directory<DeductionByInvoicePosition>.Get(Proxy.Instance, operation);

                // Remaining count = count marked for this reason minus the count already deducted,
                // when exactly one deduction record exists; for example 5 marked and 3 deducted
                // leaves 2, and with no record all 5 remain.
                int OtherCount = item.OtherWriteOffCount;
                if (d.Count == 1)
                {
                    OtherCount = OtherCount - d[0].Count;
                }
                // Positions with nothing left to deduct are skipped, so a fully deducted invoice
                // opens no dialog at all.
                if (OtherCount > 0)
                {
                    WarehouseDrugs wd = new WarehouseDrugs(Proxy.Instance);
                    // Unit price is the position total divided by its quantity, for example a
                    // total of 1200 over 10 packs gives 120.
                    wd.Price = item.SummTotal / item.Count;
                    wd.Series = item.Series;
                    if (item.CertificateId != null)
                    {
                        wd.CertificateId = (int)item.CertificateId;
                        wd.CertificateNumber = item.CertificateNumber;
                    }
                    if (item.AnalysisDate != null)
                    {
                        wd.AnalysisDate = item.AnalysisDate;
                    }
                    wd.AnalysisNumber = item.AnalysisNumber;
                    // Header fields come from the invoice, so every warehouse line built here
                    // carries the same budget, document number, input document data and warehouse
                    // division.
                    wd.Budget = _editableObject.Current.Budget;
                    if (item.CertificateId != null)
                    {
                        wd.CertificateId = (int)item.CertificateId;
                    }
                    // The dialog is offered only the remaining quantity, not the full count marked
                    // on the position.
                    wd.CountToReplace = OtherCount;
                    if (_editableObject.Current.Id != null)
                    {
                        wd.DocumentId = (int)_editableObject.Current.Id;
                    }
                    wd.DocumentNumber = _editableObject.Current.DocNumber;
                    wd.DrugId = item.DrugId;
                    wd.DrugCode = item.Drug.Code;
                    wd.DrugDosage = item.Dosage;
                    wd.ExpirationDate = item.ExpirationDate;
                    if (_editableObject.Current.InputDocDate != null)
                    {
                        wd.InputDocumentDate = (DateTime)_editableObject.Current.InputDocDate;
                    }

                    wd.InputDocumentNumber = _editableObject.Current.InputDocNum;
                    wd.InvoiceCreatedDate = _editableObject.Current.DocDate;
                    wd.InvoicePositionState = item.InvoicePositionState;

                    wd.Vat = item.Vat;
                    if (_editableObject.Current.WarehouseDivisionId != null)
                    {
                        wd.WarehouseDivision_ID = _editableObject.Current.WarehouseDivisionId;
                    }
                    if (item.InvoicePositionId != null)
                    {
                        wd.InvoicePositionId = (int)item.InvoicePositionId;
                    }
                    warehouseDrugs.Add(wd);
                }
            }
            if (warehouseDrugs.Count > 0)
            {
                // Opens one deduction dialog for all remaining lines, tagged with the "other"
                // reason code.
                DeductionInvoiceWorkItem workItem = new DeductionInvoiceWorkItem(warehouseDrugs, (byte)DeductionReason.Other);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
            }
        }

        /// <summary>
        /// Same flow as the "other" reason handler, but it uses the breakage count and breakage
        /// deduction records.
        /// </summary>
        void TypedView_DeductBreak(object sender, EventArgs e)
        {
            if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Сначало необходимо сохранить документ.", "Внимание!", MessageBoxButtons.OK);
                return;
            }
            List<WarehouseDrugs> warehouseDrugs = new List<WarehouseDrugs>();
            foreach (InvoiceCWDrugItem item in _editableObject.Current.DocumentDrugItems)
            {
                LogicalOperation operation = new LogicalOperation(LogicalOperationType.And);
                operation.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, item.InvoicePositionId));
                operation.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, DeductionReason.Breakage));
                List<DeductionByInvoicePosition> d = Directory<DeductionByInvoicePosition>.Get(Proxy.Instance, operation);

                // For example, a BreakCount of 4 with one stored breakage deduction of 4 leaves 0,
                // and that position is skipped.
                int BreakCount = item.BreakCount;
                if (d.Count == 1)
                {
                    BreakCount = BreakCount - d[0].Count;
                }
                if (BreakCount > 0)
                {
                    WarehouseDrugs wd = new WarehouseDrugs(Proxy.Instance);
                    wd.Price = item.SummTotal / item.Count;
                    wd.Series = item.Series;
                    if (item.CertificateId != null)
                    {
                        wd.CertificateId = (int)item.CertificateId;
                        wd.CertificateNumber = item.CertificateNumber;
                    }

                    if (item.AnalysisDate != null)
                    {
                        wd.AnalysisDate = item.AnalysisDate;
                    }
                    wd.AnalysisNumber = item.AnalysisNumber;
                    wd.Budget = _editableObject.Current.Budget;
                    if (item.CertificateId != null)
                    {
                        wd.CertificateId = (int)item.CertificateId;
                    }
                    wd.CountToReplace = BreakCount;
                    if (_editableObject.Current.Id != null)
                    {
                        wd.DocumentId = (int)_editableObject.Current.Id;
                    }
                    wd.DocumentNumber = _editableObject.Current.DocNumber;
                    wd.DrugId = item.DrugId;
                    wd.DrugCode = item.Drug.Code;
                    wd.DrugDosage = item.Dosage;
                    wd.ExpirationDate = item.ExpirationDate;
                    if (_editableObject.Current.InputDocDate != null)
                    {
                        wd.InputDocumentDate = (DateTime)_editableObject.Current.InputDocDate;
                    }
                    wd.InputDocumentNumber = _editableObject.Current.InputDocNum;
                    wd.InvoiceCreatedDate = _editableObject.Current.DocDate;
                    wd.InvoicePositionState = item.InvoicePositionState;
                    // Of the three deduction handlers, only the breakage path copies the invoice's
                    // purchase type onto the warehouse line.
                    if (_editableObject.Current.PurchaseTypeID != null)
                    {
                        wd.PurchaseTypeId = (int)_editableObject.Current.PurchaseTypeID;
                    }

                    wd.Vat = item.Vat;
                    if (_editableObject.Current.WarehouseDivisionId != null)
                    {
                        wd.WarehouseDivision_ID = _editableObject.Current.WarehouseDivisionId;
                    }
                    if (item.InvoicePositionId != null)
                    {
                        wd.InvoicePositionId = (int)item.InvoicePositionId;
                    }
                    warehouseDrugs.Add(wd);
                }
            }
            if (warehouseDrugs.Count > 0)
            {
                // The breakage reason code is passed so the dialog records deductions under that
                // reason.
                DeductionInvoiceWorkItem workItem = new DeductionInvoiceWorkItem(warehouseDrugs, (byte)DeductionReason.Breakage);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
            }
        }

        /// <summary>
        /// Same flow as the other deduction handlers, but it uses the analysis (sampling) count and
        /// analysis deduction records.
        /// </summary>
        void TypedView_DeductAnalysis(object sender, EventArgs e)
        {
            if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Сначало необходимо сохранить документ.", "Внимание!", MessageBoxButtons.OK);
                return;
            }
            List<WarehouseDrugs> warehouseDrugs = new List<WarehouseDrugs>();
            foreach (InvoiceCWDrugItem item in _editableObject.Current.DocumentDrugItems)
            {
                LogicalOperation operation = new LogicalOperation(LogicalOperationType.And);
                operation.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, item.InvoicePositionId));
                operation.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, DeductionReason.Analysis));
                List<DeductionByInvoicePosition> d = Directory<DeductionByInvoicePosition>.Get(Proxy.Instance, operation);

                // Remaining analysis quantity is AnalysisCount less the single stored analysis
                // deduction, if one exists.
                int AnalysisCount = item.AnalysisCount;
                if (d.Count == 1)
                {
                    AnalysisCount = AnalysisCount - d[0].Count;
                }

                if (AnalysisCount > 0)
                {
                    WarehouseDrugs wd = new WarehouseDrugs(Proxy.Instance);
                    wd.Price = item.SummTotal / item.Count;
                    wd.Series = item.Series;
                    if (item.CertificateId != null)
                    {
                        wd.CertificateId = (int)item.CertificateId;
                        wd.CertificateNumber = item.CertificateNumber;
                    }
                    if (item.AnalysisDate != null)
                    {
                        wd.AnalysisDate = item.AnalysisDate;
                    }
                    wd.AnalysisNumber = item.AnalysisNumber;
                    wd.Budget = _editableObject.Current.Budget;
                    if (item.CertificateId != null)
                    {
                        wd.CertificateId = (int)item.CertificateId;
                    }
                    wd.CountToReplace = AnalysisCount;
                    if (_editableObject.Current.Id != null)
                    {
                        wd.DocumentId = (int)_editableObject.Current.Id;
                    }
                    wd.DocumentNumber = _editableObject.Current.DocNumber;
                    wd.DrugId = item.DrugId;
                    wd.DrugCode = item.Drug.Code;
                    wd.DrugDosage = item.Dosage;
                    wd.ExpirationDate = item.ExpirationDate;
                    if (_editableObject.Current.InputDocDate != null)
                    {
                        wd.InputDocumentDate = (DateTime)_editableObject.Current.InputDocDate;
                    }
                    wd.InputDocumentNumber = _editableObject.Current.InputDocNum;
                    wd.InvoiceCreatedDate = _editableObject.Current.DocDate;
                    wd.InvoicePositionState = item.InvoicePositionState;

                    wd.Vat = item.Vat;
                    if (item.InvoicePositionId != null)
                    {
                        wd.InvoicePositionId = (int)item.InvoicePositionId;
                    }
                    if (_editableObject.Current.WarehouseDivisionId != null)
                    {
                        wd.WarehouseDivision_ID = _editableObject.Current.WarehouseDivisionId;
                    }
                    warehouseDrugs.Add(wd);
                }
            }
            if (warehouseDrugs.Count > 0)
            {
                // Opens one dialog for all lines that still have analysis quantity left.
                DeductionInvoiceWorkItem workItem = new DeductionInvoiceWorkItem(warehouseDrugs, (byte)DeductionReason.Analysis);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
            }
        }

        /// <summary>
        /// Reacts to a budget change in the view. It may confirm and clear the items, then it
        /// narrows the drug list to that budget and reloads the purchases for it. If the budget is
        /// cleared, the full drug list is restored and the purchase list is left as it was.
        /// </summary>
        void TypedView_BudgetChanged(object sender, EventArgs e)
        {
            List<DrugView> filteredDrugViews = new List<DrugView>();
            if (this.TypedView.Budget != null)
            {
                if (_editableObject.Current.DocumentDrugItems.Count > 0)
                {
                    // A prompt is needed only when items exist and the new budget differs from the
                    // invoice's budget, or the invoice has no budget yet.
                    if (this.TypedView.Budget != _editableObject.Current.Budget
                        || _editableObject.Current.Budget == null)
                    {
                        DialogResult dialogResult = MessageBox.Show("При изменении бюджета будут удалены все введенные позиции приходной накладной. Продолжить?",
                            "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        if (dialogResult == DialogResult.Yes)
                        {
                            if (this.TypedView.Budget != null)
                            {
                                _editableObject.Current.Budget = (byte)this.TypedView.Budget;
                            }
                            _editableObject.Current.DocumentDrugItems.Clear();
                            this.TypedView.DocumentDrugItemBindingSource.ResetBindings(true);
                        }
                        else
                        {
                            // Writing the old budget back into the view may raise change events
                            // that clear Saved, so the flag is saved and restored around the
                            // write.
                            bool saved = _editableObject.Current.Saved;
                            this.TypedView.Budget = _editableObject.Current.Budget;
                            _editableObject.Current.Saved = saved;
                            return;
                        }
                    }
                }

                // Federal keeps drugs on the shared list or the federal list, and Regional keeps
                // the shared list or the regional list; any other budget value leaves the filtered
                // list empty.
                foreach (DrugView drug in _allDrugs)
                {
                    if (this.TypedView.Budget == (byte)Budget.Federal)
                    {
                        if (drug.Type == (int)Domain.ByteDrugType.AllDrugList || drug.Type == (int)Domain.ByteDrugType.FederalDrugList)
                        {
                            filteredDrugViews.Add(drug);
                        }
                    }
                    else if (this.TypedView.Budget == (byte)Budget.Regional)
                    {
                        if (drug.Type == (int)Domain.ByteDrugType.AllDrugList || drug.Type == (int)Domain.ByteDrugType.RegionalDrugList)
                        {
                            filteredDrugViews.Add(drug);
                        }
                    }
                }
            }
            if (this.TypedView.Budget != null)
            {
                this.TypedView.DrugsBindingSource.DataSource = filteredDrugViews;
                // Purchases are reloaded from the server filtered by the new budget, so the
                // purchase selector only shows purchases from that budget.
                List<PurchaseView> purchaseViews = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_budget", Comparison.Equal, this.TypedView.Budget));
                this.TypedView.PurchaseViewBindingSource.DataSource = purchaseViews;
            }
            else
            {
                this.TypedView.DrugsBindingSource.DataSource = _allDrugs;
            }
        }

        /// <summary>
        /// e.Number seeds the new certificate editor; afterwards the certificate lists for the
        /// binding source and the journal are both fetched again.
        /// </summary>
        void TypedView_AddCertificate(AddCertificateEventArgs e)
        {
            WorkItem workItem = new CertificateWorkItem(e.Number);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);

            this.TypedView.CertificatesBindingSource.DataSource = Directory<CertificateView>.Get(Proxy.Instance);
            this.TypedView.CertificateJournal.SetData(Directory<CertificateView>.Get(Proxy.Instance));
        }

        /// <summary>
        /// Runs on the worker thread and never touches the view. It returns a positional list that
        /// RunWorkerCompleted reads by index 0 to 8: invoice, vendors, warehouse divisions, drugs,
        /// certificates, producers, purchase types, purchases, drug names. Adding or reordering
        /// entries means changing both methods together.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            InvoiceDocumentCW invoice = null;
            if (e.Argument is InvoiceCWView)
            {
                // A journal row is expanded into the full invoice, and its items are loaded by
                // document id and flagged as existing invoice elements.
                invoice = (InvoiceDocumentCW)((InvoiceCWView)e.Argument).GetExtendEntity();
                LogicalOperation operation = new LogicalOperation(LogicalOperationType.And);
                operation.Conditions.Add(new Condition("_documentId", Comparison.Equal, invoice.Id));
                invoice.DocumentDrugItems = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, operation);
                foreach (InvoiceCWDrugItem item in invoice.DocumentDrugItems)
                {
                    item.IsInvoiceElement = true;
                }
            }
            else if (e.Argument is InvoiceDocumentCW)
            {
                // An InvoiceDocumentCW is used as it is, with whatever items it already holds; any
                // other argument leaves slot 0 null.
                invoice = (InvoiceDocumentCW)e.Argument;
            }
            result.Add(invoice);

            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
            List<OrganizationView> contractors = Directory<OrganizationView>.Get(Proxy.Instance, conditions);
            result.Add(contractors);

            List<WarehouseDivision> warehouseDivisions = Directory<WarehouseDivision>.Get(Proxy.Instance);
            result.Add(warehouseDivisions);

            // Only non-deleted drugs are loaded, so _allDrugs and every filter built from it
            // exclude deleted ones.
            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(drugs);
            List<CertificateView> certViews = Directory<CertificateView>.Get(Proxy.Instance);
            result.Add(certViews);
            List<Condition> conditions1 = new List<Condition>();
            conditions1.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance, conditions1);
            result.Add(producers);

            List<PurchaseType> purchaseTypes = null;
            // This slot is added as null so that purchases and drug names stay at indices 7 and 8.
            result.Add(purchaseTypes);

            List<PurchaseView> purchase = Directory<PurchaseView>.Get(Proxy.Instance);
            result.Add(purchase);

            List<DrugName> drugNames = Directory<DrugName>.Get(Proxy.Instance);
            result.Add(drugNames);
            e.Result = result;
        }

        /// <summary>
        /// Runs back on the UI thread; on error it reports the exception and returns, before
        /// _editableObject is created.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                this.OnException(e.Error);
                return;
            }

            InvoiceDocumentCW invoice = (InvoiceDocumentCW)((List<object>)e.Result)[0];
            _editableObject = new EditableObject<InvoiceDocumentCW>(invoice);

            // From here on, base.Entity is the edited invoice, which is the form TypedView_Closing
            // expects.
            base.Entity = _editableObject.Current;

            this.TypedView.ContractorsBindingSource.DataSource = ((List<object>)e.Result)[1];
            this.TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[2];
            _allDrugs = (List<DrugView>)((List<object>)e.Result)[3];
            this.TypedView.DrugsBindingSource.DataSource = _allDrugs;
            this.TypedView.DocumentDrugItemBindingSource.DataSource = _editableObject.Current.DocumentDrugItems;
            // Subscribed after the DataSource is assigned, so the initial reset does not fire this
            // handler; later edits to the item list clear Saved.
            this.TypedView.DocumentDrugItemBindingSource.ListChanged += new ListChangedEventHandler(DocumentDrugItemBindingSource_ListChanged);
            this.TypedView.CertificatesBindingSource.DataSource = ((List<object>)e.Result)[4];
            // The certificate list at index 4 feeds both the binding source and the journal.
            this.TypedView.CertificateJournal.SetData(((List<CertificateView>)((List<object>)e.Result)[4]));
            this.TypedView.DrugStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;
            this.TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[5];
            this.TypedView.PurchaseTypeBindingSource.DataSource = ((List<object>)e.Result)[6];
            this.TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            this.TypedView.PurchaseViewBindingSource.DataSource = (List<PurchaseView>)((List<object>)e.Result)[7];
            // The purchase list at index 7 is shared by the purchase selector and the protocol
            // number selector.
            this.TypedView.ProtocolNumberPurchaseViewBindingSource.DataSource = ((List<object>)e.Result)[7];
            this.TypedView.DrugNameBindingSource.DataSource = ((List<object>)e.Result)[8];

            // The value handler is attached before BindingData is bound, so binding may clear
            // Saved; the flag is set explicitly at the end of this method for that reason.
            this.TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            this.TypedView.BindingData.DataSource = _editableObject.Current;

            if (_editableObject.Current.DocumentDrugItems.Count > 0)
            {
                // Applied only when items exist, so a new, empty invoice keeps the unfiltered drug
                // list.
                this.TypedView.UpdateDrugFilter();
            }

            if (_editableObject.Current.Id != null)
            {
                TypedView_PurchaseViewChanged(_editableObject.Current.OrderId, null);

                foreach (InvoiceCWDrugItem cwDrugItem in _editableObject.Current.DocumentDrugItems)
                {
                    // An active position is a repeat receipt. The header is then locked, and cost
                    // editing is allowed only if every warehouse record of that drug belongs to
                    // the configured warehouse; a drug with no warehouse records also qualifies.
                    if (cwDrugItem.InvoicePositionState == (byte)InvoicePositionState.Active) // повторный приход
                    {
                        this.TypedView.CanEditShapka(false);//Если есть повторный приход то запрещаем закрепить поля шапки
                        LogicalOperation op = new LogicalOperation(LogicalOperationType.And);
                        op.Conditions.Add(new Condition("_drugId", Comparison.Equal, cwDrugItem.DrugId));
                        List<WarehouseDrugs> whDrugs = Directory<WarehouseDrugs>.Get(Proxy.Instance, op);
                        bool CanEditCost = true;
                        foreach (WarehouseDrugs whd in whDrugs)
                        {
                            // For example, records at the configured warehouse and at one other
                            // organization make CanEditCost false, and the loop stops at the first
                            // such record.
                            if (whd.OrganizationId == null || whd.OrganizationId != ConstDirectory.Inst.WarehouseId)
                            {
                                CanEditCost = false;
                                break;
                            }
                        }
                        if (CanEditCost)
                        {
                            this.TypedView.EditableActivePositions.Add(cwDrugItem);
                        }
                    }
                }

                // A freshly loaded existing invoice counts as saved, which enables printing and
                // the deduction checks.
                _editableObject.Current.Saved = true;
                this.TypedView.EnablePrintButton = true;
                // Held while the invoice is open here; TypedView_Closing releases it.
                try { _editableObject.Current.Lock(); }
                catch (Exception exc) { OnException(exc); }
                if (!_editableObject.Current.AllPositionCertified)
                {
                    this.TypedView.CanDeduct = true;
                }
            }
            else
            {
                // A new invoice has no id yet: the header stays editable, Saved is false and
                // printing is disabled until the first save.
                this.TypedView.CanEditShapka(true);
                _editableObject.Current.Saved = false;
                this.TypedView.EnablePrintButton = false;
            }
        }

        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            // Any edit in the bound header clears Saved, which then blocks printing and deductions
            // until the next save.
            _editableObject.Current.Saved = false;
        }

        void DocumentDrugItemBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Printing works only on a saved invoice and otherwise does nothing. It reloads the
        /// invoice's journal row by id and opens two report work items in the tab workspace, the
        /// second built with the extra arguments false and true.
        /// </summary>
        void TypedView_Print(object sender, EventArgs e)
        {
            if (_editableObject.Current.Saved)
            {
                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_id", Comparison.Equal, _editableObject.Current.Id));
                List<InvoiceCWView> invoices = Directory<InvoiceCWView>.Get(Proxy.Instance, conditions);
                WorkItem workItem = new Torg12ReportWorkItem(invoices[0]);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);

                workItem = new Torg12ReportWorkItem(invoices[0], false, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
        }

        void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Saves the invoice and refreshes the view. Any exception, including the validation error
        /// thrown below, goes to OnException, and the steps after the failing one do not run.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                // Captured before Save so the notification below can tell a first save (ADD) from
                // an update (SAVE).
                bool needCreate = _editableObject.Current.Id == null;

                // The distribution department flag is set only when the user belongs to this fixed
                // subdivision and also holds the price change action; otherwise it is reset to
                // false on every save.
                if (User.Instance.SubdivisionId == new Guid("34C81201-F106-42F8-8BFD-8E2E18C453F7")
                    && User.Instance.Actions.Contains(ActionCode.IsPostPriceChange))
                {
                    _editableObject.Current.IsSaveInDistributionDepartment = true;
                }
                else
                {
                    _editableObject.Current.IsSaveInDistributionDepartment = false;
                }

                // Every item needs a drug and a producer; the first item missing either aborts the
                // save before anything is written, and CreateNonExistentDrugs relies on DrugId
                // having a value.
                foreach (InvoiceCWDrugItem drugItem in _editableObject.Current.DocumentDrugItems)
                {
                    if (drugItem.DrugId == null || drugItem.DrugProducerId == null)
                    {
                        throw new BusinessLogicException("В каждой позиции надо выбрать ЛС и производителя");
                    }
                }

                // Создаем новые ЛС
                CreateNonExistentDrugs();

                // Runs after drug substitution so the saved items point at drugs that match their
                // chosen producers.
                _editableObject.Current.Save();

                _editableObject.EndEdit();

                // The item list is rebound after EndEdit so the grid shows the invoice's current
                // item collection.
                this.TypedView.DocumentDrugItemBindingSource.DataSource = _editableObject.Current.DocumentDrugItems;

                // Positions are renumbered 1, 2, 3 and so on in list order, so gaps left by
                // removed rows disappear.
                for (int i = 0; i < _editableObject.Current.DocumentDrugItems.Count; i++)
                {
                    _editableObject.Current.DocumentDrugItems[i].Number = i + 1;
                }

                this.TypedView.DocumentDrugItemBindingSource.ResetBindings(true);

                this.TypedView.BindingData.ResetBindings(true);

                // Set after the binding resets, which can raise change events that would otherwise
                // clear it.
                _editableObject.Current.Saved = true;

                // Other open work items are told whether a new invoice was added or an existing
                // one was saved.
                if (needCreate)
                {
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                }
                else
                {
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                }

                this.TypedView.EnablePrintButton = true;
                if (_editableObject.Current.AllPositionCertified)
                {
                    this.TypedView.CanDeduct = true;
                }
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        /// <summary>
        /// Each flag is true when at least one position still has quantity left to deduct for that
        /// reason.
        /// </summary>
        private void SetWriteOffPermission()/*Установка возможности списания*/
        {
            this.TypedView.CanWriteOffBreak = CheckWriteOffByReason(DeductionReason.Breakage);
            this.TypedView.CanWriteOffAnalysis = CheckWriteOffByReason(DeductionReason.Analysis);
            this.TypedView.CanWriteOffOtherReason = CheckWriteOffByReason(DeductionReason.Other);
        }

        /// <summary>
        /// Returns true at the first position whose marked count for the reason, less the single
        /// stored deduction if present, is still positive. It queries the server only for positions
        /// with a positive marked count, and returns false for an empty item list.
        /// </summary>
        private bool CheckWriteOffByReason(DeductionReason reason)
        {
            foreach (InvoiceCWDrugItem item in _editableObject.Current.DocumentDrugItems)
            {
                int count = 0;
                // A reason outside these three leaves count at 0, so every position is skipped and
                // the result is false.
                switch (reason)
                {
                    case DeductionReason.Analysis:
                        count = item.AnalysisCount;
                        break;
                    case DeductionReason.Breakage:
                        count = item.BreakCount;
                        break;
                    case DeductionReason.Other:
                        count = item.OtherWriteOffCount;
                        break;
                }
                if (count > 0)
                {
                    LogicalOperation operation = new LogicalOperation(LogicalOperationType.And);
                    operation.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, item.InvoicePositionId));
                    operation.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, reason));
                    List<DeductionByInvoicePosition> d = Directory<DeductionByInvoicePosition>.Get(Proxy.Instance, operation);
                    if (d.Count == 1)
                    {
                        count = count - d[0].Count;
                    }
                    if (count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Makes each item point at a drug whose producer matches the item's producer, creating
        /// such a drug when none exists. It then reloads the drug list if anything was created. It
        /// runs inside TryToSaveEntity before the invoice is saved.
        /// </summary>
        private void CreateNonExistentDrugs()/*Создание несуществующих ЛС*/
        {
            bool flag = false;
            foreach (InvoiceCWDrugItem cwDrugItem in _editableObject.Current.DocumentDrugItems)
            {
                bool createNew = false;
                DrugView selectedDrugView = null;
                // Finds the drug currently selected on the item; DrugId.Value relies on the null
                // check done in TryToSaveEntity.
                foreach (DrugView dv in _allDrugs)
                {
                    if (dv.Id == cwDrugItem.DrugId.Value)
                    {
                        selectedDrugView = dv;
                        break;
                    }
                }
                if (selectedDrugView == null)
                {
                    this.OnException(new Exception("Произошла ошибка при сохранении накладной: не удалось получить ЛС"));
                }
                // Looks for a drug with exactly the same name and the item's producer, where two
                // null producers also count as a match; when one is found, the item is repointed
                // to it and the flag skips creation below.
                foreach (DrugView drugView in _allDrugs)
                {
                    if (drugView.Name == selectedDrugView.Name)
                    {
                        if ((cwDrugItem.DrugProducerId == null && drugView.ProducerId == null) ||
                            (cwDrugItem.DrugProducerId == drugView.ProducerId))
                        {
                            cwDrugItem.DrugId = drugView.Id;
                            createNew = true;
                            break;
                        }
                    }

                }
                // Without a match, the selected drug is read in full from the server and copied
                // into a new drug that differs only in producer. For example, drug X sold only by
                // producer B, on an item set to producer A, yields a new drug X with producer A.
                if (!createNew)
                {
                    List<Drug> drugs = Directory<Drug>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, cwDrugItem.DrugId));
                    // The source drug must be found exactly once; otherwise a
                    // ProgramLogicException aborts the whole save through TryToSaveEntity's
                    // handler.
                    if (drugs.Count != 1) throw new GALBERIX.ValidationErrors.ProgramLogicException("Не удалось создать новое ЛС с выбранным производителем");
                    Drug d = new Drug(Proxy.Instance);
                    d.GroupId = drugs[0].GroupId;
                    d.Code = drugs[0].Code;
                    d.CountryId = drugs[0].CountryId;
                    d.Dosage = drugs[0].Dosage;
                    d.DosageFormID = drugs[0].DosageFormID;
                    d.Name = drugs[0].Name;
                    d.NameId = drugs[0].NameId;
                    d.Packing = drugs[0].Packing;
                    d.PackingNameId = drugs[0].PackingNameId;
                    d.PartCount = drugs[0].PartCount;
                    d.PharmacologicalGroupId = drugs[0].PharmacologicalGroupId;
                    d.ProducerId = cwDrugItem.DrugProducerId;
                    d.Type = drugs[0].Type;
                    try
                    {
                        d.Save();
                        cwDrugItem.DrugId = d.Id;
                        flag = true;
                    }
                    catch (Exception ex)
                    {
                        this.OnException(new Exception("Произошла ошибка при сохранении накладной", ex));
                    }
                }
            }
            // Only when a drug was created are the caches cleared and the list reloaded, so
            // _allDrugs and the drug selector include the new entries.
            if (flag)
            {
                Directory<DrugView>.ClearCache();
                Directory<Drug>.ClearCache();
                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
                _allDrugs = drugs;
                this.TypedView.DrugsBindingSource.DataSource = drugs;
                this.TypedView.DrugsBindingSource.ResetBindings(true);
                this.TypedView.BindingData.ResetBindings(true);
            }
        }
    }
}
