// Stand-in for the program's server (not part of this code): operations of the administration area
// (roles and their actions, employees' roles, the imports and the not-imported prescriptions).
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Action = GALBERIX.DrugBenefit.Entities.Action;
using Foms = GALBERIX.DrugBenefit.Entities.Import.Foms;
using Certificates = GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate;
using Imported = GALBERIX.DrugBenefit.Entities.Import.Prescriptions;

namespace BenefitServer
{
    public partial class BenefitService
    {
        static readonly Dictionary<int, HashSet<int>> _roleActions = new Dictionary<int, HashSet<int>>();
        static readonly Dictionary<Guid, List<int>> _employeeRoles = new Dictionary<Guid, List<int>>();

        /// <summary>The actions a role can be given: one per ActionCode, under its name.</summary>
        public BenefitService()
        {
            foreach (ActionCode code in Enum.GetValues(typeof(ActionCode)))
                Store.Save(New<Action>("_id", (int)code, "_name", code.ToString()));
        }

        static T New<T>(params object[] fields) where T : Directory, new()
        {
            return New(new T(), fields);
        }

        static T New<T>(T entity, params object[] fields) where T : Directory
        {
            for (int i = 0; i < fields.Length; i += 2)
                Store.Field(entity.GetType(), (string)fields[i]).SetValue(entity, fields[i + 1]);
            return entity;
        }

        static List<T> All<T>(Func<T, bool> where) where T : Directory
        {
            return Store.Query(typeof(T), null, 0).Cast<T>().Where(where).ToList();
        }

        static bool Same(object a, string b)
        {
            return string.Equals(Convert.ToString(a).Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static string Fio(params object[] parts)
        {
            return string.Join(" ", parts.Select(p => Convert.ToString(p).Trim()).Where(p => p.Length > 0));
        }

        /// <summary>Patients with the SNILS given, else with the full name and birth date.</summary>
        static List<Patient> FindPatients(string snils, string fio, DateTime birthDate)
        {
            if (!string.IsNullOrWhiteSpace(snils))
                return All<Patient>(p => Same(Store.Get(p, "_snils"), snils));
            return All<Patient>(p => Same(Fio(Store.Get(p, "_lastName"), Store.Get(p, "_firstName"), Store.Get(p, "_secondName")), fio)
                && birthDate.Date.Equals(((DateTime?)Store.Get(p, "_birthDate"))?.Date));
        }

        /// <summary>Accounts leave the server without their password; saving one with an empty password keeps the stored one.</summary>
        static List<Directory> WithoutPasswords(List<Directory> rows)
        {
            return rows.Select(r => r is Account ? New(Copy(r, new Account()), "_password", "", "_checkPassword", "") : r).ToList();
        }

        static void KeepPassword(Account account)
        {
            Account stored = Find<Account>(a => a.Id.HasValue && a.Id.Equals(account.Id));
            if (stored != null && string.IsNullOrEmpty((string)Store.Get(account, "_password")))
                New(account, "_password", Store.Get(stored, "_password"));
        }

        /// <summary>The ActionCodes of the roles of the account's employee.</summary>
        static IEnumerable<ActionCode> RoleActions(Guid accountId)
        {
            Account account = Find<Account>(a => accountId.Equals(a.Id));
            List<int> roles;
            if (account == null || !_employeeRoles.TryGetValue(account.EmployeeID, out roles)) return new ActionCode[0];
            return roles.Where(_roleActions.ContainsKey).SelectMany(r => _roleActions[r]).Select(a => (ActionCode)a);
        }

        public List<Action> GetActionsForRole(Role role, Guid userId)
        {
            HashSet<int> actions;
            lock (Store.Sync)
                return _roleActions.TryGetValue(role.Id ?? 0, out actions) ? All<Action>(a => actions.Contains(a.Id)) : new List<Action>();
        }

        public void AddActionToRole(Role role, Action action, Guid userId)
        {
            lock (Store.Sync)
            {
                if (!_roleActions.ContainsKey(role.Id.Value)) _roleActions[role.Id.Value] = new HashSet<int>();
                _roleActions[role.Id.Value].Add(action.Id);
            }
        }

        public void RemoveActionFromRole(Role role, Action action, Guid userId)
        {
            lock (Store.Sync)
                if (_roleActions.ContainsKey(role.Id.Value)) _roleActions[role.Id.Value].Remove(action.Id);
        }

        public List<Role> GetAccountRoles(Account account, Guid userId)
        {
            Account stored = Find<Account>(a => a.Id.Equals(account.Id));
            return stored == null ? new List<Role>() : GetEmployeeRoles(New<Employee>("_id", stored.EmployeeID), userId);
        }

        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId)
        {
            lock (Store.Sync)
                _employeeRoles[employee.Id] = roles.Select(r => r.Id.Value).Distinct().ToList();
        }

        public List<Role> GetEmployeeRoles(Employee employee, Guid userId)
        {
            List<int> roles;
            lock (Store.Sync)
                return _employeeRoles.TryGetValue(employee.Id, out roles) ? All<Role>(r => roles.Contains(r.Id.Value)) : new List<Role>();
        }

        /// <summary>The policy number (and SNILS) of the one patient with the record's name and birth date.</summary>
        public List<Foms.ImportResult> AddFomsPolicies(List<Foms.Record> records, Guid userId)
        {
            List<Foms.ImportResult> results = new List<Foms.ImportResult>();
            foreach (Foms.Record record in records)
            {
                List<Patient> patients = FindPatients(null, record.Fio, record.DateOfBirth);
                if (patients.Count != 1)
                {
                    results.Add(patients.Count == 0 ? Foms.ImportResult.PersonNotFound : Foms.ImportResult.DoublePatients);
                    continue;
                }
                Store.Field(typeof(Patient), "_policyNumber").SetValue(patients[0], record.PolicyNumber);
                if (!string.IsNullOrWhiteSpace(record.Snils))
                    Store.Field(typeof(Patient), "_snils").SetValue(patients[0], record.Snils);
                Store.Save(patients[0]);
                results.Add(Foms.ImportResult.OK);
            }
            return results;
        }

        public List<Foms.ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId)
        {
            return AddFomsPolicies(CompressHelper.DecompressList<Foms.Record>(recordsCompressed, null), userId);
        }

        static void Journal(string message, Guid userId)
        {
            Logger.Write(new LogEntry { Message = string.Format("{0} (user {1})", message, userId) });
        }

        public void InitFomsImport(Guid userId) { Journal("Импорт базы ФОМС начат", userId); }
        public void FinishFomsImport(Guid userId) { Journal("Импорт базы ФОМС завершён", userId); }
        public void InitPfrImport(Guid userId) { Journal("Импорт базы ПФР начат", userId); }
        public void FinishPfrImport(Guid userId) { Journal("Импорт базы ПФР завершён", userId); }

        /// <summary>A federal prescription right (DoctorPermission) for the one employee of the record's clinic, name and job.</summary>
        public List<Certificates.ImportResult> AddFederalDoctorCertificates(List<Certificates.Record> records, Guid userId)
        {
            List<Certificates.ImportResult> results = new List<Certificates.ImportResult>();
            foreach (Certificates.Record r in records)
            {
                Organization hcu = Find<Organization>(o => Same(Store.Get(o, "_ogrn"), r.HcuOgrn));
                List<Employee> employees = hcu == null ? null : All<Employee>(e => hcu.Id.Equals(Store.Get(e, "_organizationId"))
                    && Same(Store.Get(e, "_fio"), Fio(r.LastName, r.FirstName, r.SecondName)));
                List<Employee> withJob = employees == null ? null : employees.Where(e => Same(Store.Get(e, "_jobCode"), r.JobCode)).ToList();
                if (hcu == null) results.Add(Certificates.ImportResult.HcuNotFound);
                else if (employees.Count == 0) results.Add(Certificates.ImportResult.EmployeeNotFound);
                else if (withJob.Count == 0) results.Add(Certificates.ImportResult.EmployeeJobNotFound);
                else if (withJob.Count > 1) results.Add(Certificates.ImportResult.TooManyEmployeesFound);
                else if (r.OrderFinish < DateTime.Today) results.Add(Certificates.ImportResult.NotActual);
                else results.Add(AddPermission(withJob[0], EmployeePermissionCodes.WriteOutFederalPrescription)
                    ? Certificates.ImportResult.OK : Certificates.ImportResult.IdenticalCertificateExists);
            }
            return results;
        }

        static bool AddPermission(Employee employee, Guid code)
        {
            lock (Store.Sync)
            {
                if (All<DoctorPermission>(p => employee.Id.Equals(Store.Get(p, "_id")) && code.Equals(Store.Get(p, "_employeePermissionCodeId"))).Any())
                    return false;
                DoctorPermission permission = New<DoctorPermission>("_employeePermissionCodeId", code, "_discharged", false);
                foreach (string f in new[] { "_id", "_fio", "_jobCode", "_jobName", "_employeeNo", "_organizationId", "_organizationName", "_organizationOGRN", "_organizationCode" })
                    Store.Field(typeof(DoctorPermission), f).SetValue(permission, Store.Get(employee, f));
                Store.Save(permission);
                return true;
            }
        }

        /// <summary>Every employee with a job code gets the right to write out prescriptions.</summary>
        public void DoctorsImport(Guid userId)
        {
            foreach (Employee employee in All<Employee>(e => !string.IsNullOrEmpty((string)Store.Get(e, "_jobCode"))))
                AddPermission(employee, EmployeePermissionCodes.WriteOutPrescription);
        }

        /// <summary>Registers the person (a new patient when none has the SNILS) with the benefits of the active documents.</summary>
        public List<ImportResult> AddPfrData(List<Person> persons, Guid userId)
        {
            List<ImportResult> results = new List<ImportResult>();
            foreach (Person person in persons)
            {
                List<Patient> patients = FindPatients(person.Snils, Fio(person.LastName, person.FirstName, person.SecondName), person.DateOfBirth);
                List<BenefitDocument> documents = (person.Documents ?? new List<BenefitDocument>()).Where(d => d.Active).ToList();
                List<BenefitCategory> categories = documents.Select(d => Find<BenefitCategory>(c => Same(Store.Get(c, "_code"), d.CategoryCode))).ToList();
                if (patients.Count > 1) results.Add(ImportResult.DoublePersons);
                else if (!string.IsNullOrEmpty(person.HcuCode) && Find<Organization>(o => Same(Store.Get(o, "_code"), person.HcuCode)) == null)
                    results.Add(ImportResult.HcuNotFound);
                else if (categories.Contains(null)) results.Add(ImportResult.BenefitNotFound);
                else
                {
                    Patient patient = patients.FirstOrDefault() ?? New<Patient>("_insurancePolicyId", Guid.NewGuid(), "_lastName", person.LastName,
                        "_firstName", person.FirstName, "_secondName", person.SecondName, "_birthDate", (DateTime?)person.DateOfBirth,
                        "_sex", person.Sex, "_snils", person.Snils, "_policyNumber", person.PolicyNumber, "_registrationAddress", person.RegistrationAddress);
                    Store.Field(typeof(Patient), "_recusant").SetValue(patient, person.Recusant);
                    Guid patientId = (Guid)Store.Save(patient);
                    for (int i = 0; i < documents.Count; i++)
                    {
                        BenefitDocument d = documents[i];
                        BenefitDocumentType type = Find<BenefitDocumentType>(t => Same(Store.Get(t, "_name"), d.DocumentTypeName));
                        Store.Save(New<Benefit>("_patientId", patientId, "_benefitCategoryId", categories[i].Id, "_benefitCategoryCode", d.CategoryCode,
                            "_setupDate", d.StartDate, "_cancelDate", d.FinishDate, "_documentTypeId", type == null ? Guid.Empty : type.Id,
                            "_documentSeries", d.Series, "_documentNumber", d.Number, "_issueDate", (DateTime?)d.IssueDate, "_issuer", d.Issuer, "_active", true));
                    }
                    results.Add(ImportResult.OK);
                }
            }
            return results;
        }

        /// <summary>
        /// A record whose patient, clinic, doctor, drug, disease and benefit category are all found becomes a written
        /// prescription (Update when its series and number exist); otherwise it is kept as a not-imported prescription.
        /// </summary>
        public List<Imported.ImportResult> AddEfarmaPrescriptions(List<Imported.Prescription> records, Guid userId)
        {
            List<Imported.ImportResult> results = new List<Imported.ImportResult>();
            foreach (Imported.Prescription r in records)
            {
                Patient patient = FindPatients(r.Snils, Fio(r.LastName, r.FirstName, r.SecondName), r.DateOfBirth).FirstOrDefault();
                Organization hcu = Find<Organization>(o => Same(Store.Get(o, "_ogrn"), r.HcuOGRN));
                Employee doctor = hcu == null ? null : Find<Employee>(e => hcu.Id.Equals(Store.Get(e, "_organizationId"))
                    && Same(Store.Get(e, "_fio"), Fio(r.DoctorLastName, r.DoctorFirstName, r.DoctorSecondName)));
                Drug drug = Find<Drug>(d => r.DrugId.Equals(Store.Get(d, "_id")));
                Disease disease = Find<Disease>(d => Same(Store.Get(d, "_code"), r.DiseaseCode));
                BenefitCategory category = Find<BenefitCategory>(c => Same(Store.Get(c, "_code"), r.BenefitCode));
                Benefit benefit = patient == null || category == null ? null : Find<Benefit>(b => b.PatientId == patient.Id && b.BenefitCategoryId == category.Id);
                Imported.ImportResult result = patient == null ? Imported.ImportResult.PersonNotFound
                    : hcu == null ? Imported.ImportResult.OrganizationNotFound
                    : doctor == null ? Imported.ImportResult.DoctorNotFound
                    : drug == null ? Imported.ImportResult.DrugNotFound
                    : disease == null ? Imported.ImportResult.DiseaseNotFound
                    : category == null ? Imported.ImportResult.BenefitCategoryNotFound : Imported.ImportResult.Add;
                Prescription existing = Find<Prescription>(p => Same(Store.Get(p, "_prescriptionSeries"), r.PrescriptionSeries) && Same(Store.Get(p, "_prescriptionNumber"), r.PrescriptionNumber));
                if (result == Imported.ImportResult.Add && existing != null) result = Imported.ImportResult.Update;
                Prescription prescription = result == Imported.ImportResult.Update ? existing
                    : result == Imported.ImportResult.Add ? new Prescription() : (Prescription)new NotImportedPrescription();
                foreach (object[] f in new[] {
                    new object[] { "_state", PrescriptionState.Written }, new object[] { "_prescriptionSeries", r.PrescriptionSeries },
                    new object[] { "_prescriptionNumber", r.PrescriptionNumber }, new object[] { "_writeOutDate", r.WriteOutDate },
                    new object[] { "_writeOutDrugCount", r.Count }, new object[] { "_applicationMethod", r.ApplicationMethod },
                    new object[] { "_dosage", r.DrugDosage }, new object[] { "_insurancePolicyId", patient == null ? Guid.Empty : patient.InsurancePolicyId },
                    new object[] { "_writeOutInstitutionId", hcu == null ? Guid.Empty : hcu.Id }, new object[] { "_writeOutDoctorId", doctor == null ? Guid.Empty : doctor.Id },
                    new object[] { "_writeOutDrugId", drug == null ? null : (int?)r.DrugId }, new object[] { "_diseaseId", disease == null ? Guid.Empty : disease.Id.Value },
                    new object[] { "_benefitId", benefit == null ? null : benefit.Id },
                    new object[] { "_financeSource", (byte)(benefit == null ? Budget.NotSet : CategoryType(benefit) == "Федеральная" ? Budget.Federal : Budget.Regional) } })
                    Store.Field(typeof(Prescription), (string)f[0]).SetValue(prescription, f[1]);
                Store.Save(prescription);
                results.Add(result);
            }
            return results;
        }

        /// <summary>The not-imported prescriptions with their patient, doctor and disease, as the journal shows them.</summary>
        public static IEnumerable<Directory> NotImportedPrescriptionViews()
        {
            return All<NotImportedPrescription>(p => true).Select(p => Copy(PrescriptionRow<PrescriptionView>(p), new NotImportedPrescriptionView()));
        }

        /// <summary>The corrected prescription is stored as a written prescription and leaves the not-imported ones.</summary>
        public void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId)
        {
            lock (Store.Sync)
            {
                Store.Delete(typeof(NotImportedPrescription), prescription.Id);
                Prescription written = new Prescription();
                foreach (System.Reflection.FieldInfo f in typeof(Prescription).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                    f.SetValue(written, f.GetValue(prescription));
                Store.Save(written);
            }
        }

        /// <summary>Marks the patient of the name and birth date as a seven-nosology one (the first row of a run clears the old register).</summary>
        public void ImportSevenNosology(string fio, DateTime birthDay, string pNumber, bool isFirst, Guid userId)
        {
            if (isFirst)
                foreach (Patient p in All<Patient>(p => (bool)Store.Get(p, "_sevenNosology")))
                {
                    Store.Field(typeof(Patient), "_sevenNosology").SetValue(p, false);
                    Store.Save(p);
                }
            List<Patient> patients = FindPatients(null, fio, birthDay);
            if (patients.Count > 1 && !string.IsNullOrWhiteSpace(pNumber))
                patients = patients.Where(p => Same(Store.Get(p, "_policyNumber"), pNumber)).ToList();
            string reason = patients.Count == 0 ? "Пациент не найден" : "Найдено несколько пациентов";
            if (patients.Count != 1)
                throw new System.ServiceModel.FaultException<string>(reason, reason);
            Store.Field(typeof(Patient), "_sevenNosology").SetValue(patients[0], true);
            Store.Save(patients[0]);
        }
    }
}
