// Stand-in for the program's server (not part of this code): operations of the prescriptions area
// (patients, benefits, prescriptions and their release from a pharmacy's stock) and the views they show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>The stock moves (documents area) each released prescription made, taken back when its release is undone.</summary>
        static readonly Dictionary<Guid, List<Move>> _released = new Dictionary<Guid, List<Move>>();

        static FaultException<string> Refused(string message)
        {
            return new FaultException<string>(message, message);
        }

        /// <summary>A view row: the source's fields of the same name and type, then the given name/value pairs the view has.</summary>
        static T View<T>(object source, params object[] fields) where T : Entity, new()
        {
            T view = new T();
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                object value = source == null ? null : Store.Get(source, f.Name);
                if (value != null && f.FieldType.IsInstanceOfType(value)) f.SetValue(view, value);
            }
            for (int i = 0; i < fields.Length; i += 2)
            {
                FieldInfo f = Store.Field(typeof(T), (string)fields[i]);
                if (f != null && fields[i + 1] != null) f.SetValue(view, fields[i + 1]);
            }
            return view;
        }

        static T ById<T>(object id) where T : Directory
        {
            return id == null ? null : Find<T>(e => id.Equals(Store.Get(e, "_id")));
        }

        static bool InForce(Benefit b)
        {
            return b.Active && (b.CancelDate == null || b.CancelDate > DateTime.Today);
        }

        static string CategoryType(Benefit b)
        {
            BenefitCategory c = ById<BenefitCategory>(b.BenefitCategoryId);
            return c == null ? null : (string)Store.Get(c, "_categoryType");
        }

        public static IEnumerable<Directory> PatientViews()
        {
            List<Benefit> benefits = All<Benefit>(InForce);
            foreach (Patient p in All<Patient>(p => true))
            {
                List<string> types = benefits.Where(b => p.Id.Equals(b.PatientId)).Select(b => (CategoryType(b) ?? "").ToLower()).ToList();
                yield return View<PatientView>(p, "_birthYear", p.PersonBirthDate.HasValue ? p.PersonBirthDate.Value.Year.ToString() : null,
                    "_insurancePolicyNumber", (p.PolicySeries + " " + p.PolicyNumber).Trim(),
                    "_benefitsCount", types.Count, "_federalBenefitsCount", types.Count(t => t == "федеральная"),
                    "_regionalBenefitsCount", types.Count(t => t == "региональная"));
            }
        }

        /// <summary>A patient row per clinic whose doctors set up a benefit in force, per budget of those benefits and for all budgets.</summary>
        public static IEnumerable<Directory> PatientViewsWithLpu()
        {
            foreach (PatientView p in PatientViews())
                foreach (IGrouping<object, Benefit> lpu in All<Benefit>(b => p.Id.Equals(b.PatientId) && InForce(b))
                    .GroupBy(b => { Employee d = ById<Employee>(Store.Get(b, "_setupDoctorId")); return d == null ? null : Store.Get(d, "_organizationId"); }))
                    foreach (Budget budget in lpu.Select(b => string.Equals(CategoryType(b), "Федеральная", StringComparison.OrdinalIgnoreCase) ? Budget.Federal : Budget.Regional).Distinct().Concat(new[] { Budget.All }))
                        yield return Copy(p, View<PatientViewWithLpu>(null, "_setupLpuId", lpu.Key, "_budget", budget));
        }

        public static IEnumerable<Directory> BenefitViews()
        {
            foreach (Benefit b in All<Benefit>(b => true))
            {
                Patient p = ById<Patient>(b.PatientId);
                BenefitCategory c = ById<BenefitCategory>(b.BenefitCategoryId);
                Disease d = ById<Disease>(b.DiseaseId);
                Employee doctor = ById<Employee>(Store.Get(b, "_setupDoctorId"));
                BenefitDocumentType type = ById<BenefitDocumentType>(b.DocumentTypeId);
                yield return View<BenefitView>(b, "_patientFio", p == null ? null : p.PersonFio, "_patientBirth", p == null ? null : p.PersonBirthDate,
                    "_patientSnils", p == null ? null : p.PersonSnils, "_patientPolicyNumber", p == null ? null : p.PolicyNumber,
                    "_actualAddress", p == null ? null : p.ActualAddress, "_registrationAddress", p == null ? null : p.RegistrationAddress,
                    "_benefitCategoryType", c == null ? null : Store.Get(c, "_categoryType"), "_benefitCategoryCode", c == null ? null : c.Code,
                    "_benefitPayPercent", c == null ? null : Store.Get(c, "_payPercent"),
                    "_benefitTextView", c == null ? null : c.Code + " " + c.Name, "_diseaseCode", d == null ? null : d.Code, "_diseaseName", d == null ? null : d.Name,
                    "_setupDoctor", doctor == null ? null : Store.Get(doctor, "_fio"), "_setupHcuId", doctor == null ? null : Store.Get(doctor, "_organizationId"),
                    "_documentType", type == null ? null : Store.Get(type, "_name"),
                    "_setupDoctorId", Store.Get(b, "_setupDoctorId"), "_cancelDoctorId", Store.Get(b, "_cancelDoctorId"), "_cancelReasonId", Store.Get(b, "_cancelReasonId"));
            }
        }

        /// <summary>Drugs with their trade name id, dosage and packing name, as the prescription's drug tree and dosage list read them.</summary>
        public static IEnumerable<Directory> DrugViews()
        {
            foreach (Drug d in All<Drug>(d => true))
            {
                PackingName packing = ById<PackingName>(Store.Get(d, "_packingNameId"));
                yield return View<DrugView>(d, "_drugNameId", Store.Get(d, "_nameId"), "_dosageOnly", Store.Get(d, "_dosage"),
                    "_packing", (int?)(int)Store.Get(d, "_packing"), "_measureUnit", packing == null ? null : packing.Name);
            }
        }

        /// <summary>The prescription with what the journals show of its patient, benefit, doctor, disease and release.</summary>
        static T PrescriptionRow<T>(Prescription pr) where T : Directory, new()
        {
            Benefit b = ById<Benefit>(pr.BenefitId);
            Patient p = b == null ? null : ById<Patient>(b.PatientId);
            BenefitCategory c = b == null ? null : ById<BenefitCategory>(b.BenefitCategoryId);
            Disease d = ById<Disease>(pr.DiseaseId);
            Employee doctor = ById<Employee>(pr.WriteOutDoctor);
            Employee releaser = ById<Employee>(Store.Get(pr, "_releaseEmployeeId"));
            return View<T>(pr, "_patientId", p == null ? null : p.Id, "_personFio", p == null ? null : p.PersonFio, "_personDateOfBirth", p == null ? null : p.PersonBirthDate,
                "_personSnils", p == null ? null : p.PersonSnils, "_insurancePolicy", p == null ? null : p.PolicyNumber,
                "_patientCardNumber", p == null ? null : p.CardNumber, "_address", p == null ? null : p.RegistrationAddress,
                "_financeSource", (Budget)pr.FinanceSource, "_benefitCategoryCode", c == null ? null : c.Code,
                "_payPercent", c == null ? null : (object)Convert.ToInt32(Store.Get(c, "_payPercent")),
                "_diseaseCode", d == null ? null : d.Code, "_diseaseName", d == null ? null : d.Name,
                "_writeOutDoctor", doctor == null ? null : Store.Get(doctor, "_fio"), "_doctorCode", doctor == null ? null : Store.Get(doctor, "_jobCode"),
                "_employeeNumber", doctor == null ? null : Store.Get(doctor, "_employeeNo"), "_releaseFio", releaser == null ? null : Store.Get(releaser, "_fio"),
                "_releaseInputDate", pr.ReleaseInputDate ?? (pr.State == PrescriptionState.Released ? pr.ReleaseDate : null),
                "_hcuId", pr.WriteOutInstitutionId, "_writeOutDrugDosage", pr.Dosage, "_writeOutDrugPacking", pr.Packing ?? 0,
                "_writeOutDrugCount", pr.WriteOutDrugCount, "_releaseDrugId", pr.ReleaseDrugId ?? 0,
                "_releaseDrugCount", pr.State != PrescriptionState.Released ? null : (object)Released(pr)[0],
                "_releasePriceSum", pr.State != PrescriptionState.Released ? null : (object)Released(pr)[1]);
        }

        public static IEnumerable<Directory> PrescriptionViews()
        {
            return All<Prescription>(p => true).Select(PrescriptionRow<PrescriptionView>);
        }

        public static IEnumerable<Directory> PrescriptionByPatientViews()
        {
            return All<Prescription>(p => true).Select(PrescriptionRow<PrescriptionByPatientView>);
        }

        static Prescription Stored(Prescription prescription)
        {
            Prescription stored = ById<Prescription>(prescription.Id) ?? ById<NotImportedPrescription>(prescription.Id);
            if (stored == null)
                throw Refused("Рецепт не найден");
            return stored;
        }

        /// <summary>Dates are kept as dates; a prescription by name (the client's negative drug id) is kept with its name id only.</summary>
        static void SetState(Prescription prescription, PrescriptionState state)
        {
            Store.Field(typeof(Prescription), "_writeOutDate").SetValue(prescription, prescription.WriteOutDate.Date);
            if (prescription.ReleaseDate != null)
                Store.Field(typeof(Prescription), "_releaseDate").SetValue(prescription, prescription.ReleaseDate.Value.Date);
            if (prescription.WriteOutDrugId < 0)
                Store.Field(typeof(Prescription), "_writeOutDrugId").SetValue(prescription, null);
            Store.Field(typeof(Prescription), "_state").SetValue(prescription, state);
            Store.Save(prescription);
        }

        /// <summary>Gives the new id and, unless typed in by hand, the next number of the series (from 500000).</summary>
        public object[] WriteOutPrescription(Prescription prescription, Guid userId)
        {
            lock (Store.Sync)
            {
                List<string> numbers = All<Prescription>(p => p.PrescriptionSeries == prescription.PrescriptionSeries).Select(p => p.PrescriptionNumber).ToList();
                if (prescription.ManualNumberInput && numbers.Contains(prescription.PrescriptionNumber))
                    throw Refused("Рецепт серии " + prescription.PrescriptionSeries + " с номером " + prescription.PrescriptionNumber + " уже выписан");
                if (!prescription.ManualNumberInput)
                {
                    ulong last = numbers.Select(n => { ulong v; return ulong.TryParse(n, out v) ? v : 0; }).Where(v => v >= Prescription.FIRST_AUTOMATIC_NUMBER).DefaultIfEmpty(Prescription.FIRST_AUTOMATIC_NUMBER - 1).Max();
                    Store.Field(typeof(Prescription), "_prescriptionNumber").SetValue(prescription, (last + 1).ToString());
                }
                SetState(prescription, PrescriptionState.Written);
                return new object[] { prescription.Id.Value, prescription.PrescriptionNumber };
            }
        }

        public void EditPrescription(Prescription prescription, Guid userId)
        {
            SetState(prescription, Stored(prescription).State);
        }

        public void DeferPrescription(Prescription prescription, Guid userId)
        {
            if (Stored(prescription).State != PrescriptionState.Written)
                throw Refused("Отсрочить можно только выписанный рецепт");
            SetState(prescription, PrescriptionState.Deferred);
        }

        public void CancelPrescription(Prescription prescription, Guid userId)
        {
            lock (Store.Sync)
            {
                Prescription stored = Stored(prescription);
                ReturnToStock(stored);
                SetState(stored, PrescriptionState.Canceled);
            }
        }

        public void RestoreStatePrescription(Prescription prescription, Guid userId, PrescriptionState state)
        {
            lock (Store.Sync)
            {
                Prescription stored = Stored(prescription);
                if (state != PrescriptionState.Released)
                    ReturnToStock(stored);
                SetState(stored, state);
            }
        }

        static List<WarehouseDrugs> Stock(Guid pharmacyId)
        {
            return All<WarehouseDrugs>(w => pharmacyId.Equals(Store.Get(w, "_organizationId")) && (int)Store.Get(w, "_count") > 0);
        }

        static int GroupOf(object drugId)
        {
            Drug drug = ById<Drug>(drugId);
            return drug == null ? 0 : (int)Store.Get(drug, "_groupId");
        }

        static void ReturnToStock(Prescription prescription)
        {
            List<Move> moves;
            if (!_released.TryGetValue(prescription.Id.Value, out moves)) return;
            foreach (Move move in moves)
                Apply(move, true);
            _released.Remove(prescription.Id.Value);
            Store.Remove(typeof(DocumentDrugs), r => ((DocumentDrugs)r).DocumentId == prescription.DocumentId);
        }

        /// <summary>Takes each line's count off the pharmacy's stock line of that drug, series and price as the documents move stock (more than
        /// the line holds with what the prescription took before is refused before anything moves) and keeps the lines released as the prescription's document (negative ids: never a warehouse document's).</summary>
        public void ReleasePrescription(Prescription prescription, List<DrugsToRelease> drugs, Guid userId)
        {
            lock (Store.Sync)
            {
                Prescription stored = Stored(prescription);
                List<Move> held;
                _released.TryGetValue(stored.Id.Value, out held);
                Func<WarehouseDrugs, DrugsToRelease, bool> same = (w, d) => w.DrugId == d.DrugId && w.Series == d.Series && w.Price == d.Price;
                int missing = drugs.FindIndex(d => d.ReleaseCount > Stock(prescription.PharmacyId ?? Guid.Empty).Where(w => same(w, d)).Select(w => w.Count).DefaultIfEmpty(0).Max()
                    + (held ?? new List<Move>()).Where(m => same(m.Position, d)).Sum(m => m.Count));
                if (missing >= 0)
                    throw Refused("В аптеке нет столько " + drugs[missing].Name + " серии " + drugs[missing].Series);
                ReturnToStock(stored);
                List<Move> moves = drugs.Select(d => new Move { Position = Stock(prescription.PharmacyId ?? Guid.Empty)
                    .First(w => same(w, d) && w.Count >= d.ReleaseCount), From = Org(prescription.PharmacyId), Count = d.ReleaseCount }).ToList();
                foreach (Move move in moves)
                    Apply(move, false);
                _released[stored.Id.Value] = moves;
                int documentId = stored.DocumentId ?? All<Prescription>(p => p.DocumentId != null).Select(p => p.DocumentId.Value).DefaultIfEmpty(0).Min() - 1;
                foreach (Move move in moves)
                {
                    DocumentDrugs line = Copy(move.Position, new DocumentDrugs());
                    Set(line, "_documentId", documentId);
                    Set(line, "_count", move.Count);
                    Set(line, "_decimalCount", (decimal)move.Count);
                    Set(line, "_sumPrice", move.Position.Price * move.Count);
                    Store.Save(line);
                }
                Set(prescription, "_documentId", documentId);
                Store.Field(typeof(Prescription), "_releaseDrugId").SetValue(prescription, drugs[0].DrugId);
                Set(prescription, "_releaseEmployeeId", prescription.ReleaseEmployee ?? Store.Get(ById<Account>(userId), "_employeeID"));
                Set(prescription, "_releaseInputDate", DateTime.Now);
                SetState(prescription, PrescriptionState.Released);
            }
        }

        /// <summary>The pharmacy's stock by drug group, regional and federal apart; drugId narrows it to the drugs of that name (or MNN).</summary>
        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId)
        {
            lock (Store.Sync)
                return Stock(pharmacyId).Where(w => drugId == null || (isDrugName ? DrugNameOf(w.DrugId) : w.DrugId) == drugId)
                    .GroupBy(w => GroupOf(w.DrugId))
                    .Select(g => View<PharmacyDrugsView>(null, "_groupId", g.Key,
                        "_regionalCount", (decimal)g.Where(w => w.Budget == (byte)Budget.Regional).Sum(w => w.Count),
                        "_federalCount", (decimal)g.Where(w => w.Budget == (byte)Budget.Federal).Sum(w => w.Count))).ToList();
        }

        static int? DrugNameOf(int? drugId)
        {
            DrugName name = ById<DrugName>(Store.Get(ById<Drug>(drugId), "_nameId"));
            return name == null ? null : name.MnnId ?? name.Id;
        }

        /// <summary>The pharmacy's stock lines of the drug group and budget.</summary>
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId)
        {
            lock (Store.Sync)
                return Stock(pharmacyId).Where(w => GroupOf(w.DrugId) == drugId && (w.Budget == null || w.Budget == budget))
                    .Select(w => View<DrugsToRelease>(w, "_drugId", w.DrugId, "_hcuId", hcuId, "_name", w.DrugName, "_code", w.DrugCode,
                        "_dosage", w.DrugDosage, "_invoiceDate", w.InvoiceCreatedDate, "_integerCount", w.Count, "_activeCount", w.Count)).ToList();
        }

        public Guid AddBenefit(Benefit benefit, Guid userId)
        {
            return (Guid)Store.Save(benefit);
        }

        /// <summary>Keeps the cancel date, doctor and reason; the benefit is no longer active once the cancel date has come.</summary>
        public void RemoveBenefit(Benefit benefit, Guid userId)
        {
            lock (Store.Sync)
            {
                if (ById<Benefit>(benefit.Id) == null)
                    throw Refused("Льгота не найдена");
                if (benefit.CancelDate?.Date <= DateTime.Today)
                    benefit.Active = false;
                Store.Save(benefit);
            }
        }

        /// <summary>A new patient gets an id and a policy id of its own.</summary>
        public Patient SavePatient(Patient patient, Guid userId)
        {
            if (patient.InsurancePolicyId == Guid.Empty)
                Store.Field(typeof(Patient), "_insurancePolicyId").SetValue(patient, Guid.NewGuid());
            Store.Save(patient);
            return patient;
        }

        /// <summary>Moves the benefits of the deleted patient to the kept one and removes it; gives the number of categories the kept one now has twice in force.</summary>
        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId)
        {
            lock (Store.Sync)
            {
                List<Benefit> moved = All<Benefit>(b => b.PatientId == delPatientId);
                foreach (Benefit b in moved)
                {
                    Store.Field(typeof(Benefit), "_patientId").SetValue(b, patientId);
                    Store.Save(b);
                }
                Store.Delete(typeof(Patient), delPatientId);
                return All<Benefit>(b => b.PatientId == patientId && InForce(b)).GroupBy(b => b.BenefitCategoryId).Count(g => g.Count() > 1);
            }
        }

        public void ClearRecusantAttribute(Guid userId)
        {
            lock (Store.Sync)
                foreach (Patient p in All<Patient>(p => p.Recusant))
                {
                    Store.Field(typeof(Patient), "_recusant").SetValue(p, false);
                    Store.Save(p);
                }
        }
    }
}
