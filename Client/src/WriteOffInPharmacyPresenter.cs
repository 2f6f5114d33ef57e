/*
 * Edits a pharmacy drug write-off document. Setting the view wires save, print and delete, then
 * loads in the background. DoWork resolves the entity, loads stored positions, divisions, drugs
 * and producers, and returns them in a fixed order. On completion the entity is wrapped in an
 * EditableObject and the lookups are bound. A new document also gets clones of InputDrugs as its
 * positions. The Saved flag tracks unsaved edits: it is cleared on any value change and set after
 * loading a stored document or saving, and printing requires it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class WriteOffInPharmacyPresenter : Presenter<IWriteOffInPharmacyView>
    {
        protected EditableObject<WriteOffInPharmacy> _editableObject;

        /// <summary>
        /// When set to false before loading completes, a new document's reason list is narrowed to
        /// its current reason and the count column is locked.
        /// </summary>
        private bool _canEditReason = true;
        public bool CanEditReason
        {
            set { _canEditReason = value; }
        }

        private int? _inventoryId;

        public int? InventoryId
        {
            set { _inventoryId = value; }
        }

        /// <summary>
        /// _editableObject stays null until the first load completes, so the generic caption is
        /// shown until then.
        /// </summary>
        protected override string GetCaption()
        {
            if (_editableObject != null)
            {
                return "Списание ЛС №" + _editableObject.Current.DocNumber + " от " +
                       _editableObject.Current.DocDate.ToShortDateString();
            }
            else
            {
                return "Списание ЛС";
            }
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new System.EventHandler(TypedView_Saving);
            TypedView.Print += new System.EventHandler(TypedView_Print);
            TypedView.DeleteDocument += new System.EventHandler(TypedView_DeleteDocument);

            TypedView.ShowProgress = true;
            // Entity may be a WriteOffInPharmacy or a WriteOffInPharmacyView; DoWork accepts both.
            RunAsyncLoad(Entity);
        }

        private void TypedView_DeleteDocument(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // Notifies other work items and closes the view only after the delete
                    // succeeds. Any exception is reported and the view stays open.
                    _editableObject.Current.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    TypedView.Close();
                }
                catch (System.Exception ex)
                {
                    // Ошибка удаления
                    OnException(ex);
                }
            }
        }

        private void TypedView_Print(object sender, System.EventArgs e)
        {
            // Printing reads the stored copy by id, so unsaved edits would not appear; unsaved
            // documents are refused instead.
            if (_editableObject.Current.Saved)
            {
                ICondition condition = new Condition("_id", Comparison.Equal, _editableObject.Current.Id);
                var ent = Directory<WriteOffInPharmacyView>.Get(Proxy.Instance, condition);

                WorkItem wkiDocument = new DeductionReportWorkitem(ent[0],_editableObject.Current.DeductionReasonId);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wkiDocument);
            }
            else
            {
                MessageBox.Show("Перед печатью неоходимо сохранить документ", "Внимание", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Collections.Generic.List<object> returnResult = new System.Collections.Generic.List<object>();
            //Загружаем сущность
            WriteOffInPharmacy entity = null;
            if (e.Argument is WriteOffInPharmacy)
            {
                entity = (WriteOffInPharmacy)e.Argument;
            }
            else if (e.Argument is WriteOffInPharmacyView)
            {
                // A view is expanded into the full entity through GetExtendEntity.
                entity = (WriteOffInPharmacy)((WriteOffInPharmacyView)e.Argument).GetExtendEntity();
            }
            returnResult.Add(entity);
            // Only a document with an Id has stored positions to load. A new document keeps
            // whatever positions it already has.
            if (entity.Id.HasValue)
            {
                //Загружаем спикок списанных ЛС
                System.Collections.Generic.List<Condition> condition = new System.Collections.Generic.List<Condition>();
                condition.Add(new Condition("_documentId", Comparison.Equal, entity.Id.Value));
                System.Collections.Generic.List<DocumentDrugs> documentDrugs =
                    Directory<DocumentDrugs>.Get(Proxy.Instance, condition);
                entity.WriteOffPositions = new System.Collections.Generic.List<WarehouseDrugs>();
                //Конвертируем DocumentDrugs в WarehouseDrugs
                foreach (DocumentDrugs documentDrug in documentDrugs)
                {
                    WarehouseDrugs writeOutdDrug = documentDrug.ConvertToWarehouseDrugs();
                    // Stored quantity goes into CountToReplace here, and SetWarehouseDrugs maps
                    // CountToReplace back into DecimalCount.
                    writeOutdDrug.CountToReplace = documentDrug.DecimalCount;

                    entity.WriteOffPositions.Add(writeOutdDrug);
                }
            }
            //Список подразделений
            System.Collections.Generic.List<WarehouseDivision> divisions =
                Directory<WarehouseDivision>.Get(Proxy.Instance);
            // Indexes 1 to 3 of the result are divisions, drugs and producers, in that order, and
            // completion reads them by position.
            returnResult.Add(divisions);

            //Справочник ЛС
            System.Collections.Generic.List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
            returnResult.Add(drugs);

            //Справочник Производителей
            System.Collections.Generic.List<Condition> producerCondition = new System.Collections.Generic.List<Condition>();
            producerCondition.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            System.Collections.Generic.List<OrganizationView> producers =
                Directory<OrganizationView>.Get(Proxy.Instance, producerCondition);
            returnResult.Add(producers);
            e.Result = returnResult;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
            }
            else
            {
                // Обработка полученных данных
                System.Collections.Generic.List<object> result = (System.Collections.Generic.List<object>)e.Result;
                //Сущность списания
                WriteOffInPharmacy entity = (WriteOffInPharmacy)result[0];
                _editableObject = new EditableObject<WriteOffInPharmacy>(entity);
                Entity = _editableObject.Current;
                //Список подразделений
                TypedView.WarehouseDivisionsBindingSource.DataSource = result[1];
                //Справочник ЛС
                TypedView.DrugsBindingSource.DataSource = result[2];
                //Справочник Производителей
                TypedView.ProducersBindingSource.DataSource = result[3];
                TypedView.DeductionReasonsBindingSource.DataSource = ConstDirectory.Inst.DeductionType;

                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

                // Unsubscribing first keeps repeated loads from attaching the handler more than
                // once.
                TypedView.ValueChanged -= TypedView_ValueChanged;
                TypedView.ValueChanged += TypedView_ValueChanged;

                // Bound after the lookups so editors find their item lists already populated.
                TypedView.BindingData.DataSource = _editableObject.Current;
                // A stored Id means the document matches the database, so it starts as saved.
                if (_editableObject.Current.Id.HasValue)
                {
                    _editableObject.Current.Saved = true;
                    TypedView.Deduction(true);
                }
                else
                {
                    _editableObject.Current.Saved = false;
                    // InputDrugs must be assigned before the load completes, since it is read only
                    // here and only for new documents.
                    SetWarehouseDrugs(_inputDrugs);

                    if (!_canEditReason)
                    {
                        // If no reason matches DeductionReasonId, the list stays empty.
                        System.Collections.Generic.List<ByteRef> reasons = new System.Collections.Generic.List<ByteRef>();
                        foreach (ByteRef reason in ConstDirectory.Inst.DeductionType)
                        {
                            if (reason.Id == _editableObject.Current.DeductionReasonId)
                            {
                                reasons.Add(reason);
                                break;
                            }
                        }
                        TypedView.CanEditCountColumn = false;
                        TypedView.DeductionReasonsBindingSource.DataSource = reasons;
                    }
                }
            }
        }

        private void TypedView_ValueChanged(object sender, System.EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        public event System.EventHandler SaveComplete;

        private void TypedView_Saving(object sender, System.EventArgs e)
        {
            ((Control)TypedView).Enabled = false;
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            bool isNew;
            // Saving is allowed only for the user's own organization and only with the
            // EditDeduction action.
            if (_editableObject.Current.PharmacyId == User.Instance.OrganizationId && User.Instance.Actions.Contains(ActionCode.EditDeduction))
            {
                try
                {
                    // Captured before Save so the notification below reflects whether the document
                    // was new before this save.
                    isNew = _editableObject.Current.Id.HasValue ? false : true;
                    _editableObject.Current.Save();
                    _editableObject.EndEdit();
                    _editableObject.Current.Saved = true;
                    TypedView.BindingData.ResetBindings(true);
                    TypedView.Deduction(true);

                    if (isNew)
                    {
                        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                    }
                    else
                    {
                        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                    }
                    // Raised only after a successful save, with null event arguments.
                    if (SaveComplete != null)
                    {
                        SaveComplete(this, null);
                    }
                }
                catch (System.Exception ex)
                {
                    OnException(ex);
                }


            }
            else
            {
                MessageBox.Show("Нельзя списывать ЛС чужой организации", "Ошибка списания", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            ((Control)TypedView).Enabled = true;
        }

        private System.Collections.Generic.List<WarehouseDrugs> _inputDrugs = new System.Collections.Generic.List<WarehouseDrugs>();
        public System.Collections.Generic.List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        private void SetWarehouseDrugs(System.Collections.Generic.List<WarehouseDrugs> drugs)
        {
            WarehouseDrugs cloneDrug;
            // Clones are added so the caller's InputDrugs objects are left unchanged. Each clone
            // takes its DecimalCount from CountToReplace.Value, which must be set, or a null value
            // throws.
            foreach (WarehouseDrugs drug in drugs)
            {
                cloneDrug = (WarehouseDrugs)drug.Clone();
                cloneDrug.DecimalCount = drug.CountToReplace.Value;
                _editableObject.Current.WriteOffPositions.Add(cloneDrug);
            }

            if (_editableObject != null && _editableObject.Current != null &&
                _editableObject.Current.WriteOffPositions.Count > 0)
            {
                // The document takes its pharmacy and budget from the first position. For example,
                // positions from organization X under budget B give PharmacyId X and Budget B, and
                // the save check then compares X with the user's organization.
                _editableObject.Current.PharmacyId = _editableObject.Current.WriteOffPositions[0].OrganizationId;
                _editableObject.Current.Budget = _editableObject.Current.WriteOffPositions[0].Budget;
            }

            TypedView.BindingData.ResetBindings(true);
        }
    }
}
