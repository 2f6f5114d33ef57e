/*
 * Shows a benefit prescription in a pharmacy so it can be released or deferred. A background
 * worker fetches the prescription, the prescribed drug, pharmacy stock grouped by drug group,
 * doctors, pharmacy staff, packing names and any lines already released. It passes them back as
 * one list whose order both handlers rely on. The completion handler binds all of it to the view.
 * View events then reload stock lines when the released drug or the no-goods flag changes. They
 * recompute part counts when the prescribed drug changes and load benefits when the patient
 * changes, and the release event saves the prescription as released or deferred.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using System.Windows.Forms;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// Presenter bound to IPrescriptionReleaseView. Its event handlers depend on the fields filled
    /// by LoadEntityBck_RunWorkerCompleted, so they only behave sensibly after the asynchronous
    /// load has finished.
    /// </summary>
    class PrescriptionPresenterInPharmacy : Presenter<IPrescriptionReleaseView>
    {
        #region Construction

        /// <summary>
        /// Pharmacy whose Id is used for every stock query, for release calls and as the PharmacyId
        /// written on release.
        /// </summary>
        OrganizationView _curentOrganizationView;
        /// <summary>
        /// Released-drug entry last handled by TypedView_ReleasedDrugChanged; it is compared by
        /// reference so that reselecting the same entry does not reload the stock lines.
        /// </summary>
        DrugNameWithCount _currentReleasedDrug;
        DrugNameWithCount _currentDrug;

        /// <summary>
        /// Wraps the loaded prescription; Entity points at its Current object, and EndEdit is only
        /// called after a successful release or deferral.
        /// </summary>
        EditableObject<Prescription> _editableObject;
        List<DrugView> _allDrugViews;
        /// <summary>
        /// Every stock entry found for the prescription, whatever its counts; it is shown instead
        /// of the positive lists while the no-goods flag is on.
        /// </summary>
        List<DrugNameWithCount> _dNameWithCnt;
        /// <summary>
        /// Subsets of the stock entries with a positive federal or regional count; which one is
        /// shown depends on FinanceSource being 2 or not.
        /// </summary>
        List<DrugNameWithCount> _dNameWithPositiveFedCnt;
        List<DrugNameWithCount> _dNameWithPositiveRegCnt;
        Patient _currentPatient;
        /// <summary>
        /// Name of the institution that wrote the prescription; it is filled on the worker thread
        /// and shown in the HCU label at the end of InitializePrescription.
        /// </summary>
        string _hcuName = "";

        public PrescriptionPresenterInPharmacy(OrganizationView organizationView)
        {
            _curentOrganizationView = organizationView;
        }

        #endregion

        #region Overrides

        protected override string GetCaption()
        {
            // Falls back to a fixed caption until a patient is known; TypedView_PatientChanged
            // sets Caption directly once a patient is picked.
            if (_currentPatient != null)
                return "Рецепт: " + _currentPatient.PersonFio;
            else
                return "Рецепт: не выбран пациент";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // Handlers are attached before the load starts, so a view event raised while the
            // worker runs will reach handlers whose fields are still null.
            TypedView.PatientChanged += new EventHandler(TypedView_PatientChanged);
            TypedView.ReleasedDrugChanged += new EventHandler(TypedView_ReleasedDrugChanged);
            TypedView.PrescriptionRelease += new EventHandler(TypedView_PrescriptionRelease);
            TypedView.DrugChanged += new EventHandler(TypedView_DrugChanged);
            TypedView.NoGoodsChanged += new EventHandler(TypedView_NoGoodsChanged);
            TypedView.ShowProgress = true;
            // The entity is loaded on a background worker; the progress indicator set above is
            // cleared in LoadEntityBck_RunWorkerCompleted.
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Runs on the worker thread and fills e.Result with ten lists in a fixed order. Index 0 is
        /// the prescription, 1 the prescribed-drug entries, 2 to 4 the stock entries (all, positive
        /// federal, positive regional), and 5 and 6 the doctors and pharmacy staff. Index 7 holds
        /// the packing names, 8 the drug views and 9 the lines to release. The completion handler
        /// casts by these indexes, so any reordering breaks it.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> objects = new List<object>();

            Prescription pr = null;

            // A PrescriptionView already carries the institution name; a Prescription needs a
            // directory lookup of the writing institution to get it.
            if (e.Argument is PrescriptionView)
            {
                PrescriptionView oldPr = e.Argument as PrescriptionView;
                pr = (Prescription)oldPr.GetExtendEntity();
                _hcuName = oldPr.HcuName;
            }
            else if (e.Argument is Prescription)
            {
                pr = (Prescription)Entity;
                OrganizationView org =
                    Directory<OrganizationView>.Get
                        (Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutInstitutionId))[0];
                _hcuName = org.FullName;
            }
            else
                throw new ArgumentException("Передан объект неизвестного типа");

            // Only released prescriptions keep their no-goods flag, so an unreleased one always
            // opens with normal stock lines.
            if (pr.State != GALBERIX.DrugBenefit.Entities.PrescriptionState.Released)
                pr.NoGoods = false;

            objects.Add(pr);

            ICondition condition = null;

            // When a concrete drug was prescribed, the drug list is narrowed to that one drug;
            // otherwise every drug that is not deleted is loaded.
            if (pr.WriteOutDrugId != null)
            {
                condition = new LogicalOperation(LogicalOperationType.And);
                ((LogicalOperation)condition).Conditions.Add
                    (new Condition("_deleted", Comparison.Equal, false));
                ((LogicalOperation)condition).Conditions.Add
                    (new Condition("_id", Comparison.Equal, pr.WriteOutDrugId.Value));
            }
            else
                condition = new Condition("_deleted", Comparison.Equal, false);

            // собираем предназначенные для выпуска
            List<DrugView> dvs = Directory<DrugView>.Get(Proxy.Instance, condition);

            // формируем список для верхней комбо
            List<DrugNameWithCount> releasedDNames = new List<DrugNameWithCount>();
            // With no concrete drug, the entry comes from the drug name and its Id is shifted down
            // by 100000. For example, a name id 42 becomes -99958. TypedView_DrugChanged then
            // treats this non-positive Id as a name-only entry with a decimal count mask.
            // ExtWriteOutDrugId gets the same shifted value so the view can match the entry.
            if (pr.WriteOutDrugId == null)
            
            {
                List<DrugName> drName = Directory<DrugName>.Get
                    (Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutDrugNameId));
                if (drName.Count == 1)
                {
                    DrugNameWithCount dwc = new DrugNameWithCount();
                    dwc.Id = drName[0].Id - 100000;
                    dwc.IsMnn = drName[0].IsMnn;
                    dwc.LatinName = drName[0].LatinName;
                    dwc.MnnId = drName[0].MnnId;
                    dwc.Name = drName[0].Name;
                    releasedDNames.Add(dwc);
                    pr.ExtWriteOutDrugId = pr.WriteOutDrugNameId - 100000;
                }
            }
            else 
            {
                // Copies the prescribed drug into a name entry; the loop stops at the first match,
                // so the list holds at most one entry.
                foreach (DrugView dv in dvs)
                {
                    if (dv.Id == pr.WriteOutDrugId)
                    {
                        DrugNameWithCount dwc = new DrugNameWithCount();
                        dwc.Id = dv.Id;
                        dwc.GroupId = dv.GroupId;  
                        dwc.IsMnn = false;
                        dwc.LatinName = dv.LatinName;
                        dwc.MnnId = null;
                        dwc.Name = dv.Name;
                        releasedDNames.Add(dwc);
                        break;
                    }
                }
            }
            // The prescribed-drug list is added even when empty, because the index order must stay
            // fixed.
            objects.Add(releasedDNames);


            // остатки по аптеке
            List<PharmacyDrugsView> pdView = new List<PharmacyDrugsView>();

            // остатки по аптеке, ненулевые
            List<DrugNameWithCount> dNameWithPosCnt = new List<DrugNameWithCount>();
            List<DrugNameWithCount> dNameWithPositiveFedCnt = new List<DrugNameWithCount>();
            List<DrugNameWithCount> dNameWithPositiveRegCnt = new List<DrugNameWithCount>();

            // Stock is looked up by the drug name id. When the name is not an MNN itself and has
            // an MnnId, the lookup goes by that MnnId instead. More or fewer than one name record
            // for the id is treated as a program logic error.
            if (pr.WriteOutDrugId == null || pr.WriteOutDrugId < 0)
            {
                List<DrugName> drName = Directory<DrugName>.Get
                    (Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutDrugNameId));
                if (drName.Count == 1)
                {
                    if (drName[0].IsMnn || !drName[0].MnnId.HasValue)
                        pdView = PharmacyDrugsView.Get
                            (Proxy.Instance, _curentOrganizationView.Id, pr.WriteOutDrugNameId.Value, true);
                    else
                        pdView = PharmacyDrugsView.Get
                            (Proxy.Instance, _curentOrganizationView.Id, drName[0].MnnId.Value, true);
                }
                else
                    throw new ProgramLogicException("По запросу наименований ЛС с идентификатором" +
                        pr.WriteOutDrugNameId + "найдено " + drName.Count + " экземпляров");
            }
            else
            {
                // If no drug view matches WriteOutDrugId, pdView stays empty and no stock entries
                // are built.
                foreach (DrugView dv in dvs)
                {
                    if (dv.Id == pr.WriteOutDrugId)
                    {
                        List<DrugName> drName = Directory<DrugName>.Get
                            (Proxy.Instance, new Condition("_id", Comparison.Equal, dv.DrugNameId));
                        if (drName.Count == 1)
                        {
                            if (drName[0].IsMnn || !drName[0].MnnId.HasValue)
                                pdView = PharmacyDrugsView.Get
                                    (Proxy.Instance, _curentOrganizationView.Id, drName[0].Id.Value, true);
                            else
                                pdView = PharmacyDrugsView.Get
                                (Proxy.Instance, _curentOrganizationView.Id, drName[0].MnnId.Value, true);
                        }
                        else
                            throw new ProgramLogicException("По запросу наименований ЛС с идентификатором" +
                                pr.WriteOutDrugNameId + "найдено " + drName.Count + " экземпляров");
                    }
                }
            }
            
            // Builds one entry per drug group in stock. The Find check skips any stock row whose
            // group already has an entry, so the first drug view in dvs order wins for each group.
            // Because dvs is narrowed to one drug when a drug was prescribed, only that drug's
            // group can then appear.
            foreach (DrugView dv in dvs)
            {
                foreach (PharmacyDrugsView pdv in pdView)
                {
                    if (dNameWithPosCnt.Find(delegate(DrugNameWithCount __p)
                        {
                            if (__p.GroupId == pdv.GroupId)
                                return true;
                            else
                                return false;
                        }) == null)
                    {
                        if (pdv.GroupId == dv.GroupId)
                        {
                            DrugNameWithCount dwc = new DrugNameWithCount();
                            dwc.Id = dv.Id;
                            dwc.GroupId = dv.GroupId;
                            dwc.IsMnn = false;
                            dwc.LatinName = dv.LatinName;
                            dwc.MnnId = null;
                            dwc.Name = dv.Name;
                            dwc.RegionalCount = pdv.RegionalCount;
                            dwc.FederalCount = pdv.FederalCount;

                            dNameWithPosCnt.Add(dwc);

                            // An entry with both counts positive lands in both positive lists; one
                            // with neither lands only in the full list.
                            if (dwc.RegionalCount > 0)
                                dNameWithPositiveRegCnt.Add(dwc);
                            if (dwc.FederalCount > 0)
                                dNameWithPositiveFedCnt.Add(dwc);
                        }
                    }
                }
            }

            objects.Add(dNameWithPosCnt);
            objects.Add(dNameWithPositiveFedCnt);
            objects.Add(dNameWithPositiveRegCnt);

            // формируем список врачей
            List<DoctorPermission> employees =
                Directory<DoctorPermission>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutDoctor));
            objects.Add(employees);

            // Pharmacy staff are employees of this pharmacy with the drugs-dictionary permission
            // who are not discharged.
            List<ICondition> conditions = new List<ICondition>();
            conditions.Clear();
            conditions.Add(new Condition("_organizationId", Comparison.Equal, _curentOrganizationView.Id));
            conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, ActionCode.ShowDrugsDictionary));
            conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            List<EmployeePermission> phemployees = Directory<EmployeePermission>.Get(Proxy.Instance, conditions);

            // A prescription released by someone now missing from that list, for instance a
            // discharged employee, gets that employee appended so the bound combo can still show
            // who released it.
            if (pr.ReleaseEmployee != Guid.Empty && pr.ReleaseEmployee != null)
            {
                bool alrIn = false;
                foreach (EmployeePermission ep in phemployees)
                {
                    Guid id = ep.Id;
                    if (pr.ReleaseEmployee == id)
                    {
                        alrIn = true;
                        break;
                    }
                }

                if (!alrIn)
                {
                    ICondition cond = new Condition("_id", Comparison.Equal, pr.ReleaseEmployee);
                    List<EmployeePermission> phEmp = Directory<EmployeePermission>.Get(Proxy.Instance, cond);
                    if (phEmp.Count > 0)
                    {
                        // The result is copied into a new list before the extra employee is added,
                        // and the copy replaces the reference that goes into the result.
                        phemployees = new List<EmployeePermission>(phemployees);
                        phemployees.Add(phEmp[0]);
                    }
                }
            }            

            objects.Add(phemployees);

            List<PackingName> packNames = Directory<PackingName>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            objects.Add(packNames);

            objects.Add(dvs);

            // подгрузка списка выписанных препаратов для отпуска

            List<DocumentDrugs> documentDrugsList = Directory<DocumentDrugs>.Get(Proxy.Instance,
                new Condition("_documentId", Comparison.Equal, pr.DocumentId));

            List<DrugsToRelease> drugsToRelease = new List<DrugsToRelease>();
            // For an already released prescription with goods, the saved document lines are
            // matched against the stock lines of the group of the first saved drug, so all saved
            // lines are assumed to be in that group.
            if (documentDrugsList.Count > 0 && pr.State == PrescriptionState.Released && !pr.NoGoods)
            {
                int drugId = documentDrugsList[0].DrugId.Value;
                int? groupId = Directory<Drug>.Get
                    (Proxy.Instance, new Condition("_id", Comparison.Equal, drugId))[0].GroupId;
                drugsToRelease = 
                    Prescription.GetDrugsToRelease(Proxy.Instance, pr.Id.Value,
                        groupId.Value, pr.FinanceSource, _curentOrganizationView.Id,
                        pr.WriteOutInstitutionId);
                foreach (DocumentDrugs wdt in documentDrugsList)
                {
                    foreach (DrugsToRelease dtr in drugsToRelease)
                    {
                        // A stock line matches a saved line only when drug, price, series, invoice
                        // date, dosage and expiration date are all equal. The first match takes
                        // the saved count and the loop breaks.
                        if (wdt.DrugId.Value == dtr.DrugId &&
                            wdt.Price == dtr.Price && wdt.Series == dtr.Series &&
                            wdt.InvoiceCreatedDate == dtr.InvoiceDate &&
                            wdt.DrugDosage == dtr.Dosage &&
                            wdt.ExpirationDate == dtr.ExpirationDate)
                        {
                            // The whole part of the decimal count is kept in ReleaseCount and the
                            // fraction is turned into parts. For example, 2.5 packs of a drug with
                            // PartCount 10 gives ReleaseCount 2 and ReleasePartCount 5.
                            dtr.ReleaseCount = (int)wdt.DecimalCount;
                            List<DrugView> di = Directory<DrugView>.Get
                                (Proxy.Instance, new Condition("_id", Comparison.Equal, wdt.DrugId));
                            if (di[0].PartCount > 0)
                                dtr.ReleasePartCount = (int)((wdt.DecimalCount - (int)wdt.DecimalCount) * di[0].PartCount.Value);
                            dtr.ReleaseDecimalCount = wdt.DecimalCount;
                            break;
                        }
                    }
                }
            }
            else if(pr.State == PrescriptionState.Released && pr.NoGoods)
            {
                // A prescription released with no goods has no stock lines, so one synthetic line
                // is built from the released drug, the saved count and price, and a placeholder
                // series.
                foreach (DrugView dr in dvs)
                {
                    if (dr.Id == pr.ReleaseDrugId.Value)
                    {
                        drugsToRelease.Add(new DrugsToRelease());
                        drugsToRelease[0].ReleaseDecimalCount = pr.ReleaseСount;
                        drugsToRelease[0].ReleaseCount = (int)drugsToRelease[0].ReleaseDecimalCount;
                        if (dr.PartCount != null && dr.PartCount > 1)
                        {
                            // Parts are only computed for drugs split into more than one part; for
                            // example, a saved count of 1.5 with PartCount 4 gives ReleaseCount 1
                            // and ReleasePartCount 2.
                            drugsToRelease[0].ReleasePartCount = (int)((drugsToRelease[0].ReleaseDecimalCount - (decimal)drugsToRelease[0].ReleaseCount) * dr.PartCount.Value);
                        }

                        drugsToRelease[0].Code = dr.Code;
                        drugsToRelease[0].Dosage = dr.Dosage;
                        drugsToRelease[0].DrugId = pr.ReleaseDrugId.Value;
                        drugsToRelease[0].Name = dr.Name;
                        drugsToRelease[0].Price = pr.ReleasePrice;
                        drugsToRelease[0].Series = "--";
                        break;
                    }
                }
            }

            objects.Add(drugsToRelease);

            e.Result = objects;
        }

        /// <summary>
        /// Seven-nosology takes precedence over the finance source; FinanceSource 2 means federal
        /// and any other value means regional.
        /// </summary>
        private PrescriptionType GetPrescriptionType(Prescription pr)
        {
            if (pr.IsSevenNosology)
                return PrescriptionType.SevenNosology;
            if (pr.FinanceSource == 2)
                return PrescriptionType.Federal;
            return PrescriptionType.Regional;
        }

        /// <summary>
        /// Runs on the UI thread after the worker. Load errors are reported and nothing is bound;
        /// otherwise the ten lists are unpacked by index and shown.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                // Null-reference and invalid-operation failures are logged to the server with the
                // whole inner-exception chain and then replaced by a generic business message.
                // Other errors are passed on unchanged.
                if (e.Error is System.NullReferenceException || e.Error is System.InvalidOperationException)
                {
                    try
                    {
                        string message = null;
                        // Each inner exception adds a separator, its message, type and stack
                        // trace, plus the detail of a string fault when the exception is a WCF
                        // FaultException<string>.
                        for (Exception exc = e.Error; exc != null; exc = exc.InnerException)
                        {
                            if (message == null)
                                message = string.Empty;
                            else
                                message += "\n---------------------\n";
                            message += string.Format("{0}\nException type: {1}\nStack trace: {2}", exc.Message, exc.GetType().ToString(), exc.StackTrace);
                            if (exc is System.ServiceModel.FaultException<string>)
                                message += "\nFaultException.Detail: " + ((System.ServiceModel.FaultException<string>)exc).Detail;
                        }

                        Proxy.Instance.AddClientActivityInfo("Ошибка, приводящая к падению (PrescriptionPresenterInPharmacy)",
                            message, Assembly.GetEntryAssembly().GetName().Version.ToString(), User.Instance.UserId);
                    }
                    catch { }
                    OnException(new BusinessLogicException(
                        "Произошла ошибка при получении данных. Попробуйте открыть рецепт снова"));
                    return;
                }
                else
                    OnException(e.Error);
                return;
            }
            // The casts below must follow the order in which LoadEntityBck_DoWork added the lists.
            List<object> objData = (List<object>)e.Result;
            Prescription pr = (Prescription)objData[0];
            List<DrugNameWithCount> releasedDrName = (List<DrugNameWithCount>)objData[1];
            List<DrugNameWithCount> phDrViews = (List<DrugNameWithCount>)objData[2];
            _dNameWithCnt = phDrViews;
            _dNameWithPositiveFedCnt = (List<DrugNameWithCount>)objData[3];
            _dNameWithPositiveRegCnt = (List<DrugNameWithCount>)objData[4];
            List<DoctorPermission> dw = (List<DoctorPermission>)objData[5];
            List<EmployeePermission> ephdr = (List<EmployeePermission>)objData[6];
            List<PackingName> pckn = (List<PackingName>)objData[7];
            _allDrugViews = (List<DrugView>)objData[8];
            List<DrugsToRelease> drugsToRelease = (List<DrugsToRelease>)objData[9];

            TypedView.DrugMeasureBindingSource.DataSource = pckn;
            
            // отображаем рецепт
            InitializePrescription(pr, releasedDrName, phDrViews, dw, ephdr, drugsToRelease);
        }


        /// <summary>
        /// Binds a loaded prescription to the view. It sets default release values, chooses the
        /// stock list by finance source, and preselects the released drug. It also filters doctors
        /// by permission and puts the view in read-only or deferred mode by state.
        /// </summary>
        private void InitializePrescription(Prescription pr, List<DrugNameWithCount> dw, List<DrugNameWithCount> phDrViews,
            List<DoctorPermission> employees, List<EmployeePermission> phemployees, List<DrugsToRelease> releasedDtr)
        {
            TypedView.InitPanelLayout(); 
            
            // Entity is switched to the editable copy so that the later handlers and the view
            // binding share one object.
            _editableObject = new EditableObject<Prescription>(pr);
            Entity = _editableObject.Current;

            // Only users with the drugs-dictionary permission get release enabled; for them an
            // empty release date defaults to today.
            if (User.Instance.Actions.Contains(ActionCode.ShowDrugsDictionary))
            {
                TypedView.CanRelease();
                if (!_editableObject.Current.ReleaseDate.HasValue)
                    _editableObject.Current.ReleaseDate = DateTime.Today;
            }

            TypedView.DrugViewBindingSource.DataSource = dw;
            TypedView.PrescriptionType = GetPrescriptionType(_editableObject.Current);

            if (_editableObject.Current.FinanceSource == 2)
                TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveFedCnt;
            else
                TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveRegCnt;

            // The released drug is preselected from ReleaseDrugId when the prescription has one,
            // otherwise from the prescribed drug.
            int? id = null;
            if (_editableObject.Current.ReleaseDrugId == null)
                id = _editableObject.Current.WriteOutDrugId;
            else
                id = _editableObject.Current.ReleaseDrugId;

            List<Drug> drs = Directory<Drug>.Get
                (Proxy.Instance, new Condition("_id", Comparison.Equal, id), 1);

            // The preselection is made only when that drug's group is present in the stock list
            // just bound; otherwise the released drug stays unselected.
            if (drs.Count > 0 && ((List<DrugNameWithCount>)TypedView.PharmacyDrugViewsBindingSource.DataSource).Exists
                (delegate(DrugNameWithCount dn)
                {
                    if (dn.GroupId == drs[0].GroupId)
                        return true;
                    else
                        return false;
                }))
                    TypedView.ReleasedDrugId = drs[0].GroupId;

            // If nothing was preselected and the stock list has exactly one group, that group is
            // chosen.
            if (TypedView.ReleasedDrugId == null && TypedView.PharmacyDrugViewsBindingSource.Count == 1)
                TypedView.ReleasedDrugId = ((List<DrugNameWithCount>)TypedView.PharmacyDrugViewsBindingSource.DataSource)[0].GroupId;

            // Врачи

            TypedView.EmployeePermissionBindingSource.DataSource = employees.FindAll(delegate(DoctorPermission emp)
            {
                // A doctor is kept when the permission matches the finance source: a regional
                // prescription permission for source 1, a federal one for source 2. Any other
                // source yields an empty doctor list.
                return (emp.EmployeePermissionCodeId == EmployeePermissionCodes.WriteOutPrescription &&
                    _editableObject.Current.FinanceSource == 1) ||
                    (emp.EmployeePermissionCodeId == EmployeePermissionCodes.WriteOutFederalPrescription &&
                    _editableObject.Current.FinanceSource == 2);
            });
            TypedView.PhemployeePermissionBindingSource.DataSource = phemployees;

            // An empty release application method is prefilled from the prescribed application
            // method.
            if (string.IsNullOrEmpty(_editableObject.Current.ReleaseApplicationMethod))
            {
                _editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;
            }

            // The dosage text gets " №" and the packing number appended only when a packing is
            // set.
            TypedView.DrugDosagePackingInPharmacy = _editableObject.Current.Dosage +
                (_editableObject.Current.Packing == null ? "" : " №" + _editableObject.Current.Packing.Value.ToString());

            // Declined prescriptions are shown read-only; verified ones open with the defer option
            // switched on.
            if (_editableObject.Current.State == PrescriptionState.Declined)
            {
                TypedView.ReadOnly();
            }
            else
            if (_editableObject.Current.State == PrescriptionState.Verified)
            {
                TypedView.Defer = true;
            }

            TypedView.WriteOutDrugViewId = _editableObject.Current.WriteOutDrugId;

            // For a prescription with saved release lines, the extended prescribed-drug id points
            // at the first of those lines' drug.
            if (releasedDtr.Count > 0)
                _editableObject.Current.ExtWriteOutDrugId = releasedDtr[0].DrugId;

            TypedView.BindingData.DataSource = _editableObject.Current;

            // The part count label is set from the drug loaded above only when release lines exist
            // and exactly one drug was found.
            if (releasedDtr.Count > 0)
            {
                if(drs.Count == 1)
                    TypedView.ReleasedPartCount = drs[0].PartCount == null ? "" : drs[0].PartCount.Value.ToString();
            }

            // The stock lines loaded by the preselected drug stay unless lines were released.
            if (releasedDtr.Count > 0 || TypedView.ReleaseDrugsGridSource == null)
                TypedView.ReleaseDrugsGridSource = releasedDtr;
            // The HCU label uses the institution name captured on the worker thread.
            TypedView.HCUName = "Выписан в " + _hcuName;
            // The prescription is marked saved after the defaults above were written into it.
            _editableObject.Current.Saved = true;
        }

        /// <summary>
        /// Loads the name, dosage, part count and packing of the newly selected released drug, then
        /// refills the stock lines. With no goods it shows one empty line for the group; otherwise
        /// it fetches the group's stock lines from the server.
        /// </summary>
        private void TypedView_ReleasedDrugChanged(object sender, EventArgs e)
        {
            if ((DrugNameWithCount)sender != _currentReleasedDrug)
            {
                // A null selection is ignored and leaves the previous drug and lines in place.
                if (sender == null)
                    return;
                _currentReleasedDrug = (DrugNameWithCount)sender;

                List<Drug> drugs = Directory<Drug>.Get
                    (Proxy.Instance, new Condition("_groupId", Comparison.Equal,
                    _currentReleasedDrug.GroupId), 1);

                // One drug of the group is enough for the display fields; the part count field is
                // enabled only for drugs split into at least two parts.
                if (drugs.Count == 1)
                {
                    List<DrugName> drn = Directory<DrugName>.Get
                        (Proxy.Instance, new Condition("_id", Comparison.Equal,
                        drugs[0].NameId));

                    if (drn.Count == 1)
                        TypedView.ReleasedLatinDrugName = drn[0].LatinName;

                    TypedView.ReleasedDrugDose = drugs[0].Dosage;
                    TypedView.ReleasedPartCount = drugs[0].PartCount == null ? "" : drugs[0].PartCount.Value.ToString();
                    TypedView.ReleasedDrugMeasure = drugs[0].PackingNameId;

                    if (drugs[0].PartCount == null || drugs[0].PartCount < 2)
                        TypedView.EnableReleasePartCount = false;
                    else
                        TypedView.EnableReleasePartCount = true;
                }


                // With no goods, the placeholder line uses the first drug view of the selected
                // group with zero count and price and a placeholder series.
                if (_editableObject.Current.NoGoods)
                {
                    foreach (DrugView dv in _allDrugViews)
                    {
                        if (dv.GroupId == _currentReleasedDrug.GroupId)
                        {
                            // пустой список
                            List<DrugsToRelease> dtrs = new List<DrugsToRelease>();
                            dtrs.Add(new DrugsToRelease());
                            dtrs[0].Code = dv.Code;
                            dtrs[0].Count = 0;

                            dtrs[0].Dosage = dv.Dosage;
                            dtrs[0].DrugId = dv.Id;
                            dtrs[0].Name = _currentReleasedDrug.Name;
                            dtrs[0].Price = 0;
                            dtrs[0].Series = "--";
                            TypedView.ReleaseDrugsGridSource = dtrs;
                            break;
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Stock lines depend on the prescription, group, finance source, pharmacy
                        // and writing institution; a failure is reported and the grid keeps its
                        // old lines.
                        List<DrugsToRelease> dtrl = Prescription.GetDrugsToRelease(Proxy.Instance,
                            _editableObject.Current.Id.Value, _currentReleasedDrug.GroupId,
                            _editableObject.Current.FinanceSource, _curentOrganizationView.Id,
                            _editableObject.Current.WriteOutInstitutionId);
                        TypedView.ReleaseDrugsGridSource = dtrl;
                    }
                    catch (Exception exc) { OnException(exc); }
                }
            }
        }

        /// <summary>
        /// The sender carries the new flag as a boxed bool. Turning it on shows all stock entries
        /// and a single empty line for the current released drug; turning it off restores the
        /// positive list for the finance source and reloads the real stock lines.
        /// </summary>
        private void TypedView_NoGoodsChanged(object sender, EventArgs e)
        {
            if ((bool)sender == true)
            {
                TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithCnt;
                if (_currentReleasedDrug != null)
                {
                    foreach (DrugView dv in _allDrugViews)
                    {
                        // Here the drug view is matched by the entry's drug Id, not by group, so
                        // an entry whose Id has no drug view leaves the grid unchanged.
                        if (dv.Id == _currentReleasedDrug.Id)
                        {
                            // пустой список
                            List<DrugsToRelease> dtrs = new List<DrugsToRelease>();
                            dtrs.Add(new DrugsToRelease());
                            dtrs[0].Code = dv.Code;
                            dtrs[0].Count = 0;

                            dtrs[0].Dosage = dv.Dosage;
                            dtrs[0].DrugId = _currentReleasedDrug.Id.Value;
                            dtrs[0].Name = _currentReleasedDrug.Name;
                            dtrs[0].Price = 0;
                            dtrs[0].Series = "--";
                            TypedView.ReleaseDrugsGridSource = dtrs;
                            break;
                        }
                    }
                }
            }
            else
            {
                if(_editableObject.Current.FinanceSource == 2)
                    TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveFedCnt;
                else
                    TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveRegCnt;

                if (_currentReleasedDrug != null)
                {
                    try
                    {
                        List<DrugsToRelease> dtrl = Prescription.GetDrugsToRelease(Proxy.Instance,
                            _editableObject.Current.Id.Value, _currentReleasedDrug.GroupId,
                            _editableObject.Current.FinanceSource, _curentOrganizationView.Id,
                            _editableObject.Current.WriteOutInstitutionId);
                        TypedView.ReleaseDrugsGridSource = dtrl;
                    }
                    catch (Exception exc) { OnException(exc); }
                }
            }
        }

        /// <summary>
        /// Reacts to a new prescribed-drug entry. A positive Id is a concrete drug, whose part
        /// count settings are loaded; a non-positive Id is a name entry from the 100000 shift and
        /// only allows a decimal count.
        /// </summary>
        private void TypedView_DrugChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is DrugNameWithCount)
            {
                _currentDrug = (DrugNameWithCount)sender;
                TypedView.LatinDrugName = _currentDrug.LatinName;

                if (_currentDrug.Id > 0)
                {
                    TypedView.DecimalCountMask = false;
                    List<Drug> drugs = null;
                    try
                    {
                        drugs = Directory<Drug>.Get
                            (Proxy.Instance, new Condition("_id", Comparison.Equal,
                                                  _currentDrug.Id.Value));
                    }
                    catch (Exception)
                    {
                        OnException(new BusinessLogicException("Не удалось загрузить информацию о выписанном ЛС"));
                        return;
                    }
                    if (drugs.Count == 1)
                    {
                        TypedView.WriteOutDrugMeasure = drugs[0].PackingNameId;
                        if (drugs[0].PartCount == null || drugs[0].PartCount < 2)
                        {
                            TypedView.EnablePartCount = false;
                            TypedView.PartCount = "";
                        }
                        else
                        {
                            TypedView.EnablePartCount = true;
                            TypedView.PartCount = drugs[0].PartCount.Value.ToString();
                            // A fractional prescribed count is split into whole packs and parts
                            // for drugs with two or more parts. For example, 1.25 with PartCount 4
                            // becomes WriteOutDrugCount 1 and WriteOutPartCount 1.
                            if ((int)_editableObject.Current.WriteOutDrugCount != _editableObject.Current.WriteOutDrugCount)
                            {
                                _editableObject.Current.WriteOutPartCount =
                                    (int)((_editableObject.Current.WriteOutDrugCount - Math.Truncate(_editableObject.Current.WriteOutDrugCount)) *
                                        drugs[0].PartCount.Value);
                                _editableObject.Current.WriteOutDrugCount =
                                    Math.Truncate(_editableObject.Current.WriteOutDrugCount);
                            }
                        }
                    }
                }
                else
                {
                    // Name-only entries have no packing or part count, so both are cleared and the
                    // count accepts decimals.
                    TypedView.EnablePartCount = false;
                    TypedView.DecimalCountMask = true;
                    TypedView.WriteOutDrugMeasure = null;
                    TypedView.PartCount = "";
                }
            }
        }

        /// <summary>
        /// A null patient clears the benefits and the current patient; a different patient updates
        /// the caption and loads that patient's benefits.
        /// </summary>
        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                _currentPatient = null;
                List<BenefitView> bws = new List<BenefitView>();
                TypedView.BenefitsBindingSource.DataSource = bws;
            }
            // When sender is null, _currentPatient was just cleared, so this branch is entered and
            // returns at the null check below without touching the cast result.
            if (_currentPatient == null || _currentPatient.Id != ((Patient)sender).Id)
            {
                _currentPatient = (Patient)sender;
                if (_currentPatient == null)
                    return;
                Caption = "Рецепт: " + _currentPatient.PersonFio;
                List<Condition> wrs = new List<Condition>();
                wrs.Add(new Condition("_patientId", Comparison.Equal, _currentPatient.Id));
                List<BenefitView> bws = Directory<BenefitView>.Get(Proxy.Instance, wrs);
                TypedView.BenefitsBindingSource.DataSource = bws;
            }
        }

        /// <summary>
        /// Copies the grid lines and pharmacy into the prescription, then releases it or defers it
        /// depending on the view's defer flag. After a confirmation message it ends the edit and
        /// closes the view. Any failure is reported and the view stays open.
        /// </summary>
        private void TypedView_PrescriptionRelease(object sender, EventArgs e)
        {
            try
            {
                _editableObject.Current.DrugsToRelease = (List<DrugsToRelease>)TypedView.ReleaseDrugsGridSource;
                _editableObject.Current.PharmacyId = _curentOrganizationView.Id;
                if (!TypedView.Defer)
                {
                    (_editableObject.Current).Release();
                    // Only a real release makes the view read-only; a deferral closes the view
                    // without that step.
                    TypedView.ReadOnly();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber +
                        " успешно отпущен.", "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    (_editableObject.Current).Defer();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber +
                        " успешно отсрочен.", "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                _editableObject.Current.Saved = true;
                _editableObject.EndEdit();
                TypedView.ClosePrescription();
            }
            catch (Exception exc) { OnException(exc); }
        }


        #endregion
    }
}
