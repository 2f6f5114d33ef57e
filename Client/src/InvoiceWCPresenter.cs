/*
 * Edits a document that returns drugs to a supplier. When the view is attached, a background step
 * loads the document, its drug rows, warehouse divisions, drugs, producers and vendors. The
 * results are then bound to the view, and the document is wrapped in an EditableObject. Any change
 * in the view clears the Saved flag. Saving first checks the user's organization and the
 * document's warehouse division, then notifies other work items and raises SaveComplete.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
    internal class InvoiceWCPresenter : Presenter<IInvoiceWCView>
    {
        /// <summary>
        /// Null until the background load completes; from then on Current is the document being
        /// edited and also the presenter's Entity.
        /// </summary>
        protected EditableObject<InvoiceDocumentWC> _editableObject;
        /// <summary>
        /// Set inside TryToSaveEntity just before divisions.Find, so that WDMatch, used as a
        /// parameterless Predicate, can compare against it; it is -1 when the document has no
        /// division.
        /// </summary>
        private int _drugWarehouseDivisionId;

        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Возврат ЛС поставщику №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Возврат ЛС поставщику";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            this.TypedView.Saving += TypedView_Saving;
            this.TypedView.Print += TypedView_Print;

            // The progress indicator stays on until LoadEntityBck_RunWorkerCompleted, which
            // follows the background load of Entity started here.
            this.TypedView.ShowProgress = true;
            RunAsyncLoad(this.Entity);
        }

        void TypedView_Print(object sender, EventArgs e)
        {
            if (_editableObject.Current.Id.HasValue)
            {
                // Only a stored document can be printed. This opens three Torg12 report tabs, each
                // refetching the document's view row by id with different constructor flags; [0]
                // requires the query to return that row.
                WorkItem workItem = new Torg12ReportWorkItem(
                    Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0]);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);

                workItem = new Torg12ReportWorkItem(
                    Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0], true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);

                workItem = new Torg12ReportWorkItem(
                    Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0], false, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
        }

        /// <summary>
        /// Runs as BackgroundWorker work, so it does not touch the view. Entity arrives in
        /// e.Argument either as the document or as its view row, which GetExtendEntity expands.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> resultList = new List<object>();
            InvoiceDocumentWC invoice = null;

            if (e.Argument is InvoiceDocumentWC)
                invoice = (InvoiceDocumentWC)e.Argument;
            else if (e.Argument is InvoiceDocumentWCView)
                invoice = (InvoiceDocumentWC)((InvoiceDocumentWCView)e.Argument).GetExtendEntity();

            // The result list is positional: 0 is the document, 1 divisions, 2 drugs, 3 producers
            // and 4 vendors. The completion handler reads those indexes, so the order of the Add
            // calls must not change.
            resultList.Add(invoice);

            // Only a stored document has rows; they are read as DocumentDrugs and converted one by
            // one into a fresh WarehouseDrugs list.
            if (invoice.Id.HasValue)
            {
                List<DocumentDrugs> docDrugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, invoice.Id));
                invoice.WarehouseDrugs = new List<WarehouseDrugs>();

                foreach (DocumentDrugs item in docDrugs)
                {
                    invoice.WarehouseDrugs.Add(item.ConvertToWarehouseDrugs());
                }
            }

            List<WarehouseDivision> divisions = Directory<WarehouseDivision>.Get(Proxy.Instance);
            resultList.Add(divisions);

            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
            resultList.Add(drugs);

            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            resultList.Add(producers);

            List<OrganizationView> vendor = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
            resultList.Add(vendor);

            e.Result = resultList;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.TypedView.ShowProgress = false;

            if (e.Error != null)
                OnException(e.Error);
            else
            {
                InvoiceDocumentWC currentInvoice = (InvoiceDocumentWC)((List<object>)e.Result)[0];

                // The loaded document is wrapped so that a save can finish with EndEdit, and it
                // becomes the presenter's Entity.
                _editableObject = new EditableObject<InvoiceDocumentWC>(currentInvoice);
                Entity = _editableObject.Current;

                this.TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];
                this.TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
                this.TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
                this.TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[4];
                this.TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

                this.TypedView.ValueChanged += TypedView_ValueChanged;

                // A new document takes the contractor passed in by the work item before it is
                // bound to the view; a stored document keeps its own.
                if (!_editableObject.Current.Id.HasValue)
                {
                    _editableObject.Current.ContractorId = _contractorId;
                }

                this.TypedView.BindingData.DataSource = _editableObject.Current;
                this.TypedView.ValueChanged += TypedView_ValueChanged;

                // A stored document starts as saved, and the view is put into its completed state;
                // a new one starts unsaved and is filled from the input drugs.
                if (_editableObject.Current.Id.HasValue)
                {
                    _editableObject.Current.Saved = true;
                    this.TypedView.WCComplete(true);
                }
                else
                {
                    _editableObject.Current.Saved = false;
                    //если пришли препараты, создаем новые для текущего документа
                    SetWarehouseDrugs(_inputDrugs);
                }
            }
        }

        /// <summary>
        /// Any edit in the view invalidates the previous save, so Saved stays false until the next
        /// successful save.
        /// </summary>
        private void TypedView_ValueChanged(object sender, EventArgs e)
        {
            /// все изменения производятся заново
            _editableObject.Current.Saved = false;
        }

        public event EventHandler SaveComplete;

        private void TypedView_Saving(object sender, EventArgs e)
        {
            // The view stays disabled for the whole save attempt; TryToSaveEntity re-enables it on
            // every path, including the early return after a failed division lookup.
            this.TypedView.Enabled = false;
            TryToSaveEntity();
        }

        private bool WDMatch(WarehouseDivision d)
        {
            if (d.Id == this._drugWarehouseDivisionId && d.Id != null)
                return true;

            return false;
        }

        protected override void TryToSaveEntity()
        {
            // Only users of the warehouse organization may change these documents; others get a
            // warning, and nothing is saved.
            if (User.Instance.OrganizationId != ConstDirectory.Inst.WarehouseId)
            {
                MessageBox.Show("Нельзя проводить операции с ЛС из другой организации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                List<WarehouseDivision> divisions;
                try
                {
                    // Gets the divisions of the user's subdivision; if the query throws, the error
                    // is reported and the method returns after re-enabling the view.
                    divisions = Directory<WarehouseDivision>.Get(
                        Proxy.Instance, new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                }
                catch (Exception ex)
                {
                    OnException(ex);
                    this.TypedView.Enabled = true;
                    return;
                }
                // If the subdivision has no divisions, nothing is saved and no message is shown.
                if (divisions.Count > 0)
                {
                    // Example: a document with WarehouseDivisionId 7 is saved only if one of the
                    // user's divisions has id 7; a document with no division uses -1.
                    this._drugWarehouseDivisionId = _editableObject.Current.WarehouseDivisionId.HasValue
                        ? _editableObject.Current.WarehouseDivisionId.Value : -1;

                    ///если нашли такой отдел среди текущего, можем сохранить
                    if (divisions.Find(WDMatch) != null)
                    {
                        try
                        {
                            // This is read before Save so that the choice between ADD and SAVE
                            // reflects whether the document existed before this save.
                            bool insert = !_editableObject.Current.Id.HasValue;
                            _editableObject.Current.Save();
                            // EndEdit, the bindings refresh, the notifications and SaveComplete
                            // all come after Save, so they are skipped when Save throws.
                            _editableObject.EndEdit();

                            this.TypedView.BindingData.ResetBindings(true);

                            if (insert)
                                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                            else
                                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                            if (SaveComplete != null)
                                SaveComplete(this, null);
                            this.TypedView.WCComplete(true);
                        }
                        catch (Exception e)
                        { OnException(e); }
                    }
                    else
                        MessageBox.Show
                            ("Нельзя проводить операции с ЛС из другого отдела склада", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            this.TypedView.Enabled = true;
        }

        //список лс которые пришли с доп параметрами (сумма для возврата, но если количество всех препаратов = кол-ву возможному к возврату 
        //надо использовать документы текущего склада
        //при этом осн мат ответственный человек может добавить новые документы)
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        //поставщик с которым связана суммовая инф-я (если все пришло с одного контрагента)
        private Guid? _contractorId = null;

        public List<WarehouseDrugs> InputDrugs
        {
            get { return this._inputDrugs; }
            set { this._inputDrugs = value; }
        }

        public Guid? ContractorId
        {
            get { return this._contractorId; }
            set { this._contractorId = value; }
        }

        /// <summary>
        /// Copies each input drug into the new document with its quantity set to CountToReplace,
        /// which must have a value. The document then takes its budget and warehouse division from
        /// the first row. Example: inputs with CountToReplace 3 and 5 give two rows with
        /// DecimalCount 3 and 5.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            WarehouseDrugs newElem;
            foreach (WarehouseDrugs item in drugs)
            {
                newElem = (WarehouseDrugs)item.Clone();
                newElem.DecimalCount = item.CountToReplace.Value;
                _editableObject.Current.WarehouseDrugs.Add(newElem);
            }

            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                ///пересчет идет после задания кол-ва
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.WarehouseDivisionId = _editableObject.Current.WarehouseDrugs[0].WarehouseDivision_ID;
            }

            // ResetBindings(false) pushes the new rows and header values to the view without
            // rebuilding its bindings.
            this.TypedView.BindingData.ResetBindings(false);
        }
    }
}
