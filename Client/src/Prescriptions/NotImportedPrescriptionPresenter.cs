/*
 * Runs a prescription form for prescriptions not tied to the benefit register. OnViewSet wires the
 * view's events and starts a background load. LoadEntityBck_DoWork gathers six items into an
 * ordered list: the prescription, the drug list with pharmacy stock, the doctors, the pharmacies,
 * the packing names and an optional patient. LoadEntityBck_RunWorkerCompleted unpacks that list by
 * index onto the view. Drug names sit in the same list as specific drugs with their ids shifted by
 * DRUG_NAME_ID_OFFSET, and DrugChanged shifts them back to filter the dosage/packing rows in
 * _drugNameDosage. Saving goes through _editableObject, stores the doctor in the application
 * config for the next new prescription, prints, closes and can open a prefilled copy.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System;
using System.ServiceModel;
using System.Reflection;
using System.ComponentModel;
using System.Threading;
using System.Configuration;

namespace Client
{
    /// <summary>
    /// Презентера для выписки рецептов, не связанных с регистром льготников
    /// </summary>
    class NotImportedPrescriptionPresenter : Presenter<IPrescriptionReleaseView>
    {
        /// <summary>
        /// Drug name ids are moved by this amount so that names and specific drugs can share one
        /// list. DoWork subtracts it, and DrugChanged treats a negative Id as a name and adds it
        /// back. For example, raw name id 250 becomes -999750 and returns to 250.
        /// </summary>
        const int DRUG_NAME_ID_OFFSET = 1000000;
        #region Поля
        //Тип выписываемого рецепта
        private PrescriptionType? _prescriptionType;
        //_curentOrganization, в которой мы находимся на данный момент
        private OrganizationView _curentOrganizationView;
        //Непосредственный объект, с которым мы работаем
        private EditableObject<NotImportedPrescription> _editableObject;
        //Коллекции сотрудников и медицинских учреждений
        private List<DoctorPermission> _employees;
        //Текущее лекарство
        private DrugNameWithCount _currentDrug;
        //Текущий пациент
        private Patient _currentPatient;
        //Список, с коллекциями, которые содержат названия, дозировки и упаковки
        private List<DrugNameDosagePackingView> _drugNameDosage = new List<DrugNameDosagePackingView>();
        /// <summary>
        /// Holds the drug rows returned by the type-filtered query in DoWork. They are matched to
        /// drug names both when stock is summed and when dosage rows are built.
        /// </summary>
        private List<DrugView> _dViews = new List<DrugView>();
        //Все лекарства, которые имеются в разрешенных аптеках
        private List<PharmacyDrugsView> _allPharmacyDrugViews = new List<PharmacyDrugsView>();
        //Фонновый процесс загрузки рецептов журналов пациента
        private BackgroundWorker _patientPrescriptionLoad;
        //Список аптек
        private List<OrganizationView> _pharmacies = new List<OrganizationView>();
        #endregion

        #region Конструктор
        /// <summary>
        /// Констрктор для выписки из реестра
        /// </summary>
        /// <param name="organizationView">Текущая МО лпу</param>
        public NotImportedPrescriptionPresenter(OrganizationView organizationView)
        {
            // _prescriptionType stays null here, so LoadEntityBck_DoWork fills it from
            // GetPrescriptionType before anything reads it.
            _curentOrganizationView = organizationView;
        }

        /// <summary>
        /// Констрктор для выписки из каталога льготников
        /// </summary>
        /// <param name="organizationView">Текущая МО лпу</param>
        public NotImportedPrescriptionPresenter(OrganizationView organizationView, PrescriptionType prescriptionType)
        {
            // A type given here is kept, because DoWork asks GetPrescriptionType only while the
            // field is null.
            _curentOrganizationView = organizationView;
            _prescriptionType = prescriptionType;
        }
        #endregion

        #region Переопределяемые методы
        /// <summary>
        /// Получение заголовка
        /// </summary>
        protected override string GetCaption()
        {
            // The caption is rebuilt in PatientChanged after a new patient's benefits have loaded.
            if (_currentPatient != null)
                return "Рецепт: " + _currentPatient.PersonFio;
            else
                return "Рецепт: не выбран пациент";
        }
        /// <summary>
        /// Subscribes every handler before the asynchronous load starts, so events raised by the
        /// filled view reach this presenter. ShowProgress is switched off again at the start of
        /// LoadEntityBck_RunWorkerCompleted.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Save += new EventHandler(View_Save);
            TypedView.EditPatient += new EventHandler(TypedView_EditPatient);
            TypedView.PatientChanged += new EventHandler(TypedView_PatientChanged);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.DrugChanged += new EventHandler(TypedView_DrugChanged);
            TypedView.PatientView += new EventHandler(TypedView_PatientView);
            TypedView.BenefitChanged += new EventHandler(TypedView_BenefitChanged);
            TypedView.Transact += new EventHandler(TypedView_Transact);
            TypedView.ShowProgress = true;
            // The DoWork override accepts either a NotImportedPrescriptionView or a
            // NotImportedPrescription as its argument. Any other type throws.
            RunAsyncLoad(Entity);

        }

        /// <summary>
        /// Goes through the same field preparation as TryToSaveEntity and then calls Transact
        /// instead of Save or WriteOut. UpdateWorkItems receives the enum's default value rather
        /// than EntityAction.SAVE.
        /// </summary>
        void TypedView_Transact(object sender, EventArgs e)
        {
            try
            {
                // If no dosage/packing row is selected in the view, the prescription gets an empty
                // dosage and packing 0.
                _editableObject.Current.Dosage = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Dosage : "";
                _editableObject.Current.Packing = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Packing : 0;
                _editableObject.Current.WriteOutInstitutionId = _curentOrganizationView.Id;
                // The release method is copied from the application method, so both always match
                // when this handler runs.
                _editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;
               
                _editableObject.Current.Transact();
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, default(EntityAction));
                // EndEdit runs only after Transact and UpdateWorkItems succeed. Any exception
                // jumps to OnException, leaves the edit open and keeps the form visible.
                _editableObject.EndEdit();
                MessageBox.Show("Рецепт успешно сохранен.", "Редактирование рецептов", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TypedView.ClosePrescription();
            }
            catch (Exception x)
            {
                OnException(x);
            }
        }

        void TypedView_PatientView(object sender, EventArgs e)
        {
            // Does nothing until a patient has been chosen through PatientChanged.
            if (_currentPatient != null)
            {
                WorkItem wi = new PatientWorkItem(_currentPatient,true);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

            }
        }
        /// <summary>
        /// Загружает данные из фоновой задачи
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The order of Add calls below is the contract with LoadEntityBck_RunWorkerCompleted.
            // Index 0 is the prescription, 1 the drug list, 2 the doctors, 3 the pharmacies, 4 the
            // packing names and 5 the patient, which may be null.
            List<object> result = new List<object>();
            Patient pt = null;
            NotImportedPrescription pr = null;
            if (e.Argument is NotImportedPrescriptionView)
            {
                var nPrescriptionView = e.Argument as NotImportedPrescriptionView;
                pr = (NotImportedPrescription)nPrescriptionView.GetExtendEntity();
                // The patient is fetched only when the prescription has no benefit and the view
                // carries a patient id. The [0] index throws if no patient row matches, and that
                // error reaches RunWorkerCompleted as e.Error.
                if (pr.BenefitId == null || pr.BenefitId == Guid.Empty)
                    if (nPrescriptionView.PatientId != Guid.Empty)
                        pt = Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, nPrescriptionView.PatientId))[0];
            }
            else
                if (e.Argument is NotImportedPrescription)
                    pr = (NotImportedPrescription)Entity;
                else
                    throw new Exception("Передан объект неизвестного типа");
            //Определяем вид рецепта
            if (_prescriptionType == null)
                _prescriptionType = GetPrescriptionType(pr);
            // Added first so it lands at index 0 of the result list.
            result.Add(pr);


            // A null Id marks a prescription that has not been saved yet. Only such prescriptions
            // are prefilled with the doctor stored by SaveLastDoctor.
            if (pr.Id == null)                       //рецепт новый, выпишем его последним врачом, у которого рабочее место- данное мед учреждение
            {
                Guid? lastDoctorGuid = GetLastDoctor();
                if (lastDoctorGuid != null)
                    pr.WriteOutDoctor = lastDoctorGuid.Value;
            }

            // These stock rows are loaded once and matched to drugs by GroupId in the loop below.
            List<PharmacyDrugsView> phDrViews = PharmacyDrugsView.Get(Proxy.Instance, Guid.Empty);

            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            lo.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            List<DrugName> dNames = Directory<DrugName>.Get(Proxy.Instance, lo);
            List<DrugNameWithCount> dWithCount = new List<DrugNameWithCount>();

            LogicalOperation log = null;
            // When the prescription already names a drug, the filter becomes (not deleted AND type
            // matches) OR id equals that drug. The drug therefore still loads even if it is
            // deleted or of the other type.
            if (pr.WriteOutDrugId != null)
            {
                log = new LogicalOperation(LogicalOperationType.Or);
                var log1 = new LogicalOperation(LogicalOperationType.And);
                log1.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                var log2 = new LogicalOperation(LogicalOperationType.Or);
                log2.Conditions.Add(new Condition("_type", Comparison.Equal, (int)PrescriptionType.Union));
                // Union drugs are always allowed. A type equal to the enum's default value adds
                // Federal, and any other type adds Regional.
                if (_prescriptionType == default(PrescriptionType))
                    log2.Conditions.Add(new Condition("_type", Comparison.Equal, (int)PrescriptionType.Federal));
                else
                    log2.Conditions.Add(new Condition("_type", Comparison.Equal, (int)PrescriptionType.Regional));
                log1.Conditions.Add(log2);
                log.Conditions.Add(log1);
                log.Conditions.Add(new Condition("_id", Comparison.Equal, pr.WriteOutDrugId.Value));
            }
            else
            {
                // Without a chosen drug, only non-deleted drugs of the allowed types are listed.
                log = new LogicalOperation(LogicalOperationType.And);
                log.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                var log2 = new LogicalOperation(LogicalOperationType.Or);
                log2.Conditions.Add(new Condition("_type", Comparison.Equal, (int)PrescriptionType.Union));
                if (_prescriptionType == default(PrescriptionType))
                    log2.Conditions.Add(new Condition("_type", Comparison.Equal, (int)PrescriptionType.Federal));
                else
                    log2.Conditions.Add(new Condition("_type", Comparison.Equal, (int)PrescriptionType.Regional));
                log.Conditions.Add(log2);
            }

            _dViews = Directory<DrugView>.Get(Proxy.Instance, log);

            //Преобразуем DrugName в DrugNameWithCount
            foreach (DrugName drName in dNames)
            {
                DrugNameWithCount dr = new DrugNameWithCount();
                // The shift makes name entries distinguishable from specific drugs by a negative
                // Id. For example, Id 250 becomes -999750.
                dr.Id = drName.Id != null ? drName.Id - DRUG_NAME_ID_OFFSET : null;
                dr.IsMnn = drName.IsMnn;
                dr.LatinName = drName.LatinName;
                // MnnId is shifted the same way, so it can be compared with the shifted Id of the
                // MNN entry in the loop below.
                dr.MnnId = drName.MnnId != null ? drName.MnnId - DRUG_NAME_ID_OFFSET : null;
                dr.Name = drName.Name;
                dWithCount.Add(dr);
            }
            // For each drug, finds its name entry and appends a drug entry to the same list. The
            // drug entry keeps the drug's own unshifted Id, and its MnnId is set to the name's
            // shifted Id.
            foreach (DrugView drView in _dViews)
            {               
                foreach (DrugNameWithCount drNameWithCount in dWithCount)
                {
                    // The drug's raw DrugNameId is shifted before comparison, because the name
                    // entries already hold shifted ids.
                    if (drView.DrugNameId - DRUG_NAME_ID_OFFSET == drNameWithCount.Id)
                    {
                        //Создаем копию
                        DrugNameWithCount newDrNm = new DrugNameWithCount();
                        newDrNm.Id = drView.Id;
                        newDrNm.GroupId = drView.GroupId;
                        newDrNm.IsMnn = false;
                        newDrNm.LatinName = drView.LatinName;
                        // DrugChanged later adds the offset to this value to find the dosage rows
                        // stored under the raw drug name id.
                        newDrNm.MnnId = drNameWithCount.Id;
                        newDrNm.Name = drView.Name;
                        dWithCount.Add(newDrNm);
                        //Суммируем остатки для каждой из аптек
                        foreach (PharmacyDrugsView phDrView in phDrViews)
                        {
                            // Only the first stock row with the same GroupId is used, because of
                            // the break below.
                            if (phDrView.GroupId == newDrNm.GroupId)//значит, данный препарат именно наш
                            {
                                //копируем его остатки
                                newDrNm.RegionalCount = phDrView.RegionalCount;
                                // The counts are nullable, and null + value gives null in C#. That
                                // is why a null total is replaced outright instead of added to.
                                // For example, a null total and a row with 3 gives 3, and then a
                                // row with 2 gives 5.
                                newDrNm.FederalCount = phDrView.FederalCount;
                                //и суммируем с MNN-овскими
                                if (drNameWithCount.FederalCount == null)
                                    drNameWithCount.FederalCount = phDrView.FederalCount;
                                else
                                    drNameWithCount.FederalCount = drNameWithCount.FederalCount + phDrView.FederalCount;
                                if (drNameWithCount.RegionalCount == null)
                                    drNameWithCount.RegionalCount = phDrView.RegionalCount;
                                else
                                    drNameWithCount.RegionalCount = drNameWithCount.RegionalCount + phDrView.RegionalCount;
                                // The same stock row is also added to the MNN entry whose shifted
                                // Id equals the drug name's MnnId. The row is thus counted on the
                                // drug, its name and the name's MNN.
                                foreach (DrugNameWithCount mnnNames in dWithCount)
                                {
                                    if (mnnNames.IsMnn)
                                    {
                                        if (mnnNames.Id == drNameWithCount.MnnId)
                                        {
                                            if (mnnNames.FederalCount == null)
                                                mnnNames.FederalCount = phDrView.FederalCount;
                                            else
                                                mnnNames.FederalCount = mnnNames.FederalCount + phDrView.FederalCount;
                                            if (mnnNames.RegionalCount == null)
                                                mnnNames.RegionalCount = phDrView.RegionalCount;
                                            else
                                                mnnNames.RegionalCount = mnnNames.RegionalCount + phDrView.RegionalCount;
                                        }
                                    }
                                }
                                // Stops after the first matching stock row.
                                break;
                            }//if
                        }//foreach (PharmacyDrugsView phDrView in phDrViews)
                        // This break is required because dWithCount was just changed by Add.
                        // Continuing the enclosing foreach over it would throw
                        // InvalidOperationException.
                        break;
                    }
                }
            }
            // Index 1: the names with shifted ids, followed by the drugs with their stock.
            result.Add(dWithCount);


            // The doctors offered are the current organization's employees who are not discharged
            // and hold the write-out permission.
            LogicalOperation opDoctor = new LogicalOperation(LogicalOperationType.And);
            opDoctor.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _curentOrganizationView.Id));
            opDoctor.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            opDoctor.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));
            List<DoctorPermission> employees = Directory<DoctorPermission>.Get(Proxy.Instance, opDoctor);

            // Makes sure the prescription's own doctor is in the list even without the permission,
            // so the bound combo can show it.
            if (pr.WriteOutDoctor != Guid.Empty)
            {
                //Проверяем свяанные с данным соудником учреждения 
                bool finded = false;
                foreach (DoctorPermission dp in employees)
                {
                    if (dp.Id == pr.WriteOutDoctor)
                    {
                        finded = true;
                        break;
                    }

                }
                //выпишем выбранного врача в любом случае, даже, если у него нет полномочия
                if (!finded)
                {
                    ICondition tempCon = new Condition("_id", Comparison.Equal, pr.WriteOutDoctor);
                    List<DoctorPermission> employees2 = Directory<DoctorPermission>.Get(Proxy.Instance, tempCon);
                    if (employees2.Count > 0)
                    {
                        // A new list is built before the extra doctor is added, instead of adding
                        // to the returned list.
                        List<DoctorPermission> empNew = new List<DoctorPermission>(employees);
                        employees = empNew;
                        employees.Add(employees2[0]);
                    }

                }
            }
            // Index 2.
            result.Add(employees);

            // Which pharmacies are listed depends on the organization: a clinic without WorkWith
            // sees only its linked pharmacies, a pharmacy sees none, a WorkWith user sees every
            // pharmacy, and any other user sees none.
            List<OrganizationView> _pharm;
            // Each branch adds exactly one list, so index 3 always holds a list, empty or not.
            if (_curentOrganizationView.OrganizationTypeId == OrganizationType.Lpu
                && !User.Instance.Actions.Contains(ActionCode.WorkWith))//ЛПУ
            {//выписка в ЛПУ                
                // A clinic's pharmacies come from its association rows. With no associations, an
                // empty list is added without querying organizations.
                List<HcuPharmacyAssociation> hcuAssoc = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance, new Condition("_hcuId", Comparison.Equal, _curentOrganizationView.Id));
                if (hcuAssoc.Count == 0)
                    result.Add(new List<OrganizationView>());
                else
                {
                    List<Guid> associatedIds = new List<Guid>();
                    foreach (HcuPharmacyAssociation assoc in hcuAssoc)
                        associatedIds.Add(assoc.PharmacyId);
                    _pharm = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.In, associatedIds));
                    result.Add(_pharm);
                }
            }
            else if (_curentOrganizationView.OrganizationTypeId == OrganizationType.Pharmacy)//выписка в аптечное учреждение
                result.Add(new List<OrganizationView>());
            else if (User.Instance.Actions.Contains(ActionCode.WorkWith))//кадровый сотрудник
                result.Add(Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy)));
            else
                result.Add(new List<OrganizationView>());

            // Index 4 is bound to DrugMeasureBindingSource in RunWorkerCompleted.
            List<PackingName> _packingNames = Directory<PackingName>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(_packingNames);


            // Rows get a running counter as Id, and these Ids are renumbered after deduplication.
            // Only non-MNN names are handled in this pass, and the comparison uses raw ids on both
            // sides.
            int _id = 0;
            foreach (DrugName drName in dNames)
            {
                if (drName.IsMnn == false)
                {
                    foreach (DrugView drView in _dViews)
                    {
                        // Adds one row for each drug of this name, using the drug's dosage text
                        // and packing. drView.Packing.Value throws if a drug has no packing.
                        if (drView.DrugNameId == drName.Id)
                        {
                            DrugNameDosagePackingView drDos = new DrugNameDosagePackingView();
                            drDos.Id = _id;
                            _id++;
                            drDos.Dosage = drView.DosageOnly;
                            drDos.DrugNameId = drName.Id.Value;
                            drDos.Packing = drView.Packing.Value;
                            _drugNameDosage.Add(drDos);
                        }
                        // The prescription's current drug adds a row under its own name on every
                        // pass. Duplicates created this way are removed further down.
                        if (pr.WriteOutDrugId != null)
                            if (drView.Id == pr.WriteOutDrugId.Value)
                            {
                                DrugNameDosagePackingView drDos = new DrugNameDosagePackingView();
                                drDos.Id = _id;
                                _id++;
                                drDos.Dosage = drView.DosageOnly;
                                drDos.DrugNameId = drView.DrugNameId;
                                drDos.Packing = drView.Packing.Value;
                                _drugNameDosage.Add(drDos);
                            }

                    }//foreach (DrugView drView in _dViews)
                }
            }
            // Second pass: each MNN name receives a copy of every dosage/packing row of the
            // non-MNN names that point to it, stored under the MNN's own id. Choosing the MNN then
            // offers all its trade forms.
            foreach (DrugName drName in dNames)
            {
                if (drName.IsMnn == true)
                {
                    foreach (DrugName drNameLow in dNames)
                    {
                        if (drNameLow.IsMnn == false && drNameLow.MnnId == drName.Id)
                        {
                            // The loop bound is re-read on each step, so rows appended here are
                            // also visited. They carry the MNN id and therefore do not match
                            // drNameLow.Id unless an MNN id equals a trade-name id.
                            for (int i = 0; i < _drugNameDosage.Count; i++)
                            {
                                DrugNameDosagePackingView temp = _drugNameDosage[i];
                                if (temp.DrugNameId == drNameLow.Id)
                                {
                                    DrugNameDosagePackingView drDos = new DrugNameDosagePackingView();
                                    drDos.Id = _id;
                                    _id++;
                                    drDos.Dosage = temp.Dosage;
                                    drDos.DrugNameId = drName.Id.Value;
                                    drDos.Packing = temp.Packing;
                                    _drugNameDosage.Add(drDos);
                                }
                            }//for (int i = 0; i < _drugNameDosage.Count; i++)
                        }
                    }
                }
            }

            // Приводим в порядок _drugNameDosage, множество дублиющихся записей
            for (int i = 0; i < _drugNameDosage.Count; i++)
            {
                for (int j = i + 1; j < _drugNameDosage.Count; j++)
                {
                    if (_drugNameDosage[i].DrugNameId == _drugNameDosage[j].DrugNameId)
                    {
                        if (_drugNameDosage[i].Dosage == _drugNameDosage[j].Dosage || ((String.IsNullOrEmpty(_drugNameDosage[i].Dosage)) && (String.IsNullOrEmpty(_drugNameDosage[j].Dosage))))
                        {
                            if (_drugNameDosage[i].Packing == _drugNameDosage[j].Packing)
                            {
                                _drugNameDosage.RemoveAt(j);
                                // Steps j back after RemoveAt, so the row that moved into slot j
                                // is still compared.
                                j--;
                            }
                        }
                    }
                }
            }
            //Меняем ID на порядковый номер
            for (int i = 0; i < _drugNameDosage.Count; i++)
                _drugNameDosage[i].Id = i;
            // A prescription that names only a drug name gets the shifted name id, so it matches
            // the negative Id of that name entry in the drug list. A null name id stays null.
            if (pr.WriteOutDrugId == null)
                pr.ExtWriteOutDrugId = pr.WriteOutDrugNameId == null ? null : pr.WriteOutDrugNameId - DRUG_NAME_ID_OFFSET;
            // Takes the Id of the first expiration option. An empty ExpirationDate list throws
            // here, and the exception surfaces as e.Error.
            pr.ExpirationDateId = pr.ExpirationDate[0].Id.Value;
            // Index 5 is null unless the patient lookup above ran.
            result.Add(pt);
            e.Result = result;
        }

        /// <summary>
        /// Returns Federal for any prescription, so DoWork sets Federal whenever no type was passed
        /// to the constructor.
        /// </summary>
        private PrescriptionType GetPrescriptionType(NotImportedPrescription pr)
        {
            return PrescriptionType.Federal;
        }

        /// <summary>
        /// Обработка результатов загрузки фоновой задачи
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden before the error check, so it also disappears when the load
            // fails.
            TypedView.ShowProgress = false;
            //Выводит ошибку при неудачном выполнении задачи
            if (e.Error != null)
            {
                // A NullReferenceException from the load is logged to the server with its full
                // inner-exception chain. The user then sees a generic retry message instead of the
                // raw error. Other errors are passed to OnException unchanged.
                var nullRef = e.Error as System.NullReferenceException;
                if (nullRef != null)
                {
                    try
                    {
                        string errs = null;
                        Exception x = e.Error;
                        // Walks the InnerException chain and puts a separator line between
                        // entries. For example, two nested exceptions give two message/type/stack
                        // blocks joined by one separator.
                        while (x != null)
                        {
                            if (errs == null)
                                errs = string.Empty;
                            else
                                errs += "\n---------------------\n";
                            errs += string.Format("{0}\nException type: {1}\nStack trace: {2}", x.Message, x.GetType().ToString(), x.StackTrace);
                            // For a string FaultException, the service's fault detail is appended
                            // to that exception's block.
                            if (x is System.ServiceModel.FaultException<string>)
                                errs = errs + "\nFaultException.Detail: " + ((FaultException<string>)x).Detail;
                            x = x.InnerException;
                        }

                        // Any failure while logging is swallowed by the empty catch, so the user
                        // message below is still shown.
                        Proxy.Instance.AddClientActivityInfo("Ошибка, приводящая к падению (NotImportedPrescriptionPresenter)",
                               errs,
                               Assembly.GetEntryAssembly().GetName().Version.ToString(), User.Instance.UserId);
                    }
                    catch { }
                    OnException(new BusinessLogicException("Произошла ошибка при получении данных. Попробуйте открыть рецепт снова"));
                }
                else
                {
                    OnException(e.Error);
                }
                return;
            }

            // The indexes read here must match the order in which LoadEntityBck_DoWork built its
            // list.
            List<object> obs = (List<object>)e.Result;

            NotImportedPrescription pr = (NotImportedPrescription)obs[0];
            List<DrugNameWithCount> phDrViews = (List<DrugNameWithCount>)obs[1];
            _employees = (List<DoctorPermission>)obs[2];
            List<OrganizationView> orgNames = (List<OrganizationView>)obs[3];
            List<PackingName> packingNames = (List<PackingName>)obs[4];
            // Stored in _pharmacies and also passed into InitializePrescription.
            _pharmacies = orgNames;

            TypedView.DrugMeasureBindingSource.DataSource = packingNames;
            // InitializePrescription creates _editableObject. Setting TypedView.Patient only
            // afterwards means PatientChanged, which writes to _editableObject, finds it ready.
            InitializePrescription(pr, phDrViews, orgNames);
            if (obs[5] != null)
                TypedView.Patient = (Patient)obs[5];
        }

        /// <summary>
        /// Must run after DoWork because it relies on _prescriptionType having been set there.
        /// </summary>
        private void InitializePrescription(NotImportedPrescription pr, List<DrugNameWithCount> phDrViews, List<OrganizationView> orgNames)
        {

            TypedView.InitPanelLayout();
            
            TypedView.PrescriptionType = _prescriptionType.Value;
            // From here on, Entity and the form's bindings refer to _editableObject.Current rather
            // than to the loaded object.
            _editableObject = new EditableObject<NotImportedPrescription>(pr);
            Entity = _editableObject.Current;
            // A FinanceSource of 1 takes the series fetched with code 1, and any other value takes
            // code 2. This overwrites whatever series the loaded prescription had.
            if (_editableObject.Current.FinanceSource == 1)//REGION
                _editableObject.Current.PrescriptionSeries = PrescriptionSeries.GetSeries(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, 1);//101
            else
                _editableObject.Current.PrescriptionSeries = PrescriptionSeries.GetSeries(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, 2);//102

            TypedView.PharmacyDrugViewsBindingSource.DataSource = phDrViews;
            TypedView.EmployeePermissionBindingSource.DataSource = _employees;
            TypedView.BindingData.DataSource = _editableObject.Current;
            // A saved prescription cannot switch to a hand-made number and is marked as Saved. A
            // new one is marked as unsaved.
            if (_editableObject.Current.Id != null)
            {
                TypedView.EnableHandMadeNumberCheckEdit = false;
                _editableObject.Current.Saved = true;
            }
            else
            {
                _editableObject.Current.Saved = false;
            }
        }
        #endregion
        #region События представления

        /// <summary>
        /// The view passes the chosen BenefitView as sender. A null sender leaves the current
        /// benefit unchanged.
        /// </summary>
        void TypedView_BenefitChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                _editableObject.Current.Benefit = (Benefit)((BenefitView)sender).GetExtendEntity();
            }
        }

        /// <summary>
        /// The view passes the chosen list entry as sender. A negative Id means a drug name from
        /// DoWork, and any other Id means a specific drug.
        /// </summary>
        void TypedView_DrugChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                _currentDrug = (DrugNameWithCount)sender;                
                _editableObject.Current.WriteOutDrugId = _currentDrug.Id;
                // Name mode. The raw name id is restored (for example -999750 + 1000000 = 250),
                // and only that name's dosage/packing rows are offered.
                if (_currentDrug.Id < 0)
                {
                    _editableObject.Current.WriteOutDrugNameId = _currentDrug.Id + DRUG_NAME_ID_OFFSET;
                    List<DrugNameDosagePackingView> curDrushDosatePackings = new List<DrugNameDosagePackingView>();

                    foreach (DrugNameDosagePackingView curDos in _drugNameDosage)
                    {
                        if (curDos.DrugNameId == _currentDrug.Id + DRUG_NAME_ID_OFFSET)
                            curDrushDosatePackings.Add(curDos);
                    }
                    TypedView.DrugNameDosagePackingBindingSource.DataSource = curDrushDosatePackings;
                    bool isSelected = false;
                    foreach (DrugNameDosagePackingView curDos in curDrushDosatePackings)
                    {
                        // Keeps the prescription's current dosage/packing if the name offers it.
                        // Otherwise the first offered row is selected, and with no rows the values
                        // are left as they are.
                        if (curDos.Packing == _editableObject.Current.Packing && curDos.Dosage == _editableObject.Current.Dosage)
                        {
                            TypedView.DrugNameDosagePacking = curDos.Id;
                            _editableObject.Current.Dosage = curDos.Dosage;
                            _editableObject.Current.Packing = curDos.Packing;
                            isSelected = true;
                            break;
                        }
                    }

                    if (!isSelected && curDrushDosatePackings.Count > 0)
                    {
                        TypedView.DrugNameDosagePacking = curDrushDosatePackings[0].Id;
                        _editableObject.Current.Dosage = curDrushDosatePackings[0].Dosage;
                        _editableObject.Current.Packing = curDrushDosatePackings[0].Packing;
                    }
                    // A name allows a fractional count and has no part count or measure unit.
                    TypedView.DecimalCountMask = true;
                    TypedView.LatinDrugName = _currentDrug.LatinName;
                    TypedView.EnablePartCount = false;
                    TypedView.PartCount = "";
                    TypedView.DrugMeasure = null;
                }
                else
                {
                    // Drug mode drops any fraction entered in name mode. For example, a count of
                    // 2.5 becomes 2.
                    _editableObject.Current.WriteOutDrugCount = Math.Truncate(_editableObject.Current.WriteOutDrugCount);
                    TypedView.DecimalCountMask = false;
                    _editableObject.Current.WriteOutDrugNameId = null;
                    TypedView.LatinDrugName = _currentDrug.LatinName;

                    List<Drug> temps;
                    try
                    {
                        // If loading the drug fails, the drug selection is cleared and the
                        // bindings are refreshed so the form shows the cleared state.
                        temps = Directory<Drug>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _currentDrug.Id.Value));
                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                        _editableObject.Current.WriteOutDrugId = null;
                        _editableObject.Current.WriteOutDrugNameId = null;
                        TypedView.BindingData.ResetBindings(false);
                        return;
                    }
                    // Dosage and packing come from the drug record. The dropdown offers at most
                    // one row: the first row under the drug's name with the same dosage and
                    // packing.
                    if (temps.Count == 1)
                    {
                        _editableObject.Current.Dosage = (temps[0]).Dosage;
                        _editableObject.Current.Packing = temps[0].Packing;
                        List<DrugNameDosagePackingView> curDrushDosatePackings = new List<DrugNameDosagePackingView>();
                        //заполняем предустановленные значения выпадающих списков
                        foreach (DrugNameDosagePackingView curDos in _drugNameDosage)
                        {

                            // MnnId of a drug entry holds the shifted id of its drug name, as set
                            // in DoWork. Adding the offset gives the raw name id under which the
                            // rows were stored.
                            if (curDos.DrugNameId == _currentDrug.MnnId + DRUG_NAME_ID_OFFSET && 
                                curDos.Dosage == temps[0].Dosage && curDos.Packing == temps[0].Packing)
                            {
                                curDrushDosatePackings.Add(curDos);
                                TypedView.DrugNameDosagePacking = curDos.Id;
                                break;
                            }
                        }
                        TypedView.DrugNameDosagePackingBindingSource.DataSource = curDrushDosatePackings;
                        TypedView.DrugNameDosagePackingBindingSource.Position = 0;
                        TypedView.DrugMeasure = temps[0].PackingNameId;

                        // The part count is shown only for drugs whose PartCount is 2 or more.
                        if ((temps[0].PartCount != null) && (temps[0].PartCount >= 2))
                        {
                            TypedView.EnablePartCount = true;
                            TypedView.PartCount = temps[0].PartCount.Value.ToString();
                        }
                        else
                        {
                            TypedView.EnablePartCount = false;
                            TypedView.PartCount = "";
                        }
                    }
                    else
                    {
                        // Any count other than one loaded record leaves the dosage list empty and
                        // no measure unit selected.
                        List<DrugNameDosagePackingView> curDrushDosatePackings = new List<DrugNameDosagePackingView>();
                        TypedView.DrugNameDosagePackingBindingSource.DataSource = curDrushDosatePackings;
                        TypedView.DrugMeasure = null;
                        TypedView.EnablePartCount = false;
                        TypedView.PartCount = "";
                    }
                }
            }
        }
        /// <summary>
        /// Изменение пациента на форме
        /// </summary>
        void TypedView_PatientChanged(object sender, EventArgs e)
        {
            //если пациента меняют, то и льготу, выбранную до этого, к которой был привязан предыдущий пациент, стоит обнулить
            if ((_currentPatient != null) && ((sender == null) || (_currentPatient.Id != ((Patient)sender).Id)))
                _editableObject.Current.Benefit = null;
            // A null sender means the selection was cleared. The benefits and the journal are
            // emptied, and no query is sent.
            if (sender == null)
            {
                //очищаем форму, если сброшен выделенный пациент
                _currentPatient = null;
                List<BenefitView> benefitViews = new List<BenefitView>();
                TypedView.BenefitsBindingSource.DataSource = benefitViews;
                List<NotImportedPrescriptionView> nItem = new List<NotImportedPrescriptionView>();
                TypedView.PatientPrescriptionsJournal.SetData<NotImportedPrescriptionView>(nItem);
                return;

            }
            // Selecting the same patient again returns here without reloading anything.
            if ((_currentPatient == null) || (_currentPatient.Id != ((Patient)sender).Id))//чтобы зря не загружаться
            {
                _currentPatient = (Patient)sender;
            }
            else
                return;

            if (_currentPatient == null)
                return;

            List<BenefitView> _benefitViews;
            try
            {
                // Lists the patient's active benefits that are either not cancelled or cancelled
                // only in the future. The category text follows the prescription type.
                LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
                lo.Conditions.Add(new Condition("_patientId", Comparison.Equal, _currentPatient.Id));
                lo.Conditions.Add(new Condition("_active", Comparison.Equal, true));
                //особенность MSSQL: для безопасного сравнения NULL-ов необходимо использовать isnull
                LogicalOperation lo2 = new LogicalOperation(LogicalOperationType.Or);
                lo2.Conditions.Add(new Condition("_cancelDate", Comparison.Greater, DateTime.Now));
                lo2.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));
                //только в данный момент можно выбирать соответствующие льготы
                if (_prescriptionType == PrescriptionType.Federal)
                    lo.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal, "федеральная"));
                    
                else
                    lo.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal, "региональная"));
                lo.Conditions.Add(lo2);
                                
                _benefitViews = Directory<BenefitView>.Get(Proxy.Instance, lo);
            }
            catch (Exception ex)
            {
                // On a failed benefit query, the caption, the benefit list and the journal keep
                // their previous state.
                OnException(ex);
                return;
            }
            Caption = GetCaption();
            TypedView.BenefitsBindingSource.DataSource = _benefitViews;

            // If no benefit was set and exactly one fits, it is chosen automatically.
            if (!_editableObject.Current.BenefitId.HasValue && _benefitViews.Count == 1)
            {
                _editableObject.Current.Benefit = (Benefit)_benefitViews[0].GetExtendEntity();
            }

            TypedView.PatientPrescriptionsJournal.ShowProgression = true;
            // A load still running for the previous patient is asked to cancel. A fresh worker is
            // created each time, and each worker checks its own CancellationPending flag.
            if (_patientPrescriptionLoad != null && _patientPrescriptionLoad.IsBusy)//отменим предыдущую загрузку журналов пациента
                _patientPrescriptionLoad.CancelAsync();
            _patientPrescriptionLoad = new BackgroundWorker();
            _patientPrescriptionLoad.WorkerSupportsCancellation = true;
            _patientPrescriptionLoad.DoWork += _patientPrescriptionLoad_DoWork;
            _patientPrescriptionLoad.RunWorkerCompleted += _patientPrescriptionLoad_RunWorkerCompleted;
            _patientPrescriptionLoad.RunWorkerAsync(_currentPatient.Id);

        }
        /// <summary>
        /// Runs on a worker thread and receives the patient id as e.Argument. The journal of a
        /// patient passed over within the delay is never requested.
        /// </summary>
        void _patientPrescriptionLoad_DoWork(object sender, DoWorkEventArgs e)
        {   //загрузка с задержкой (чтобы быстро пролистывающий список пациентов не вызывал запрос и не мешал траффиком)
            System.Threading.Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            System.Threading.Thread.Sleep(2000);
            BackgroundWorker bckw = (BackgroundWorker)sender;
            // Preset so that e.Result is never null. A completed query replaces it with a list of
            // a different view type.
            e.Result = new List<NotImportedPrescriptionView>();

            if (bckw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            List<PrescriptionByPatientView> Prescriptions = Directory<PrescriptionByPatientView>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, e.Argument));
            e.Result = Prescriptions;
            // Also checks after the query, so a slow response for a patient who was replaced in
            // the meantime is dropped.
            if (bckw.CancellationPending)
            {
                e.Cancel = true;                
                return;
            }
        }
        /// <summary>
        /// The progress flag is cleared first inside an empty catch, so a view that is already gone
        /// cannot stop the handler.
        /// </summary>
        void _patientPrescriptionLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                TypedView.PatientPrescriptionsJournal.ShowProgression = false;
            }
            catch { }
            // A cancelled run is ignored entirely, and its e.Result is never read.
            if (!e.Cancelled)
            {
                if (e.Error != null)
                {
                    OnException(e.Error);
                    return;
                }
                TypedView.PatientPrescriptionsJournal.SetData<PrescriptionByPatientView>((List<PrescriptionByPatientView>)e.Result);
            }
        }

        /// <summary>
        /// Opens the benefit editor for the current patient. When a benefit is added there,
        /// AddBenefitComplete reloads the list and selects the new benefit.
        /// </summary>
        void TypedView_EditPatient(object sender, EventArgs e)
        {
            if (_currentPatient != null)
            {
                WorkItem wi = new BenefitWorkItem(_currentPatient, Proxy.Instance);
                ((BenefitPresenter)wi.Presenter).AddBenefitComplete += new BenefitHandler(PrescriptionPresenter_AddBenefitComplete);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
            }
        }

        /// <summary>
        /// Reloads every benefit of the patient, filtered by patient id only and not by activity or
        /// category. The added benefit is then picked by Id. If it is missing from the reload, b is
        /// null and the last line throws.
        /// </summary>
        void PrescriptionPresenter_AddBenefitComplete(BenefitEventArgs args)
        {
            List<Condition> _conditions = new List<Condition>();
            _conditions.Add(new Condition("_patientId", Comparison.Equal, _currentPatient.Id));


            List<BenefitView> _benefitViews = Directory<BenefitView>.Get(Proxy.Instance, _conditions);
            TypedView.BenefitsBindingSource.DataSource = _benefitViews;


            BenefitView b = _benefitViews.Find(delegate(BenefitView benefit)
            {
                Guid id = benefit.Id;
                if (args.Benefit.Id != null && id == args.Benefit.Id.Value)
                    return true;
                else
                    return false;
            });
            _editableObject.Current.Benefit = (Benefit)b.GetExtendEntity();
        }

        /// <summary>
        /// Needs a saved prescription, because Id.Value throws on a new one. TryToSaveEntity calls
        /// it only after Save or WriteOut.
        /// </summary>
        void TypedView_Print(object sender, EventArgs e)
        {
            WorkItem workItem = new PrescriptionReportWorkItem(_editableObject.Current.Id.Value);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
        }
        #endregion
        #region Обработчики событий
        /// <summary>
        /// Нажатие кнопки "сохранить"
        /// </summary>
        void View_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }
        #endregion

        #region Методы сохранения (романтика), проверки и т.п. (проза жизни)
        /// <summary>
        /// Попытка сохранить рецепт
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                _editableObject.Current.Dosage = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Dosage : "";
                _editableObject.Current.Packing = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Packing : 0;
                _editableObject.Current.WriteOutInstitutionId = _curentOrganizationView.Id;
                _editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;
                string rezString;
                // Id decides the path: a saved prescription is updated with Save, and a new one
                // goes through WriteOut.
                if (_editableObject.Current.Id != null)
                {
                    
                    _editableObject.Current.Save();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                    rezString = "сохранен";
                }
                else
                {
                    DialogResult dr = DialogResult.Yes;
                    // Only a new prescription without an insurance policy asks for confirmation.
                    // Answering No leaves the form open with nothing saved.
                    if (_editableObject.Current.InsurancePolicyId == Guid.Empty)
                        dr = MessageBox.Show("У пациента отсутствует страховой полис. Выписать рецепт?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                        return;
                    _editableObject.Current.WriteOut();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                    rezString = "выписан";
                }

                // Runs only after a successful Save or WriteOut. Everything after it (doctor,
                // print, close, copy) runs only on success too.
                _editableObject.EndEdit();
                //Посохранения рецепта, запоним Гуид врача, для автоподстановки в следующий раз
                SaveLastDoctor();
                // For a new prescription, the number is read after WriteOut and is therefore shown
                // in the message.
                MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно " + rezString + ".", "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //Печать рецепта сразу же после его создания
                TypedView_Print(this, null);
                //Закрываем форму
                TypedView.ClosePrescription();
                // The copy carries the benefit, disease, expiry, finance source, policy, series,
                // dates, doctor and institution, but not the drug. It opens in a new tab through
                // PrescriptionWorkItem.
                DialogResult newDr2 = MessageBox.Show("Хотите выписать еще рецепт данному пациенту?", "Копирование рецепта", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (newDr2 == DialogResult.Yes)
                {
                    NotImportedPrescription notImpPresc = new NotImportedPrescription(Proxy.Instance);
                    notImpPresc.Benefit = _editableObject.Current.Benefit;
                    notImpPresc.DiseaseId = _editableObject.Current.DiseaseId;
                    notImpPresc.ExpirationDateId = _editableObject.Current.ExpirationDateId;
                    notImpPresc.FinanceSource = _editableObject.Current.FinanceSource;
                    notImpPresc.InsurancePolicyId = _editableObject.Current.InsurancePolicyId;
                    notImpPresc.PrescriptionSeries = _editableObject.Current.PrescriptionSeries;
                    notImpPresc.WriteOutDate = _editableObject.Current.WriteOutDate;
                    notImpPresc.WriteOutDoctor = _editableObject.Current.WriteOutDoctor;
                    notImpPresc.WriteOutInstitutionId = _editableObject.Current.WriteOutInstitutionId;
                    PrescriptionWorkItem prescWI = new PrescriptionWorkItem(_curentOrganizationView);
                    prescWI.EditPrescription(notImpPresc);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(prescWI);
                }
            }

            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// Takes the drugs to release from the view's grid. It then either releases the
        /// prescription and makes the form read-only, or defers it. In both cases the prescription
        /// is marked Saved and the edit is ended.
        /// </summary>
        private void TypedView_PrescriptionRelease(object sender, EventArgs e)
        {
            try
            {
                _editableObject.Current.DrugsToRelease = (List<DrugsToRelease>)TypedView.ReleaseDrugsGridSource;
                if (!TypedView.Defer)
                {
                    _editableObject.Current.Release();
                    TypedView.ReadOnly();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отпущен.", "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _editableObject.Current.Defer();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отсрочен.", "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                _editableObject.Current.Saved = true;
                _editableObject.EndEdit();
                TypedView.ClosePrescription();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region Сохранение последнего выбранного врача создавшего рецепт
        /// <summary>
        /// Writes the current doctor's Guid into appSettings of the exe config under
        /// savePrescriptionLastDoctor. A missing key is first created empty and saved.
        /// GetLastDoctor reads the same key when the next new prescription loads.
        /// </summary>
        private void SaveLastDoctor()
        {
            Configuration conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettings = (AppSettingsSection)conf.GetSection("appSettings");
            if (appSettings.Settings["savePrescriptionLastDoctor"] == null)
            {
                appSettings.Settings.Add("savePrescriptionLastDoctor", "");
                ConfigurationManager.RefreshSection("appSettings");
                conf.Save(ConfigurationSaveMode.Modified);
            }
            appSettings.Settings["savePrescriptionLastDoctor"].Value = _editableObject.Current.WriteOutDoctor.ToString();
            ConfigurationManager.RefreshSection("appSettings");
            conf.Save(ConfigurationSaveMode.Modified);

        }
        /// <summary>
        /// Returns null when the key has no value and parses it as a Guid otherwise. Text that is
        /// not a Guid throws FormatException, which inside DoWork fails the whole load.
        /// </summary>
        private Guid? GetLastDoctor()
        {
            Configuration conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettings = (AppSettingsSection)conf.GetSection("appSettings");
            if (appSettings.Settings["savePrescriptionLastDoctor"] == null)
            {
                // Creates the key with an empty value on first use, so later reads can index it
                // without a null check.
                appSettings.Settings.Add("savePrescriptionLastDoctor", "");
                ConfigurationManager.RefreshSection("appSettings");
                conf.Save(ConfigurationSaveMode.Modified);
            }
            if (string.IsNullOrEmpty(appSettings.Settings["savePrescriptionLastDoctor"].Value))
                return null;
            return new Guid(appSettings.Settings["savePrescriptionLastDoctor"].Value);

        }

        #endregion
    }

}
