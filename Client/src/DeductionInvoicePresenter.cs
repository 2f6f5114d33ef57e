/*
 * Drives one tab for a drug write-off document: it loads the document and its lookup lists, binds
 * them to the view, tracks unsaved edits, and handles saving, printing and deletion. OnViewSet
 * subscribes to the view's events and starts a background load of Entity. LoadEntityBck_DoWork
 * fetches the data off the UI thread, and LoadEntityBck_RunWorkerCompleted wraps the invoice in
 * _editableObject and binds everything. The Print, Delete and Save handlers all rely on
 * _editableObject, which exists only after that completion handler has run. CanEditReason,
 * InventoryId and InputDrugs are read only when a new document finishes loading, so they must be
 * set before then.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GALBERIX.DrugBenefit.Entities;
    using ClientProxy = GALBERIX.DrugBenefit.ClientProxy;

    internal class DeductionInvoicePresenter : Presenter<IDeductionInvoiceView>
    {
        /// <summary>
        /// Buffers edits to the loaded invoice; it is created only in
        /// LoadEntityBck_RunWorkerCompleted and is null until then.
        /// </summary>
        protected EditableObject<DeductionInvoice> _editableObject;

        #region poperties
        /// <summary>
        /// Defaults to true; when false, a new document shows only its current deduction reason and
        /// the count column is locked.
        /// </summary>
        private bool _canEditReason = true;
        public bool CanEditReason
        {
            set { _canEditReason = value; }
        }

        /// <summary>
        /// Copied into a new document's InventoryId when loading completes; documents that already
        /// have an Id ignore it.
        /// </summary>
        private int? _inventoryId;
        public int? InventoryId
        {
            set { _inventoryId = value; }
        }
        #endregion

        /// <summary>
        /// Raised with null EventArgs only after a successful save and after other work items have
        /// been notified.
        /// </summary>
        public event EventHandler SaveComplete;
        /// <summary>
        /// Carries the document's division Id into the WDMatch predicate used by List.Find during
        /// saving; -1 stands for "no division set".
        /// </summary>
        int _drugWarehouseDivisionId;
        /// <summary>
        /// Source positions for a new document; SetWarehouseDrugs copies them rather than binding
        /// them directly.
        /// </summary>
        List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();

        public DeductionInvoicePresenter()
        {
        }

        /// <summary>
        /// Формирует заголовок вкладки
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            // Before loading completes there is no document number or date, so the generic caption
            // is returned, e.g. "Списание ЛС"; after loading, number 12 dated 01.02 gives
            // "Списание ЛС №12 от 01.02…".
            if(_editableObject!=null)
                return "Списание ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            return "Списание ЛС";
        }

        /// <summary>
        /// После установки view подписываемся на события
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Saving += TypedView_Saving;
            TypedView.Print += TypedView_Print;
            TypedView.DeleteDocument += TypedView_DeleteDocument;

            // The progress indicator stays on until LoadEntityBck_RunWorkerCompleted turns it off,
            // whether the load succeeds or fails.
            TypedView.ShowProgress = true;

            RunAsyncLoad(Entity);
        }

        private void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if(res==DialogResult.Yes)
            {
                try
                {
                    // If DeleteDocument throws, other work items are not notified and the tab
                    // stays open, because OnException handles the error instead.
                    _editableObject.Current.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    TypedView.Close();
                }
                catch (Exception exc)
                {
                    OnException(exc);
                }
            }
        }

        private void TypedView_Print(object sender, EventArgs e)
		{
            // Saved is cleared by TypedView_ValueChanged, so any edit made after a save blocks
            // printing until the document is saved again.
            if (_editableObject.Current.Saved)
            {
                ICondition condition = new Condition("_id", Comparison.Equal,
                    _editableObject.Current.Id);
                // Fetches the report row by the document's Id and uses the first result; the
                // report also receives the deduction reason Id.
                List<DeductionInvoiceView> view = Directory<DeductionInvoiceView>.Get(ClientProxy.Proxy.Instance, condition);
                WorkItem wi = new DeductionReportWorkitem(view[0], _editableObject.Current.DeductionReasonId);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
            else
            {
                MessageBox.Show("Перед печатью неоходимо сохранить документ"   
                , "Внимание"  
                , System.Windows.Forms.MessageBoxButtons.OK   
                , System.Windows.Forms.MessageBoxIcon.Asterisk   
                , System.Windows.Forms.MessageBoxDefaultButton.Button1);  
            }
		}

        /// <summary>
        /// Runs on the background worker's thread and returns its data as a list in a fixed order:
        /// [0] invoice, [1] warehouse divisions, [2] drugs, [3] producer organizations.
        /// LoadEntityBck_RunWorkerCompleted reads the list by these indexes, so the order must not
        /// change.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            DeductionInvoice invoice = null;
            // Entity is either the document itself or a list view row; a view row is expanded to
            // the full document with GetExtendEntity.
            if(e.Argument is DeductionInvoice)
                invoice = (DeductionInvoice)e.Argument;
            else if (e.Argument is DeductionInvoiceView)
                invoice = (DeductionInvoice)((DeductionInvoiceView)e.Argument).GetExtendEntity();

            result.Add(invoice);

            // Only a stored document has positions on the server; its DocumentDrugs rows replace
            // WriteOffPositions after being converted to WarehouseDrugs.
            if (invoice.Id.HasValue)
            {
                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_documentId", Comparison.Equal, invoice.Id));
                List<DocumentDrugs> documentDrugs = Directory<DocumentDrugs>.Get(ClientProxy.Proxy.Instance, conditions);

                invoice.WriteOffPositions = new List<WarehouseDrugs>();
                foreach(DocumentDrugs item in documentDrugs)
                    invoice.WriteOffPositions.Add(item.ConvertToWarehouseDrugs());
            }

            List<WarehouseDivision> warehouseDivisions = Directory<WarehouseDivision>.Get(ClientProxy.Proxy.Instance);
            result.Add(warehouseDivisions);

            List<DrugView> drugs = Directory<DrugView>.Get(ClientProxy.Proxy.Instance);
            result.Add(drugs);
            
            // Only organizations of type Producer are loaded, to fill the producers list.
            List<Condition> conditions1 = new List<Condition>();
            conditions1.Add(new Condition("_organizationTypeId", Comparison.Equal,
                OrganizationType.Producer));
            List<OrganizationView> organizations = Directory<OrganizationView>.Get(ClientProxy.Proxy.Instance, conditions1);
            result.Add(organizations);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Turned off before the error check so the indicator also disappears when loading
            // fails.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                //ошибочка вышла
                OnException(e.Error);
                return;
            }
            
            DeductionInvoice invoice = (DeductionInvoice)((List<object>)e.Result)[0];
            _editableObject = new EditableObject<DeductionInvoice>(invoice);

            // Entity is replaced by the buffered copy, so later reads of Entity see the object
            // being edited.
            Entity = _editableObject.Current;
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];
            TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
            TypedView.DeductionReasonsBindingSource.DataSource = ConstDirectory.Inst.DeductionType;
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            // Once the document is bound, any change reported by the view clears Saved.
            TypedView.ValueChanged+=new EventHandler(TypedView_ValueChanged);
            TypedView.BindingData.DataSource = _editableObject.Current;

            // A stored document is marked saved and passed to Deduction(true); a new one gets the
            // inventory Id and copies of the input drugs.
            if (_editableObject.Current.Id.HasValue)
            {
                //если документ загружаем уже сохраненный - запрещаем изменять
                _editableObject.Current.Saved = true;
                TypedView.Deduction(true);
            }
            else
            {
                _editableObject.Current.Saved = false;
                _editableObject.Current.InventoryId = _inventoryId;
                SetWarehouseDrugs(_inputDrugs);

                // Keeps only the first ByteRef whose Id equals the document's reason; if none
                // matches, the reason list is empty.
                if(!_canEditReason)
                {
                    //если открыли из инвентаризации - запрещаем изменять причину и количество
                    List<ByteRef> reason = new List<ByteRef>();
                    foreach(ByteRef br in ConstDirectory.Inst.DeductionType)
                    {
                        if(br.Id == _editableObject.Current.DeductionReasonId)
                        {
                            reason.Add(br);
                            break;
                        }
                    }
                    TypedView.CanEditCountColumn = false;
                    TypedView.DeductionReasonsBindingSource.DataSource = reason;
                }
            }
        }

        private void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

		void TypedView_Saving(object sender, EventArgs e)
		{
			((Control)TypedView).Enabled = false;

			TryToSaveEntity();
		}

        /// <summary>
        /// Used as a List.Find predicate; it matches the division whose Id equals
        /// _drugWarehouseDivisionId, and a division with a null Id never matches.
        /// </summary>
        private bool WDMatch(WarehouseDivision d)
        {
            return d.Id == _drugWarehouseDivisionId && d.Id != null;
        }

        /// <summary>
        /// Saving is allowed only when the user's subdivision has warehouse divisions or the user
        /// holds EditDocumentsInAllWarehouseDivisions. Otherwise nothing is saved and no message is
        /// shown.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            // The view disabled in TypedView_Saving is re-enabled after this block on every path,
            // including when the division query throws.
            try
            {
            List<Condition> conditions1 = new List<Condition>();
            conditions1.Add(new Condition("_subdivisionId", Comparison.Equal,
                User.Instance.SubdivisionId));
            List<WarehouseDivision> wdList = Directory<WarehouseDivision>.Get(ClientProxy.Proxy.Instance, conditions1);
            if (wdList.Count > 0 || User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))// is warehouse
            {
                _drugWarehouseDivisionId = _editableObject.Current.WarehouseDivisionId.HasValue ? 
                    _editableObject.Current.WarehouseDivisionId.Value : -1;
                
                // The user's organization must be the warehouse organization, and the user needs
                // either the all-divisions right or the document's division among their own. For
                // example, with division 7 and a user whose divisions include 7, the save
                // proceeds; with division 9, the "other warehouse" message appears.
                if(User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId//can save if doc in warehouse
                    && (User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions)||wdList.Find(WDMatch) != null))
                {
                    try
                    {
                        // Taken before Save so that the choice between ADD and SAVE reflects
                        // whether the document existed before this call.
                        bool isNew = _editableObject.Current.Id.HasValue ? false : true;
                        _editableObject.Current.Save();
                        _editableObject.EndEdit();
                        _editableObject.Current.Saved = true;
                        TypedView.BindingData.ResetBindings(true);
                        TypedView.Deduction(true);

                        if (isNew)
                            SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                        else
                            SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                        if (SaveComplete != null)
                            SaveComplete(this, null);
                    }
                    catch (Exception e)
                    {
                        OnException(e);
                    }
                }
                else // не наш докумемент! чужое ЛС
                {
                    MessageBox.Show("Нельзя списывать ЛС с чужого склада", "Ошибка списания", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
            ((Control)TypedView).Enabled = true;          
        }

        /// <summary>
        /// Read only when a new document finishes loading, so it must be assigned before the
        /// asynchronous load completes.
        /// </summary>
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        /// <summary>
        /// Builds new WarehouseDrugs objects field by field, so the caller's list and items are
        /// left unchanged. Count comes from CountToReplace, so every input item needs
        /// CountToReplace set.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            List<WarehouseDrugs> toAdd = new List<WarehouseDrugs>();
            foreach (WarehouseDrugs item in drugs)
            {
                WarehouseDrugs d = new WarehouseDrugs();
                d.AnalysisDate = item.AnalysisDate;
                d.AnalysisNumber = item.AnalysisNumber;
                d.CertificateNumber = item.CertificateNumber;
                d.Count = (int)item.CountToReplace.Value;
                d.DocumentNumber = item.DocumentNumber;
                d.DrugCode = item.DrugCode;
                d.DrugDosage = item.DrugDosage;
                d.DrugId = item.DrugId;
                d.DrugName = item.DrugName;
                d.InvoiceCreatedDate = item.InvoiceCreatedDate;
                d.InvoicePositionState = item.InvoicePositionState;
                d.InvoicePositionId = item.InvoicePositionId;
                d.Price = item.Price;
                d.Series = item.Series;
                d.Vat = item.Vat;
                d.WarehouseDivision_ID = item.WarehouseDivision_ID;
                d.WarehouseDivisionName = item.WarehouseDivisionName;
                d.Budget = item.Budget;
                d.ExpirationDate = item.ExpirationDate;
                d.CertificateId = item.CertificateId;
                d.Contractor = item.Contractor;
                d.DocumentId = item.DocumentId;
                d.DrugItemState = item.DrugItemState;
                d.InputDocumentDate = item.InputDocumentDate;
                d.InputDocumentNumber = item.InputDocumentNumber;
                d.Producer = item.Producer;
                d.PurchaseTypeId = item.PurchaseTypeId;
                d.OrganizationId = item.OrganizationId;
                toAdd.Add(d);
            }
            // The header takes its division and budget from the first position; for example, three
            // positions from division 5 set WarehouseDivisionId to 5. With an empty input the
            // header keeps its values and the positions become an empty list.
            if (_editableObject != null && _editableObject.Current != null && toAdd.Count > 0)
            {
                _editableObject.Current.WarehouseDivisionId = toAdd[0].WarehouseDivision_ID;
                _editableObject.Current.Budget = toAdd[0].Budget;
            }
            _editableObject.Current.WriteOffPositions = toAdd;
            // The same list is both the document's positions and the grid's data source, so edits
            // in the grid change the document's positions directly.
            TypedView.DeductionWarehouseDrugsBindingSource.DataSource = toAdd;
            TypedView.BindingData.ResetBindings(true);
        }
    }
}
