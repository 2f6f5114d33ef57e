/*
 * Drives the edit form for a drug transfer document. When the view is attached, it hooks the
 * view's save, accept, print, delete and pharmacy-change events and starts a background load. The
 * worker gathers the document, its drug lines and the lookup lists into one ordered list, and
 * stores the LPU list and the pharmacy-to-LPU link table in fields. The completion step unpacks
 * that list by position into the view's binding sources and decides what can be edited from the
 * current user's organization. Save, accept and delete call the document's own methods, then tell
 * the application's work items and any SaveComplete subscribers.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using System.ComponentModel;
using GALBERIX.ValidationErrors;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Data;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    /// <summary>
    /// Перемещение со склада СЗМ на склад аптеки
    /// </summary>
    internal class InvoiceWPPresenter : Presenter<IInvoiceWPView>
    {
        /// <summary>
        /// Created in LoadEntityBck_RunWorkerCompleted. GetCaption checks it for null, but the
        /// event handlers read it directly.
        /// </summary>
        protected EditableObject<InvoiceDocumentWP> _editableObject;
        /// <summary>
        /// All LPU organizations, replaced by the background load. It is shown whole when there is
        /// no link table, and otherwise serves as the pool TypedView_NewPharmacy picks matches
        /// from.
        /// </summary>
        List<OrganizationView> _lpus = new List<OrganizationView>();
        /// <summary>
        /// First table of the pharmacy-LPU link set loaded for the current user, read by its
        /// Pharmacy_ID and HCU_ID columns. While it is null, TypedView_NewPharmacy shows every LPU.
        /// </summary>
        private DataTable _lpuPhReference;

        /// <summary>
        /// Загловок
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            // Number and short date appear only once the document is loaded; before that a generic
            // title is returned.
            if (_editableObject != null)
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Перемещение ЛС";
        }

        /// <summary>
        /// Вьюха уже есть
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Handlers are attached before the load starts, so the view's commands are wired when
            // the data arrives.
            this.TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Accept += new EventHandler(TypedView_Accept);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.DeleteDocument += new EventHandler(TypedView_DeleteDocument);
            TypedView.NewPharmacy += new Action<Guid>(TypedView_NewPharmacy);
            // The progress indicator stays on until LoadEntityBck_RunWorkerCompleted turns it off,
            // including on failure.
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Изменилась аптека, нужно сменить и ЛПУ
        /// </summary>
        /// <param name="obj"></param>
        void TypedView_NewPharmacy(Guid obj)
        {

            //Набор доступных учереждений
            if (_lpuPhReference == null)
                TypedView.ToLpuBindingSource.DataSource = _lpus;
            else
            {
                // Nested scan: for each link row of the chosen pharmacy, every LPU with the
                // matching HCU_ID is added, so duplicate link rows give duplicate entries.
                List<OrganizationView> currentLpu = new List<OrganizationView>();

                foreach (DataRow row in _lpuPhReference.Rows)
                {
                    // Example: links (P1,L1), (P2,L1), (P1,L2) with obj = P1 give currentLpu = L1,
                    // L2, in link-row order.
                    if ((Guid?)row["Pharmacy_ID"] == obj)
                        foreach (OrganizationView view in _lpus)
                            if (view.Id == ((Guid?)row["HCU_ID"]).Value)
                                currentLpu.Add(view);
                }

                TypedView.ToLpuBindingSource.DataSource = currentLpu;
            }
            // Rebinds the LPU picker to the new list; false means the item schema is unchanged.
            TypedView.ToLpuBindingSource.ResetBindings(false);
        }

        void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            DialogResult dr = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    // On success, open work items learn of the deletion and the form closes. Any
                    // failure keeps the form open and is passed to OnException.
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

        void TypedView_Print(object sender, EventArgs e)
        {

            // A document without an Id has not been stored yet, so printing does nothing.
            if (_editableObject.Current.Id != null)
            {
                InvoiceDocumentWPView view;
                // Reloads the document's view row by id and takes the first match, which must
                // exist or indexing throws.
                view = Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0];
                WorkItem item;

                // Three report tabs open from the same view row and differ only in the constructor
                // flags.
                item = new Torg12ReportWorkItem(view);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);


                item = new Torg12ReportWorkItem(view, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);

                item = new Torg12ReportWorkItem(view, false, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }

        }

        /// <summary>
        /// Кнопка провести была нажата
        /// Будет проведение на сервере
        /// Но на клиенте проверим, что пользователь имеент право провести этот документ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TypedView_Accept(object sender, EventArgs e)
        {
            // The view is disabled for the attempt and re-enabled on every exit: success, caught
            // failure, or refusal.
            TypedView.Enabled = false;
            // Only a pharmacy user whose organization equals the document's PharmacyId reaches
            // Accept. Every other user, pharmacy or not, gets the warning below.
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Guid ctrlId = User.Instance.OrganizationId;
                Guid? phId = _editableObject.Current.PharmacyId;

                //Если аптека документа и пользователя совпадают
                if (phId != null && ctrlId == phId)
                {
                    try
                    {
                        _editableObject.Current.Accept();
                        // Opens the accept date for editing, the same state the load sets for an
                        // accepted document viewed by its pharmacy.
                        TypedView.CanEditAcceptDate = true;
                        // Subscribers are told on acceptance as well as on save, with null event
                        // args.
                        if (SaveComplete != null)
                            SaveComplete(this, null);
                        MessageBox.Show("Перемещение принято!", "Результат перемещения", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception exc)
                    {
                        OnException(exc);
                    }
                    TypedView.Enabled = true;
                    return;
                }
            }
            MessageBox.Show("Нельзя проводить операции с ЛС из другой организации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            TypedView.Enabled = true;
        }

        /// <summary>
        /// Асинхронный вызов загрузки сущности
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            //Список результирующих объектов
            List<Object> list = new List<object>();

            //Загружаем вашу сущность по IdOrView
            InvoiceDocumentWP entity = null;

            // The argument is either a full document or its view row, expanded through
            // GetExtendEntity. Any other argument leaves entity null.
            if (e.Argument is InvoiceDocumentWP)
                entity = (InvoiceDocumentWP)e.Argument;
            else if (e.Argument is InvoiceDocumentWPView)
            {
                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_id", Comparison.Equal, (e.Argument as InvoiceDocumentWPView).Id));
                entity = (InvoiceDocumentWP)(e.Argument as InvoiceDocumentWPView).GetExtendEntity();
            }
            // Position 0 of the result. LoadEntityBck_RunWorkerCompleted reads positions 0 to 5 in
            // exactly this add order, so adding or reordering items here must be mirrored there.
            list.Add(entity);

            // A stored document has its lines rebuilt from its DocumentDrugs records. A new one
            // keeps its own list, which SetWarehouseDrugs later fills from InputDrugs.
            if (entity.Id != null)
            {
                List<DocumentDrugs> drugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, entity.Id));

                // Replaces any lines the entity already carried.
                entity.WarehouseDrugs = new List<WarehouseDrugs>();

                foreach (DocumentDrugs doc in drugs)
                {
                    entity.WarehouseDrugs.Add(doc.ConvertToWarehouseDrugs());
                }
            }

            //список отделений
            List<WarehouseDivision> wds = Directory<WarehouseDivision>.Get(Proxy.Instance);
            // Position 1: warehouse divisions.
            list.Add(wds);

            //Список препаратов необходимый для выбора перемещения
            List<DrugView> drg = Directory<DrugView>.Get(Proxy.Instance);
            // Position 2: drugs offered for the lines.
            list.Add(drg);

            //Все производители
            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            // Position 3: producers.
            list.Add(producers);

            //Комбобокс других аптек, т.е. в которые можно перемещать
            List<OrganizationView> phA = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
            // Position 4: pharmacies. The LPU list and link table below are written to fields from
            // the worker instead of being added to the list.
            list.Add(phA);

            //Все ЛПУ
            _lpus = Directory<OrganizationView>.Get(Proxy.Instance,new Condition("_organizationTypeId",Comparison.Equal,OrganizationType.Lpu));

            //Все связки аптека-ЛПУ
            _lpuPhReference = Proxy.Instance.GetLpuPharmacyReference(User.Instance.UserId).Tables[0];

            //Тип закупки
            List<PurchaseType> purchaseTypes = Directory<PurchaseType>.Get(Proxy.Instance);
            // Position 5: purchase types.
            list.Add(purchaseTypes);

            e.Result = list;
        }

        /// <summary>
        /// Асинхронный вызов загрузки сущности был завершен
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Кольцо загрузки не нужно - мы загрузили данные
            TypedView.ShowProgress = false;

            //Будем обрабатывать ошибки
            if (e.Error != null)
            {
                // Stops before _editableObject is created, so the caption stays generic and the
                // handlers that read it find it unset.
                OnException(e.Error);
                return;
            }

            // Unpacked by position in the order LoadEntityBck_DoWork added the items.
            List<Object> list = (List<object>)e.Result;

            InvoiceDocumentWP entity = (InvoiceDocumentWP)list[0];

            //Редактируемый объект
            _editableObject = new EditableObject<InvoiceDocumentWP>(entity);

            //Установка основной сущности
            Entity = _editableObject.Current;

            //Комбобоксы
            TypedView.WarehouseDivisionsBindingSource.DataSource = list[1];
            TypedView.DrugsBindingSource.DataSource = list[2];
            TypedView.ProducersBindingSource.DataSource = list[3];
            TypedView.OrganizationViewBindingSource.DataSource = list[4];
            // The budget list comes from the constant directory, not from the loaded result.
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.PurchaseTypeBindingSource.DataSource = list[5];

            // Stored document: LPU choices are filtered by its pharmacy, and PharmacyId must have
            // a value here or .Value throws.
            if (_editableObject.Current.Id != null)
            {
                //Биндинги ЛПУ
                TypedView_NewPharmacy(_editableObject.Current.PharmacyId.Value);
                //Документ уже есть в БД
                _editableObject.Current.Saved = true;

                // Accepted: the receiving pharmacy's user may edit the accept date, and every
                // other user gets a read-only view.
                if (_editableObject.Current.Accepted)
                {
                    Guid devId = User.Instance.OrganizationId;

                    //Документ проведен, редактировать можно только дату приема
                    if (devId == _editableObject.Current.PharmacyId)
                        TypedView.CanEditAcceptDate = true;
                    else
                        TypedView.ReadOnly = true;
                }
                else
                {
                    // Not accepted: the central warehouse user edits freely. The receiving
                    // pharmacy's user gets today as the accept date and may accept. Anyone else
                    // keeps the view's default state.
                    Guid devId = User.Instance.OrganizationId;

                    //Если этот склад СЗМ
                    if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId)
                        TypedView.ReadOnly = false;
                    else
                    {   

                        //Определим, не пытается ли пользователь принять документ
                        //Так как данная аптека может работать как со складом, поэтому приход может идти с любого склада
                        if (devId == _editableObject.Current.PharmacyId)
                        {
                            // Preset only in the entity; it is not stored until a save or
                            // acceptance.
                            _editableObject.Current.AcceptDate = DateTime.Today;
                            TypedView.CanAccept = true;
                        }
                    }
                }
            }
            else
            {
                // New document: starts unsaved and is filled from InputDrugs, which must be set
                // before the load completes.
                _editableObject.Current.Saved = false;
                SetWarehouseDrugs(_inputDrugs);
                TypedView.ReadOnly = false;
            }

            //Основной байндинг
            TypedView.BindingData.DataSource = _editableObject.Current;
            // Subscribed only now, after setup. From then on any edit in the view marks the
            // document unsaved.
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
        }

        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Raised after a successful save or acceptance, with null event args.
        /// </summary>
        public event EventHandler SaveComplete;

        void TypedView_Saving(object sender, EventArgs e)
        {
            // TryToSaveEntity re-enables the view on each of its exits.
            TypedView.Enabled = false;
            TryToSaveEntity();
        }

        /// <summary>
        /// Division id of the document, kept in a field so WDMatch can serve as a List.Find
        /// predicate.
        /// </summary>
        int _drugWarehouseDivisionId;

        private bool WDMatch(WarehouseDivision d)
        {
            // True only for a division with an id equal to the stored one.
            if (d.Id == _drugWarehouseDivisionId && d.Id != null)
                return true;
            return false;
        }

        protected override void TryToSaveEntity()
        {
            List<WarehouseDivision> divisions;
            try
            {
                // The user subdivision's divisions decide which save path applies. If the lookup
                // fails, the save is abandoned.
                divisions = Directory<WarehouseDivision>.Get(Proxy.Instance,
                    new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            }
            catch (Exception exc)
            {
                OnException(exc);
                TypedView.Enabled = true;
                return;
            }

            //Если в подразделении есть отделения
            if (divisions.Count > 0)
            {
                // A null division id becomes -1 before WDMatch compares against it.
                _drugWarehouseDivisionId = _editableObject.Current.WarehouseDivisionId == null ? -1 : _editableObject.Current.WarehouseDivisionId.Value;

                //Если поставщик не является СЗМ
                // или подразделение доступа не содержит отделения из документа, то нельзя сохранять
                WarehouseDivision wh;
                // With divisions present, saving requires the user to be the central warehouse and
                // the document's division to belong to the user's subdivision.
                if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId && (wh
                    = divisions.Find(WDMatch)) != null)
                {
                    try
                    {
                        //Список ошибок проверки
                        ValidationResults res = new ValidationResults();

                        //перебираем все записи грида, в которых количество = 0 или = null                   
                        foreach (WarehouseDrugs drug in _editableObject.Current.WarehouseDrugs)
                        {
                            // A line with a non-positive count or no LPU adds an error tied to its
                            // grid row. All errors are gathered first, then thrown as one
                            // BusinessLogicException.
                            if (drug.DecimalCount <= 0)
                            {
                                int index = TypedView.GetRowPosition(drug);
                                // A line with no grid row counts as a program error and ends the
                                // whole check.
                                if (index == -1)
                                    throw new ProgramLogicException("По данной позиции не найдено представления в гриде");
                                res.AddResult(new ValidationResult("В позиции № " + index + " не указано количество",
                                    drug, "DecimalCount", null, null));
                            }

                            if (drug.LpuId == null)
                            {
                                int index = TypedView.GetRowPosition(drug);
                                if (index == -1)
                                    throw new ProgramLogicException("По данной позиции не найдено представления в гриде");
                                res.AddResult(new ValidationResult("В позиции № " + index + " не указано ЛПУ, для которой предназначается ЛС",
                                    drug, "DecimalCount", null, null));
                            }
                        }

                        if (!res.IsValid)
                            throw new GALBERIX.ValidationErrors.BusinessLogicException(res);

                        // Taken before Save so the notification below can tell an insert from an
                        // update.
                        bool isInserting = _editableObject.Current.Id == null ? true : false;

                        _editableObject.Current.Save();
                        // Runs only when Save returns. A failed save skips it and reaches
                        // OnException with the edits still pending.
                        _editableObject.EndEdit();
                        TypedView.BindingData.ResetBindings(true);

                        if (isInserting)
                            SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                        else
                            SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                        if (SaveComplete != null)
                            SaveComplete(this, null);
                    }
                    catch (Exception exc)
                    {
                        OnException(exc);
                    }
                }
                else
                {
                    // Warning only; the document is not saved.
                    MessageBox.Show("Нельзя проводить операции с ЛС из другой организации, либо с чужого склада.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if(_editableObject.Current.Accepted)
            {
                // Without divisions, only an accepted document is saved, with no line checks and
                // no work-item notice. An unaccepted one is left unsaved without a message.
                try
                {
                    _editableObject.Current.Save();
                    _editableObject.EndEdit();
                    TypedView.BindingData.ResetBindings(true);
                }
                catch (Exception exc)
                {
                    OnException(exc);
                }
            }
            // Re-enables the view after every path except the early return above, which does so
            // itself.
            TypedView.Enabled = true;
        }

        /// <summary>
        /// Lines handed in by the caller for a new document. SetWarehouseDrugs adds clones of them,
        /// not these objects.
        /// </summary>
        List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();

        /// <summary>
        /// Список ЛС, необходимых для проведения
        /// </summary>
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        /// <summary>
        /// Клонирование записи сделал обязательным
        /// </summary>
        /// <param name="drugs"></param>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            WarehouseDrugs drug;
            foreach (var item in drugs)
            {
                // Each input line is cloned and its quantity set from CountToReplace, which must
                // have a value or .Value throws.
                drug = (WarehouseDrugs)item.Clone();
                drug.DecimalCount = item.CountToReplace.Value;
                // Appends to the document's WarehouseDrugs, which must already exist.
                _editableObject.Current.WarehouseDrugs.Add(drug);
            }

            // Budget and division of the document are copied from the first line only. For
            // example, with two lines the second line's budget is ignored here.
            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.WarehouseDivisionId = _editableObject.Current.WarehouseDrugs[0].WarehouseDivision_ID;
            }

            // Refreshes the main binding so the copied lines and header values appear.
            TypedView.BindingData.ResetBindings(true);

        }
    }
}
