/*
 * Presents a warehouse drug-movement document in a Windows Forms view, and saves, prints or
 * deletes it when the view raises events. OnViewSet subscribes the handlers and starts the
 * asynchronous load. LoadEntityBck_DoWork fetches the document and its lookup lists into one
 * result list, and LoadEntityBck_RunWorkerCompleted reads that list back by index and binds it.
 * _editableObject is created only when the load completes, so the other handlers rely on it having
 * finished. A document without an Id is filled from InputDrugs, which must be set before the load
 * completes; saving checks the user's warehouse-division rights and row quantities before storing
 * and raising SaveComplete.
 */
namespace Client
{
    using GALBERIX.DrugBenefit.ClientProxy;
    using GALBERIX.DrugBenefit.Entities;
    using GALBERIX.ValidationErrors;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class InvoiceWHCUPresenter : Presenter<IInvoiceWHCUView>
    {
        /// <summary>
        /// Wraps the loaded document; its Current is what the view binds to and what gets saved. It
        /// stays null until the background load completes.
        /// </summary>
        protected EditableObject<InvoiceDocumentWHCU> _editableObject;
        /// <summary>
        /// Source positions for a new document. SetWarehouseDrugs copies them into fresh objects
        /// rather than reusing them, and the empty default gives a new document no rows.
        /// </summary>
        List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        public InvoiceWHCUPresenter()
        {
        }

        protected override string GetCaption()
        {
            // Before the load completes there is no document, so the caption falls back to the
            // generic title without number and date.
            if (_editableObject != null)
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            return "Перемещение ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += TypedView_Saving;
            TypedView.Print += TypedView_Print;
            TypedView.DeleteDocument += TypedView_DeleteDocument;
            TypedView.ShowProgress = true;
            // Entity goes to the worker as its argument; DoWork accepts either the full document
            // or its view row.
            RunAsyncLoad(Entity);
        }

        private void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult dialogR = MessageBox.Show
            (
                "Вы действительно хотите удалить документ?",
                "Удаление",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            );

            // Only Yes proceeds. A failure in the delete or the notification goes to OnException,
            // and the view stays open.
            if (dialogR == DialogResult.Yes)
            {
                try
                {
                    _editableObject.Current.DeleteDocument();
                    // Other open work items are told about the deletion before this view closes.
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    TypedView.Close();
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // A document that has never been saved has no stored row to report on, so nothing
            // happens.
            if (_editableObject.Current.Id != null)
            {
                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_id", Comparison.Equal, _editableObject.Current.Id));
                // The view row is fetched fresh by Id and the first match is used.
                InvoiceDocumentWHCUView o = GALBERIX.DrugBenefit.Entities.Directory<InvoiceDocumentWHCUView>.Get(Proxy.Instance, conditions)[0];
                WorkItem wi = null;
                // Three report work items are opened for the same row, differing only in their
                // constructor flags: none, (false, true) and (true, true).
                wi = new Torg12ReportWorkItem(o);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                wi = new Torg12ReportWorkItem(o, false, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                wi = new Torg12ReportWorkItem(o, true, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> _result = new List<object>();
            InvoiceDocumentWHCU invoice = null;
            if (e.Argument is InvoiceDocumentWHCU)
            {
                invoice = (InvoiceDocumentWHCU)e.Argument;
            }
            else if (e.Argument is InvoiceDocumentWHCUView)
            {
                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentWHCUView)e.Argument).Id));
                invoice = (InvoiceDocumentWHCU)(((InvoiceDocumentWHCUView)e.Argument).GetExtendEntity());
            }
            // The order of the Adds is the contract with RunWorkerCompleted: 0 document, 1
            // warehouse divisions, 2 drugs, 3 producers, 4 LPU organizations.
            _result.Add(invoice);
            // Only a stored document has stored positions. They are queried by document id,
            // converted, and replace any WarehouseDrugs list the invoice already had.
            if (invoice.Id != null)
            {
                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_documentId", Comparison.Equal, invoice.Id));
                List<DocumentDrugs> docDrugs = Directory<DocumentDrugs>.Get(Proxy.Instance, conditions);
                invoice.WarehouseDrugs = new List<WarehouseDrugs>();
                foreach (DocumentDrugs dd in docDrugs)
                {
                    invoice.WarehouseDrugs.Add(dd.ConvertToWarehouseDrugs());
                }
            }
            List<WarehouseDivision> wds = Directory<WarehouseDivision>.Get(Proxy.Instance);
            _result.Add(wds);
            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
            _result.Add(drugs);
            List<Condition> conds = new List<Condition>();
            // Producers and LPU organizations come from the same view, split by organization type
            // into two separate queries.
            conds.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            List<OrganizationView> producer = Directory<OrganizationView>.Get(Proxy.Instance, conds);
            _result.Add(producer);
            List<Condition> conds1 = new List<Condition>();
            conds1.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu));
            List<OrganizationView> lpu = Directory<OrganizationView>.Get(Proxy.Instance, conds1);
            _result.Add(lpu);
            e.Result = _result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress indicator is hidden before the error check, so it also clears when the
            // load fails.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // Index 0 holds the document placed there by DoWork; the casts rely on the result list
            // keeping that order.
            WarehouseDocument warehouseDoc = (WarehouseDocument)((List<object>)e.Result)[0];
            _editableObject = new EditableObject<InvoiceDocumentWHCU>((InvoiceDocumentWHCU)warehouseDoc);
            Entity = _editableObject.Current;
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];
            TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
            TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[4];
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            TypedView.BindingData.DataSource = _editableObject.Current;
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            // A stored document starts out marked saved. A new one starts unsaved and takes its
            // rows, budget and division from InputDrugs.
            if (_editableObject.Current.Id != null)
                _editableObject.Current.Saved = true;
            else
            {
                _editableObject.Current.Saved = false;
                this.SetWarehouseDrugs(InputDrugs);
            }
        }

        /// <summary>
        /// Backing delegate for SaveComplete, invoked only after a successful save.
        /// </summary>
        EventHandler _saveComplete;
        /// <summary>
        /// Any edit in the view marks the document as having unsaved changes.
        /// </summary>
        void TypedView_ValueChanged(object sender, System.EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        public event EventHandler SaveComplete
        {
            // Synchronized makes add and remove lock on the presenter instance, so concurrent
            // subscriptions do not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _saveComplete += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _saveComplete -= value; }
        }

        private void TypedView_Saving(object sender, System.EventArgs e)
        {
            // The view is disabled while saving to block repeated requests. TryToSaveEntity
            // re-enables it on each path: after a failed division lookup, and at its end
            // otherwise.
            this.TypedView.Enabled = false;
            this.TryToSaveEntity();
        }

        /// <summary>
        /// Holds the document's division for the WDMatch predicate; it must be set before Find is
        /// called.
        /// </summary>
        int _drugWarehouseDivisionId;

        bool WDMatch(WarehouseDivision d)
        {
            // With a division of 7 and subdivision divisions {3, 7}, the predicate matches the
            // second. A document without a division is mapped to -1 before the search.
            if (d.Id == _drugWarehouseDivisionId && d.Id != null)
                return true;
            return false;
        }

        protected override void TryToSaveEntity()
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_subdivisionId", Comparison.Equal, GALBERIX.DrugBenefit.Entities.User.Instance.SubdivisionId));
            List<WarehouseDivision> subdivisionWD;
            try
            {
                subdivisionWD = Directory<WarehouseDivision>.Get(Proxy.Instance, conditions);
            }
            catch (Exception ex)
            {
                OnException(ex);
                this.TypedView.Enabled = true;
                return;
            }
            // The save goes ahead only if the user's subdivision owns at least one division or the
            // user may edit all divisions. Otherwise nothing is saved and no message is shown.
            if (subdivisionWD.Count > 0 || User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
            {
                _drugWarehouseDivisionId = (_editableObject.Current.WarehouseDivisionId == null ? -1 : _editableObject.Current.WarehouseDivisionId.Value);
                // The user's organization must also be the configured warehouse, and the
                // document's division must belong to the user's subdivision unless the
                // all-divisions right is held.
                if ((User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId && (User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions) || subdivisionWD.Find(WDMatch) != null)))
                {
                    try
                    {
                        ValidationResults validRez = new ValidationResults();
                        // Every row with a zero or negative quantity is collected before throwing,
                        // so a single error lists all such positions by their grid number.
                        foreach (WarehouseDrugs wd in _editableObject.Current.WarehouseDrugs)
                        {
                            if (wd.DecimalCount <= 0)
                            {
                                int pos = TypedView.GetRowPosition(wd);
                                // A row with no grid position means the grid and the list are out
                                // of step, which is reported as a program logic error rather than
                                // a user error.
                                if (pos == -1)
                                    throw new ProgramLogicException("По данной позиции не найдено представления в гриде");
                                validRez.AddResult(new ValidationResult("В позиции № " + pos + " не указано количество", wd, "Count", null, null));
                            }
                        }
                        if (!validRez.IsValid)
                            throw new BusinessLogicException(validRez);
                        // Whether this is an insert is decided from the Id before Save runs; it
                        // selects the ADD or SAVE notification sent afterwards.
                        Boolean insert = !_editableObject.Current.Id.HasValue;
                        _editableObject.Current.Save();
                        _editableObject.EndEdit();
                        // Rebinding after EndEdit shows the stored state, including any values
                        // Save changed.
                        TypedView.BindingData.ResetBindings(true);
                        if (insert)
                            SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                        else
                            SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                        // Listeners are notified with null event arguments.
                        if (_saveComplete != null)
                            _saveComplete(this, null);
                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                    }
                }
                else
                {
                    MessageBox.Show("Нельзя проводить операции с ЛС из другой организации, либо с чужого склада", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            this.TypedView.Enabled = true;
        }

        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            List<WarehouseDrugs> _drugs = new List<WarehouseDrugs>();
            foreach (WarehouseDrugs d in drugs)
            {
                WarehouseDrugs wd = new WarehouseDrugs();
                wd.AnalysisDate = d.AnalysisDate;
                wd.AnalysisNumber = d.AnalysisNumber;
                wd.CertificateNumber = d.CertificateNumber;
                // The quantity to move comes from CountToReplace, which must have a value for
                // every input row.
                wd.DecimalCount = d.CountToReplace.Value;
                wd.DocumentNumber = d.DocumentNumber;
                wd.DrugCode = d.DrugCode;
                wd.DrugDosage = d.DrugDosage;
                wd.DrugId = d.DrugId;
                wd.DrugName = d.DrugName;
                wd.InvoiceCreatedDate = d.InvoiceCreatedDate;
                wd.InvoicePositionState = d.InvoicePositionState;
                wd.InvoicePositionId = d.InvoicePositionId;
                wd.Price = d.Price;
                wd.Series = d.Series;
                wd.Vat = d.Vat;
                wd.WarehouseDivision_ID = d.WarehouseDivision_ID;
                wd.WarehouseDivisionName = d.WarehouseDivisionName;
                wd.Budget = d.Budget;
                wd.ExpirationDate = d.ExpirationDate;
                wd.CertificateId = d.CertificateId;
                wd.Contractor = d.Contractor;
                wd.DocumentId = d.DocumentId;
                wd.DrugItemState = d.DrugItemState;
                wd.InputDocumentDate = d.InputDocumentDate;
                wd.InputDocumentNumber = d.InputDocumentNumber;
                wd.Producer = d.Producer;
                wd.PurchaseTypeId = d.PurchaseTypeId;
                _drugs.Add(wd);
            }
            // The header's budget and warehouse division are taken from the first position only.
            if (_editableObject != null && _editableObject.Current != null && _drugs.Count > 0)
            {
                _editableObject.Current.Budget = _drugs[0].Budget;
                _editableObject.Current.WarehouseDivisionId = _drugs[0].WarehouseDivision_ID;
            }
            // Replaces the document's rows with the copies, then rebinds so the grid shows them.
            _editableObject.Current.WarehouseDrugs = _drugs;
            TypedView.BindingData.ResetBindings(true);
        }

    }
}
