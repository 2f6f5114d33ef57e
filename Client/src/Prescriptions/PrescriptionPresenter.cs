/*
 * Drives the prescription editing window: it loads a prescription with its reference data in the
 * background, reacts to patient, benefit and drug choices made in the view, and saves, writes out,
 * prints or releases the prescription. OnViewSet subscribes the view's events and starts the load.
 * LoadEntityBck_DoWork gathers doctors, a drug tree, dosage/packing variants and packing names
 * into a PrescriptionLoadResult, and LoadEntityBck_RunWorkerCompleted binds them through
 * InitializePrescription. Later handlers edit the prescription through the shared _editableObject,
 * and two more background workers load the patient's earlier prescriptions and quick-print the
 * saved one. The last chosen doctor is kept in the executable's appSettings between sessions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;
using System.Windows.Forms;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Configuration;
using System.Threading;

namespace Client
{
    class PrescriptionPresenter : Presenter<IPrescriptionReleaseView>
    {
        /// <summary>
        /// Shift between raw drug-name Ids and the Ids shown in the drug tree. GetDrugTree
        /// subtracts it from name entries, and TypedView_DrugChanged treats a negative Id as a name
        /// entry and adds it back. For example, name Id 5 becomes -999995 in the tree and 5 again
        /// on selection.
        /// </summary>
        const int DRUG_NAME_ID_OFFSET = 1000000;

        private OrganizationView _curentOrganizationView;
        /// <summary>
        /// Wrapper around the prescription being edited. It is created in InitializePrescription,
        /// so every handler that reads _editableObject.Current relies on the load having finished.
        /// </summary>
        private EditableObject<Prescription> _editableObject;

        private List<DoctorPermission> _employees;
        /// <summary>
        /// Dosage/packing variants, filled on the load worker thread and filtered in
        /// TypedView_DrugChanged by raw DrugNameId. After de-duplication each entry's Id equals its
        /// index in this list.
        /// </summary>
        private List<DrugNameDosagePackingView> _drugNameDosage = new List<DrugNameDosagePackingView>();

        /// <summary>
        /// Last drug-tree entry chosen in the view.
        /// </summary>
        private DrugNameWithCount _currentDrug;

        private Patient _currentPatient;

        /// <summary>
        /// Worker for the patient's prescription history. A new one is created on each patient
        /// change, and a busy previous one is asked to cancel.
        /// </summary>
        private BackgroundWorker _patientPrescriptionLoad;

        /// <summary>
        /// Single worker for quick printing, created once and wired in the constructor. A print
        /// request is skipped while it is busy.
        /// </summary>
        private BackgroundWorker _printWorker = new BackgroundWorker();

        /// <summary>
        /// Prescription row loaded by _printWorker_DoWork and handed to every subreport by
        /// report_SubreportProcessing.
        /// </summary>
        private PrescriptionView _currentPrView;

        /// <summary>
        /// The organization view supplies the institution Id used for the doctor query and on save.
        /// View events are wired later, in OnViewSet, once the view exists.
        /// </summary>
        public PrescriptionPresenter(OrganizationView organizationView)
        {
            _curentOrganizationView = organizationView;

            _printWorker.DoWork += new DoWorkEventHandler(_printWorker_DoWork);
            _printWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_printWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Window caption: it names the patient when one is chosen and otherwise says no patient is
        /// selected. It is refreshed after each successful patient change.
        /// </summary>
        protected override string GetCaption()
        {
            if (_currentPatient != null)
            {
                return "Рецепт: " + _currentPatient.PersonFio;
            }
            else
            {
                return "Рецепт: не выбран пациент";
            }
        }

        /// <summary>
        /// Subscribes all view events, shows the progress indicator and starts the background load
        /// of Entity. LoadEntityBck_RunWorkerCompleted turns the indicator off again.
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

            TypedView.ShowProgress = true;

            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Opens the chosen patient's card in a window workspace. It does nothing when no patient
        /// is chosen.
        /// </summary>
        private void TypedView_PatientView(object sender, EventArgs e)
        {
            if (_currentPatient != null)
            {
                WorkItem workItem = new PatientWorkItem(_currentPatient, true);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
            }
        }

        /// <summary>
        /// Background load step. The argument is either a list-row PrescriptionView, which is
        /// expanded to its entity, or a Prescription; any other type throws and reaches
        /// LoadEntityBck_RunWorkerCompleted as e.Error. Everything gathered goes into a
        /// PrescriptionLoadResult, with one side effect: _drugNameDosage is filled here.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            PrescriptionLoadResult result = new PrescriptionLoadResult();

            Prescription prescription = null;

            if (e.Argument is PrescriptionView)
            {
                PrescriptionView prescriptionView = (PrescriptionView)e.Argument;
                prescription = (Prescription)prescriptionView.GetExtendEntity();
            }
            else if (e.Argument is Prescription)
            {
                prescription = (Prescription)Entity;
            }
            else
            {
                throw new Exception("Передан объект неизвестного типа");
            }

            result.Prescription = prescription;


            // Only a prescription without an Id gets the doctor remembered by SaveLastDoctor.
            // Saved prescriptions keep their own doctor.
            if (!prescription.Id.HasValue)
            {
                Guid? lastDoctor = GetLastDoctor();

                //если у рецепта отсутствует id
                if(lastDoctor.HasValue)
                {
                    prescription.WriteOutDoctor = lastDoctor.Value;
                }
            }

            result.Employees = LoadEmployees(prescription);   
            
            // All non-deleted drug names. They feed both the drug tree and the Id lookup used for
            // the dosage variants below.
            List<DrugName> dns = Directory<DrugName>.Get(Proxy.Instance,
                                                            new Condition("_deleted",Comparison.Equal, false));
            
            // Drug filter: not deleted, and of type 3 or of a type equal to the prescription's
            // finance source.
            LogicalOperation lo1 = new LogicalOperation(LogicalOperationType.And);
            lo1.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));

            LogicalOperation lo2 = new LogicalOperation(LogicalOperationType.Or);
            lo2.Conditions.Add(new Condition("_type", Comparison.Equal, 3));
            lo2.Conditions.Add(new Condition("_type", Comparison.Equal, prescription.FinanceSource));

            lo1.Conditions.Add(lo2);
            LogicalOperation loGetDrug = null;

            // If the prescription already points to a concrete drug, that Id is ORed in. The drug
            // then loads even when the filter above would exclude it.
            if(prescription.WriteOutDrugId != null)
            {
                loGetDrug = new LogicalOperation(LogicalOperationType.Or);
                loGetDrug.Conditions.Add(lo1);
                loGetDrug.Conditions.Add(new Condition("_id", Comparison.Equal,
                                                    prescription.WriteOutDrugId.Value));
                                              
            }
            else
            {
                loGetDrug = lo1;
            }


            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance,
                                                           loGetDrug);
            
            // Builds the tree shown in the drug picker from names plus one drug per group; see
            // GetDrugTree.
            result.dnwc = GetDrugTree(dns, drugs);


            List<PackingName> packingNames = Directory<PackingName>.Get(Proxy.Instance,
                                        new Condition("_deleted", Comparison.Equal, false));

            result.PackingNames = packingNames;



            // Raw name Id to name lookup. Dictionary.Add throws if two names share an Id.
            Dictionary<int?, DrugName> drNameDict = new Dictionary<int?,DrugName>();

            foreach (DrugName dn in dns)
            {
                drNameDict.Add(dn.Id, dn);
            }

            // Each drug whose name is known yields two variants, one under its own DrugNameId and
            // one under that name's MnnId. For example, a drug of name 7 whose name has MnnId 3,
            // dosage "10 mg" and packing 20 adds (7, "10 mg", 20) and (3, "10 mg", 20). Drugs with
            // an unknown name are skipped.
            int i = 0;
            
            foreach (DrugView dv in drugs)
            {
                if (drNameDict.ContainsKey(dv.DrugNameId))
                {
                    _drugNameDosage.Add(new DrugNameDosagePackingView
                                            {
                                                Id = i, 
                                                Dosage = dv.DosageOnly, 
                                                DrugNameId = dv.DrugNameId,
                                                Packing = (int)dv.Packing
                                            });
                    i++;

                    _drugNameDosage.Add(new DrugNameDosagePackingView
                                            {
                                                Id = i, 
                                                Dosage = dv.DosageOnly, 
                                                DrugNameId = (int)drNameDict[dv.DrugNameId].MnnId, 
                                                Packing = (int)dv.Packing
                                            });
                    i++;
                }
            }

            // Pairwise removal of later duplicates that share DrugNameId, Packing and Dosage,
            // where null and empty dosages count as equal. The k-- re-examines the element that
            // slides into the removed slot.
            for (int j = 0; j < _drugNameDosage.Count; j++)
            {
                for (int k = j+1; k < _drugNameDosage.Count;k++ )
                {
                    if (_drugNameDosage[j].DrugNameId == _drugNameDosage[k].DrugNameId)
                    {
                        if (_drugNameDosage[j].Dosage == _drugNameDosage[k].Dosage || 
                            (string.IsNullOrEmpty(_drugNameDosage[j].Dosage)
                             && string.IsNullOrEmpty(_drugNameDosage[k].Dosage)))
                        {
                            if (_drugNameDosage[j].Packing == _drugNameDosage[k].Packing)
                            {
                                _drugNameDosage.RemoveAt(k);
                                k--;
                            }
                        }
                    }
                }

            }

            // Renumbers after removal so that Id equals list position, which the view's
            // DrugNameDosagePacking selection uses.
            for (int j = 0; j < _drugNameDosage.Count; j++)
            {
                _drugNameDosage[j].Id = j;
            }

            // Without a concrete drug, the referenced name Id is moved into the same shifted form
            // that GetDrugTree gives name entries.
            if(prescription.WriteOutDrugId == null)
            {
                prescription.ExtWriteOutDrugId = prescription.WriteOutDrugNameId - DRUG_NAME_ID_OFFSET;
            }


            e.Result = result;
        }

        /// <summary>
        /// Doctors of the current organization who are not discharged and hold the write-out
        /// permission. Finance source 2 uses the federal permission code and all other sources use
        /// the general one.
        /// </summary>
        private List<DoctorPermission> LoadEmployees(Prescription pr)
        {
            List<DoctorPermission> employees;
            
            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            lo.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _curentOrganizationView.Id));
            lo.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            if (pr.FinanceSource == 2)
            {
                lo.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutFederalPrescription));
            }
            else
            {
                lo.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));
            }

            employees = Directory<DoctorPermission>.Get(Proxy.Instance, lo);

            // A prescription already tied to a doctor outside that list gets the doctor fetched by
            // Id and appended, so it still appears among the choices. If the lookup returns
            // nothing, the list is left as it was.
            if (pr.WriteOutDoctor != Guid.Empty)
            {
                bool contains = employees.Exists(delegate(DoctorPermission employee)
                    {
                        return employee.Id == pr.WriteOutDoctor;
                    });

                if (!contains)
                {
                    ICondition condition = new Condition("_id", Comparison.Equal, pr.WriteOutDoctor);

                    List<DoctorPermission> doctors = Directory<DoctorPermission>.Get(Proxy.Instance, condition);

                    if (doctors.Count > 0)
                    {
                        employees = new List<DoctorPermission>(employees);

                        employees.Add(doctors[0]);
                    }

                }
            }

            return employees;
        }


        /// <summary>
        /// Flat list for the drug picker. It holds every name with Id and MnnId shifted down by
        /// DRUG_NAME_ID_OFFSET, followed by one real drug per distinct GroupId, with its unshifted
        /// drug Id and IsMnn false. For each group, the first drug in drugList order is the one
        /// kept.
        /// </summary>
        private List<DrugNameWithCount> GetDrugTree(List<DrugName> drugNames, List<DrugView> drugList)
        {
            List<DrugNameWithCount> drugNameList = new List<DrugNameWithCount>();

            foreach (DrugName dn in drugNames)
            {
                drugNameList.Add(new DrugNameWithCount
                                    {
                                        Id = (dn.Id - DRUG_NAME_ID_OFFSET),
                                        IsMnn = dn.IsMnn,
                                        LatinName = dn.LatinName,
                                        MnnId = (dn.MnnId - DRUG_NAME_ID_OFFSET),
                                        Name = dn.Name,
                                    });
            }


            // Used only as a set of GroupIds already represented; the stored value is unused.
            SortedDictionary<int, int> groups = new SortedDictionary<int, int>();

            foreach (DrugView dv in drugList)
            {
                if (!groups.ContainsKey(dv.GroupId))
                {
                    groups.Add(dv.GroupId,0);

                    DrugNameWithCount mnnView = new DrugNameWithCount();
                    mnnView.Id = dv.Id;
                    mnnView.GroupId = dv.GroupId;
                    mnnView.IsMnn = false;
                    mnnView.LatinName = dv.LatinName;
                    // MnnId here is the drug's name Id shifted like the name entries, so it can
                    // point at a name entry in the same list.
                    mnnView.MnnId = dv.DrugNameId - DRUG_NAME_ID_OFFSET;
                    mnnView.Name = dv.Name;

                    drugNameList.Add(mnnView);

                }
            }

            return drugNameList;
        }

        /// <summary>
        /// Seven-nosology takes precedence over finance source. Finance source 2 means federal, and
        /// anything else is treated as regional.
        /// </summary>
        private PrescriptionType GetPrescriptionType(Prescription pr)
        {
            if (pr.IsSevenNosology)
            {
                return PrescriptionType.SevenNosology;
            }
            else if (pr.FinanceSource == 2)
            {
                return PrescriptionType.Federal;
            }
            else
            {
                return PrescriptionType.Regional;
            }
        }
        
        /// <summary>
        /// Runs when the background load ends. A NullReferenceException triggers a diagnostic
        /// report to the server, followed by a generic message; any other error goes to OnException
        /// as is. On success the doctors and packing names are bound before InitializePrescription.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                if (e.Error is NullReferenceException)
                {
                    // Отправляем стек для поиска ошибки
                    try
                    {
                        // Joins message, type and stack of the whole InnerException chain with
                        // separator lines, adding the Detail of any FaultException<string>.
                        string stack = null;
                        Exception fault = e.Error;
                        do
                        {
                            if (stack == null)
                            {
                                stack = string.Empty;
                            }
                            else
                            {
                                stack += "\n---------------------\n";
                            }
                            stack += String.Format("{0}\nException type: {1}\nStack trace: {2}",
                                fault.Message,
                                fault.GetType().ToString(),
                                fault.StackTrace);
                            if (fault is System.ServiceModel.FaultException<string>)
                            {
                                stack += "\nFaultException.Detail: " + (fault as System.ServiceModel.FaultException<string>).Detail;
                            }
                            fault = fault.InnerException;
                        } while (fault != null);
                        // Sends the collected text with the entry assembly version and user Id.
                        // Failures while reporting are swallowed, so the user message below is
                        // still shown.
                        Proxy.Instance.AddClientActivityInfo(
                                "Ошибка, приводящая к падению (PrescriptionPresenter)",
                                stack,
                                System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString(),
                                User.Instance.UserId);
                    }
                    catch
                    {
                    }

                    OnException(new BusinessLogicException("Произошла ошибка при получении данных. Попробуйте открыть рецепт снова"));
                }
                else
                {
                    OnException(e.Error);
                }
            }
            else
            {
                PrescriptionLoadResult result = (PrescriptionLoadResult)e.Result;

                // Kept in the field because InitializePrescription binds the doctor list from
                // _employees rather than from the result.
                _employees = result.Employees;

                TypedView.DrugMeasureBindingSource.DataSource = result.PackingNames;

                InitializePrescription(result.Prescription, result.dnwc);
            }
        }

        /// <summary>
        /// Binds a loaded prescription to the view. Layout and prescription type are set first,
        /// then the editable wrapper is created and becomes Entity.
        /// </summary>
        private void InitializePrescription(Prescription pr, List<DrugNameWithCount> phDrViews)
        {
            TypedView.InitPanelLayout();

            TypedView.PrescriptionType = GetPrescriptionType(pr);

            _editableObject = new EditableObject<Prescription>(pr);

            Entity = _editableObject.Current;

            // Only a new prescription gets the fixed default expiration-date Id, a series fetched
            // for its finance source, and the hand-made number option.
            if (_editableObject.Current.Id == null)
            {
                _editableObject.Current.ExpirationDateId = new Guid("cc4453e4-2d11-43e6-b1f4-7774eb99e7c0");
                _editableObject.Current.PrescriptionSeries = PrescriptionSeries.GetSeries(Proxy.Instance, _editableObject.Current.FinanceSource);

                TypedView.EnableHandMadeNumberCheckEdit = true;
            }

            TypedView.PharmacyDrugViewsBindingSource.DataSource = phDrViews;
            TypedView.EmployeePermissionBindingSource.DataSource = _employees;

            // The prescription is bound before ReadOnly is applied. Released or Transient
            // prescriptions can be viewed but not edited.
            TypedView.BindingData.DataSource = _editableObject.Current;

            if (_editableObject.Current.State == PrescriptionState.Released || _editableObject.Current.State == PrescriptionState.Transient)
            {
                TypedView.ReadOnly();
            }

            // Saved mirrors whether the prescription has an Id, and an existing number cannot be
            // switched to hand-made.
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

        /// <summary>
        /// The sender is the chosen BenefitView, whose full Benefit entity is stored on the
        /// prescription. A null sender leaves the current benefit unchanged.
        /// </summary>
        private void TypedView_BenefitChanged(object sender, EventArgs e)
        {
            if(sender != null)
            _editableObject.Current.Benefit = (Benefit)((BenefitView)sender).GetExtendEntity();
        }

        /// <summary>
        /// Applies a drug-tree choice. WriteOutDrugId always takes the entry's Id. A negative Id
        /// marks a name entry: the raw name Id is restored and the dosage/packing variants of that
        /// name are offered. A non-negative Id is a concrete drug whose own dosage, packing,
        /// measure and part count are loaded from the server.
        /// </summary>
        private void TypedView_DrugChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                _currentDrug = (DrugNameWithCount)sender;

                _editableObject.Current.WriteOutDrugId = _currentDrug.Id;

                //если Id меньше нуля, то значит препарат из мнн справочника берем присвоенное в драйвере mnn значение и добавляем к нему 1000000 (см. ПФ Рецепт)
                if (_currentDrug.Id < 0)
                {
                    _editableObject.Current.WriteOutDrugNameId = _currentDrug.Id + DRUG_NAME_ID_OFFSET;

                    List<DrugNameDosagePackingView> drugList = new List<DrugNameDosagePackingView>();

                    // Filters the variants by raw name Id, so only that name's dosage/packing
                    // pairs are offered.
                    foreach (DrugNameDosagePackingView dnd in _drugNameDosage)
                    {
                        if (dnd.DrugNameId == _currentDrug.Id + DRUG_NAME_ID_OFFSET)
                        {
                            drugList.Add(dnd);
                        }
                    }

                    TypedView.DrugNameDosagePackingBindingSource.DataSource = drugList;

                    bool bindingCompleted = false;

                    // Keeps the prescription's current dosage and packing if that pair exists for
                    // the new name, otherwise falls back to the first variant. With no variants,
                    // the dosage and packing are not changed.
                    foreach (DrugNameDosagePackingView dnd in drugList )
                    {
                        if (dnd.Packing == _editableObject.Current.Packing && dnd.Dosage == _editableObject.Current.Dosage)
                        {
                            TypedView.DrugNameDosagePacking = dnd.Id;

                            _editableObject.Current.Dosage = dnd.Dosage;
                            _editableObject.Current.Packing = dnd.Packing;
                            bindingCompleted = true;
                            break;
                        }
                    }

                    if (!bindingCompleted && drugList.Count > 0)
                    {
                        TypedView.DrugNameDosagePacking = drugList[0].Id;

                        _editableObject.Current.Dosage = drugList[0].Dosage;
                        _editableObject.Current.Packing = drugList[0].Packing;
                    }
                    // Name-level prescriptions allow a fractional count and have no measure or
                    // part count.
                    TypedView.DecimalCountMask = true; 
                    TypedView.LatinDrugName = _currentDrug.LatinName;
                    TypedView.EnablePartCount = false;
                    TypedView.PartCount = "";
                    TypedView.DrugMeasure = null;

                }
                else
                {
                    //Кол-во препарата учитываемое
                    _editableObject.Current.WriteOutDrugCount = Math.Truncate(_editableObject.Current.WriteOutDrugCount);
                    // A concrete drug takes whole counts only; the stored count is truncated, for
                    // example 2.5 becomes 2.
                    TypedView.DecimalCountMask = false;
                    //Очищаем, т.к. used_drug
                    _editableObject.Current.WriteOutDrugNameId = null;
                    TypedView.LatinDrugName = _currentDrug.LatinName;

                    List<Drug> drugs;
                    try
                    {
                        // If this lookup fails, both drug references are cleared and the bindings
                        // are refreshed, so the form does not keep a half-applied choice.
                        drugs = Directory<Drug>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, (_currentDrug.Id.Value)));
                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                        _editableObject.Current.WriteOutDrugId = null;
                        _editableObject.Current.WriteOutDrugNameId = null;
                        TypedView.BindingData.ResetBindings(false);
                        return;
                    }

                    // Only an exact single match is applied; zero or several results leave the
                    // variant list empty and the measure cleared.
                    if (drugs.Count == 1)
                    {
                        _editableObject.Current.Dosage = drugs[0].Dosage;
                        _editableObject.Current.Packing = (int)drugs[0].Packing;

                        List<DrugNameDosagePackingView> drugList = new List<DrugNameDosagePackingView>();


                        // Looks for the variant under the drug's MnnId, with MnnId shifted back to
                        // raw form, that has the same dosage and packing. The offered list then
                        // holds at most that one entry.
                        foreach (DrugNameDosagePackingView dnd in _drugNameDosage)
                        {
                            if (dnd.DrugNameId == _currentDrug.MnnId + DRUG_NAME_ID_OFFSET &&
                                dnd.Dosage == drugs[0].Dosage && dnd.Packing == drugs[0].Packing)
                            {
                                drugList.Add(dnd);

                                TypedView.DrugNameDosagePacking = dnd.Id;
                                break;
                            }
                        }

                        TypedView.DrugNameDosagePackingBindingSource.DataSource = drugList;
                        TypedView.DrugNameDosagePackingBindingSource.Position = 0;

                        TypedView.DrugMeasure = drugs[0].PackingNameId;
                        // Part count is editable only for drugs with two or more parts, and
                        // otherwise blanked.
                        if (drugs[0].PartCount >= 2)
                        {
                            TypedView.EnablePartCount = true;
                            TypedView.PartCount = drugs[0].PartCount.Value.ToString();
                        }
                        else
                        {
                            TypedView.EnablePartCount = false;
                            TypedView.PartCount = "";
                        }
                    }
                    else
                    {
                        List<DrugNameDosagePackingView> drugList = new List<DrugNameDosagePackingView>();
                        
                        TypedView.DrugNameDosagePackingBindingSource.DataSource = drugList;
                        TypedView.DrugMeasure = null;
                        TypedView.EnablePartCount = false;
                        TypedView.PartCount = "";
                    }
                }

            }
        }
        
        //====================================================================================
        #region Пациент
        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            // Switching to another patient, or clearing the patient, drops the chosen benefit.
            // Selecting the same patient again keeps it.
            if (_currentPatient != null && (sender == null || _currentPatient.Id != ((Patient)sender).Id))
            {
                _editableObject.Current.Benefit = null;
            }

            // A null sender clears the patient, empties the benefits and the history journal, and
            // then returns through the null check below.
            if (sender == null)
            {
                _currentPatient = null;

                List<BenefitView> benefits = new List<BenefitView>();
                TypedView.BenefitsBindingSource.DataSource = benefits;

                List<PrescriptionView> prescriptions = new List<PrescriptionView>();
                TypedView.PatientPrescriptionsJournal.SetData<PrescriptionView>(prescriptions);
            }

            if (_currentPatient == null || _currentPatient.Id != ((Patient)sender).Id)
            {
                _currentPatient = (Patient)sender;

                if (_currentPatient == null)
                {
                    return;
                }

                List<BenefitView> benefits;

                try
                {
                    // Benefits of the patient that are active and not yet cancelled, where the
                    // cancel date is today or later or missing.
                    LogicalOperation lo1 = new LogicalOperation(LogicalOperationType.And);
                    lo1.Conditions.Add(new Condition("_patientId", Comparison.Equal, _currentPatient.Id));
                    lo1.Conditions.Add(new Condition("_active", Comparison.Equal, true));

                    LogicalOperation lo2 = new LogicalOperation(LogicalOperationType.Or);
                    lo2.Conditions.Add(new Condition("_cancelDate", Comparison.GreaterOrEqual, DateTime.Now));
                    lo2.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));
                    
                    // Finance source 1 restricts the query to regional categories. Other sources
                    // restrict it to federal ones unless the prescription is seven-nosology, which
                    // loads every category.
                    if (_editableObject.Current.FinanceSource == 1)
                    {
                        lo1.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal,"региональная"));
                    }
                    else
                    {
                        if (!_editableObject.Current.IsSevenNosology)
                        {
                            //по докам должны выводится только федеральные льготы
                            lo1.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal, "федеральная"));
                        }
                    }

                    lo1.Conditions.Add(lo2);


                    benefits = Directory<BenefitView>.Get(Proxy.Instance, lo1);

                    // For seven-nosology, federal benefits are preferred when the patient has any;
                    // otherwise all loaded benefits remain.
                    if (_editableObject.Current.IsSevenNosology)
                    {
                        List<BenefitView> federalBenefits = benefits.FindAll(FederalBenefitsMatch);

                        if (federalBenefits.Count > 0)
                        {
                            benefits = federalBenefits;
                        }
                    }
                }
                catch (Exception ex)
                {
                    OnException(ex);
                    return;
                }                

                Caption = GetCaption();

                TypedView.BenefitsBindingSource.DataSource = benefits;


                //передавать льготу в рецепт только если у пациента 1 льгота
                if (_editableObject.Current.BenefitId == null && benefits.Count == 1)
                {
                    _editableObject.Current.Benefit = (Benefit)benefits[0].GetExtendEntity();
                }

                TypedView.PatientPrescriptionsJournal.ShowProgression = true;
                // Each new patient gets a fresh worker. A busy previous worker is asked to cancel,
                // and its completion handler then ignores the result.
                if (_patientPrescriptionLoad != null && _patientPrescriptionLoad.IsBusy)
                {
                    _patientPrescriptionLoad.CancelAsync();
                }
                _patientPrescriptionLoad = new BackgroundWorker();
                _patientPrescriptionLoad.WorkerSupportsCancellation = true;
                _patientPrescriptionLoad.DoWork += new DoWorkEventHandler(_patientPrescriptionLoad_DoWork);
                _patientPrescriptionLoad.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_patientPrescriptionLoad_RunWorkerCompleted);
                _patientPrescriptionLoad.RunWorkerAsync(_currentPatient.Id);
            }

            // Runs for every non-null selection, including a repeat of the same patient. The
            // warning wording follows TryToSaveEntity: finance source 1 only discourages writing
            // out, while other sources block it on save.
            if (_currentPatient.Recusant)
            {

                if (_editableObject.Current.FinanceSource == 1)
                {
                    OnException(new BusinessLogicException("Внимание! Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему нежелательна."));
                }
                else
                {
                    OnException(new BusinessLogicException("Внимание! Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему невозможна."));
                }
            }

        }

        /// <summary>
        /// Category test that ignores letter case, used with FindAll for seven-nosology benefits.
        /// </summary>
        private bool FederalBenefitsMatch(BenefitView benefit)
        {
            if (benefit.BenefitCategoryType.ToLower() == "федеральная")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs at the lowest thread priority after a two-second pause. Cancellation is checked
        /// before and after the server query. The query result is a list of
        /// PrescriptionByPatientView, which the completion handler casts back.
        /// </summary>
        private void _patientPrescriptionLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            Thread.Sleep(2000);
            System.ComponentModel.BackgroundWorker worker = (BackgroundWorker)sender;

            e.Result = new List<PrescriptionView>();

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            List<PrescriptionByPatientView> prescriptions = Directory<PrescriptionByPatientView>.Get(Proxy.Instance,
                    new Condition("_patientId", Comparison.Equal, e.Argument));

            e.Result = prescriptions;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the journal's progress mark, ignoring any failure in doing so. Cancelled runs
        /// show nothing; errors are reported and results are loaded into the journal.
        /// </summary>
        private void _patientPrescriptionLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                TypedView.PatientPrescriptionsJournal.ShowProgression = false;
            }
            catch
            {
            }


            if (!e.Cancelled)
            {
                if (e.Error != null)
                {
                    OnException(e.Error);
                }
                else
                {
                    TypedView.PatientPrescriptionsJournal.SetData<PrescriptionByPatientView>((List<PrescriptionByPatientView>)e.Result);
                }
            }
        }

        /// <summary>
        /// Opens benefit editing for the chosen patient and subscribes to its completion, so a
        /// newly added benefit can be applied to this prescription.
        /// </summary>
        private void TypedView_EditPatient(object sender, EventArgs e)
        {
            if (_currentPatient != null)
            {
                WorkItem workItem = new BenefitWorkItem(_currentPatient, Proxy.Instance);
                ((BenefitPresenter)workItem.Presenter).AddBenefitComplete += new BenefitHandler(PrescriptionPresenter_AddBenefitComplete);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
            }
        }

        /// <summary>
        /// Reloads every benefit of the current patient, this time without the active and date
        /// filters used on patient change, and selects the one whose Id matches the added benefit.
        /// It relies on that benefit being present in the reloaded list.
        /// </summary>
        private void PrescriptionPresenter_AddBenefitComplete(BenefitEventArgs args)
        {
            List<Condition> ccol = new List<Condition>();
            ccol.Add(new Condition("_patientId", Comparison.Equal, _currentPatient.Id));

            List<BenefitView> benefits = Directory<BenefitView>.Get(Proxy.Instance, ccol);


            TypedView.BenefitsBindingSource.DataSource = benefits;

            BenefitView benefit = benefits.Find(delegate(BenefitView benefitView){
                Guid tempId = benefitView.Id;
                if (args.Benefit.Id != null && tempId == (Guid)args.Benefit.Id)
                {
                    return true;
                }
                return false;
            });
            _editableObject.Current.Benefit = (Benefit)benefit.GetExtendEntity();
        }
        #endregion
        //====================================================================================

        // Печать рецепта
        private void TypedView_Print(object sender, EventArgs e)
        {
            // Full printing opens the report work item for the saved prescription's Id. Quick
            // printing runs in the background through _printWorker; a click while it is busy is
            // dropped.
            if (!TypedView.IsQuickPrint)
            {
                WorkItem printWorkItem = new PrescriptionReportWorkItem((Guid)_editableObject.Current.Id);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(printWorkItem);
            }
            else
            {
                if (!_printWorker.IsBusy)
                {
                    _printWorker.RunWorkerAsync(_editableObject.Current.Id);
                }
            }

        }
        // Сохранить
        private void View_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Saves an existing prescription or writes out a new one. Any exception, including the
        /// refusal for a patient who declined benefits, goes to OnException. After success it
        /// remembers the doctor, reports the number, prints, closes the form and offers to start
        /// another prescription for the same patient.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            { 
                if (_currentPatient != null && _currentPatient.Recusant)
                {

                // Finance source 1 asks for confirmation and stops on No; every other source
                // throws, which the catch below reports.
                if (_editableObject.Current.FinanceSource == 1)
                {
                    DialogResult dr = MessageBox.Show("Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему нежелательна. Продолжить выписку?",
                                               "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.No)
                    {
                        return;
                    }

                }
                else
                {
                    throw new BusinessLogicException("Внимание! Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему невозможна.");
                }
                }
                
                // Dosage and packing come from the variant selected in the view at save time,
                // overriding earlier values. With no selection they become "" and 0.
                _editableObject.Current.Dosage = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Dosage : "";
                _editableObject.Current.Packing = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Packing : 0;
                
                _editableObject.Current.WriteOutInstitutionId = _curentOrganizationView.Id;
                _editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;

                string afterSaveMessage;
                if (_editableObject.Current.Id != null)
                {
                    
                    // An existing prescription with no expiration date takes the first entry of
                    // the constant expiration-date directory.
                    if (_editableObject.Current.ExpirationDateId == Guid.Empty)
                    {
                        _editableObject.Current.ExpirationDateId = ConstDirectory.Inst.ExpirationDate[0].Id.Value;
                    }
                    
                    _editableObject.Current.Save();
                    
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                    afterSaveMessage = "сохранен";
                }
                else
                {
                    DialogResult dr = DialogResult.Yes;

                    // Only a new prescription is checked for a missing insurance policy, and the
                    // user may stop here.
                    if(_editableObject.Current.InsurancePolicyId == Guid.Empty)
                    {
                        dr = MessageBox.Show("У пациента отсутствует страховой полис. Выписать рецепт?", "Внимание!",
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }

                    if (dr == DialogResult.No)
                    {
                        return;
                    }

                    _editableObject.Current.WriteOut();
                    
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                    afterSaveMessage = "выписан";
                }

                // EndEdit runs only after a successful Save or WriteOut; an exception skips it and
                // the steps after it.
                _editableObject.EndEdit();

                SaveLastDoctor();

                MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно " + afterSaveMessage + ".",
                                    "Выписка рецепта",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                // Prints through the same path as the print button, so the quick-print setting
                // decides between the report window and background printing.
                TypedView_Print(this, null);
                TypedView.ClosePrescription();


                DialogResult result = MessageBox.Show("Хотите выписать еще рецепт данному пациенту?", "Копирование рецепта",
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The follow-up prescription copies only these fields. Drug, dosage, packing
                    // and count are not copied and are chosen anew.
                    Prescription prescription = new Prescription(Proxy.Instance);
                    prescription.Benefit = _editableObject.Current.Benefit;
                    prescription.DiseaseId = _editableObject.Current.DiseaseId;
                    prescription.ExpirationDateId = _editableObject.Current.ExpirationDateId;
                    prescription.FinanceSource = _editableObject.Current.FinanceSource;
                    prescription.InsurancePolicyId = _editableObject.Current.InsurancePolicyId;
                    prescription.PrescriptionSeries = _editableObject.Current.PrescriptionSeries;
                    prescription.WriteOutDate = _editableObject.Current.WriteOutDate;
                    prescription.WriteOutDoctor = _editableObject.Current.WriteOutDoctor;
                    prescription.WriteOutInstitutionId = _editableObject.Current.WriteOutInstitutionId;


                    PrescriptionWorkItem workItem = new PrescriptionWorkItem(_curentOrganizationView);
                    workItem.EditPrescription(prescription);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Releases the prescription, or defers it when the view's Defer flag is set, using the
        /// drugs from the release grid. Only release makes the view read-only. Both outcomes mark
        /// it saved, end the edit and close the form; on an exception they are skipped and the
        /// error is reported.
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

                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отпущен.",
                                    "Выписка рецепта",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                else
                {
                    _editableObject.Current.Defer();

                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отсрочен.",
                                    "Выписка рецепта",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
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

        /// <summary>
        /// Stores the current doctor's Guid under savePrescriptionLastDoctor in the executable's
        /// configuration file, adding the key first if needed, for GetLastDoctor to pick up.
        /// </summary>
        private void SaveLastDoctor()
        {
            Configuration curConf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettings = (AppSettingsSection)curConf.GetSection("appSettings");
            if (appSettings.Settings["savePrescriptionLastDoctor"] == null)
            {
                appSettings.Settings.Add("savePrescriptionLastDoctor", "");
                ConfigurationManager.RefreshSection("appSettings");
                curConf.Save(ConfigurationSaveMode.Modified);
            }

            appSettings.Settings["savePrescriptionLastDoctor"].Value = _editableObject.Current.WriteOutDoctor.ToString();

            ConfigurationManager.RefreshSection("appSettings");
            curConf.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Reads the doctor stored by SaveLastDoctor, adding an empty key if it is missing. Empty
        /// returns null. A non-empty value is parsed as a Guid, and the Guid constructor throws if
        /// the text is not in Guid format.
        /// </summary>
        private Guid? GetLastDoctor()
        {
            Configuration curConf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettings = (AppSettingsSection)curConf.GetSection("appSettings");
            if (appSettings.Settings["savePrescriptionLastDoctor"] == null)
            {
                appSettings.Settings.Add("savePrescriptionLastDoctor", "");
                ConfigurationManager.RefreshSection("appSettings");
                curConf.Save(ConfigurationSaveMode.Modified);
            }

            if (!String.IsNullOrEmpty(appSettings.Settings["savePrescriptionLastDoctor"].Value))
            {
                return new Guid(appSettings.Settings["savePrescriptionLastDoctor"].Value);
            }
            else
            {
                return null;
            }
        }
        //----------------ОСУЩЕСТВЛЯЕТ ПЕЧАТЬ РЕЦЕПТА БЕЗ ОТКРЫТИЯ ОКНА ПЕЧАТИ-----------------
        void _printWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
            }
        }

        /// <summary>
        /// Loads the prescription row by Id and requires exactly one match. It stores the row for
        /// the subreport handler and sends the RDLC report from the application folder to
        /// QuickPrintHelper. Print errors are passed to OnException directly from this handler and
        /// not through the completion event.
        /// </summary>
        void _printWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_id", Comparison.Equal, e.Argument));

            List<PrescriptionView> pres = Directory<PrescriptionView>.Get(Proxy.Instance, conditions);
            if (pres.Count != 1)
            {
                throw new ProgramLogicException("Не удалось загрузить рецепт для распечатки.\nОбратитесь к администратору");
            }

            LocalReport report = new LocalReport();
            _currentPrView = pres[0];

            report.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Reports\PrescriptionReport\Prescription.rdlc");
            report.SubreportProcessing += new SubreportProcessingEventHandler(report_SubreportProcessing);

            try
            {
                QuickPrintHelper.Print(report);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

        }

        /// <summary>
        /// Gives each subreport the single stored prescription row under the data source name that
        /// the report definition refers to.
        /// </summary>
        void report_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            BindingSource bs = new BindingSource();
            bs.DataSource = _currentPrView;

            e.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PrescriptionView", bs));
        }
        //--------------------------------------------------------------------------------------
    }
}
