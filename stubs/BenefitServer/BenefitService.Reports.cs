// Stand-in for the program's server (not part of this code): operations of the reports area, computed from the
// stored prescriptions, benefits, patients, stock and document moves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALBERIX.DrugBenefit.Entities;
using Directory = GALBERIX.DrugBenefit.Entities.Directory;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>A prescription with what the reports read of it: its benefit, patient, category, budget and drug.</summary>
        class Pr
        {
            public Prescription P;
            public Directory Benefit, Patient, Category, Drug, Name;
            public byte Budget;
            public bool Released;
            public DateTime WriteOut;
            public DateTime? Release;
            public decimal Count, Sum;
            public object this[string field] { get { return Store.Get(P, field); } }
        }

        static List<Directory> All(Type type)
        {
            return Store.Query(type, null, 0);
        }

        static Directory ById(Type type, object id)
        {
            return id == null ? null : All(type).FirstOrDefault(e => id.Equals(Store.Get(e, "_id")));
        }

        static object Of(Directory entity, string field)
        {
            return entity == null ? null : Store.Get(entity, field);
        }

        static void Put(object row, string field, object value)
        {
            Store.Field(row.GetType(), field).SetValue(row, value);
        }

        static T Row<T>(params object[] fields) where T : new()
        {
            T row = new T();
            for (int i = 0; i < fields.Length; i += 2)
                Put(row, (string)fields[i], fields[i + 1]);
            return row;
        }

        /// <summary>Budget of a benefit: federal when its category is federal.</summary>
        static byte BenefitBudget(Directory category)
        {
            return (byte)("федеральная".Equals(Convert.ToString(Of(category, "_categoryType")).ToLower()) ? Budget.Federal : Budget.Regional);
        }

        static string Fio(Directory patient)
        {
            return string.Join(" ", new[] { "_lastName", "_firstName", "_secondName" }.Select(f => Convert.ToString(Of(patient, f))).Where(s => s.Length > 0));
        }

        static int Age(Directory patient, DateTime at)
        {
            DateTime? birth = (DateTime?)Of(patient, "_birthDate");
            if (birth == null) return 0;
            int age = at.Year - birth.Value.Year;
            return birth.Value.Date > at.AddYears(-age) ? age - 1 : age;
        }

        static bool Pensioner(Directory patient, DateTime at)
        {
            return Age(patient, at) >= (Convert.ToString(Of(patient, "_sex")).StartsWith("Ж", StringComparison.OrdinalIgnoreCase) ? 55 : 60);
        }

        static bool Disabled(Directory benefit)
        {
            return Convert.ToString(Of(ById(typeof(BenefitCategory), Of(benefit, "_benefitCategoryId")), "_name")).ToLower().Contains("инвалид");
        }

        static List<Pr> Prescriptions()
        {
            List<Pr> list = new List<Pr>();
            foreach (Prescription p in All(typeof(Prescription)))
            {
                Directory benefit = (Directory)Store.Get(p, "_benefit") ?? ById(typeof(Benefit), Store.Get(p, "_benefitId"));
                Directory drug = ById(typeof(Drug), Store.Get(p, "_releaseDrugId") ?? Store.Get(p, "_writeOutDrugId"));
                PrescriptionState state = (PrescriptionState)Store.Get(p, "_state");
                DateTime? release = (DateTime?)Store.Get(p, "_releaseDate");
                bool released = state == PrescriptionState.Released || release != null && state != PrescriptionState.Canceled;
                decimal[] given = released ? Released(p) : new decimal[2];
                list.Add(new Pr
                {
                    P = p, Benefit = benefit, Drug = drug,
                    Patient = ById(typeof(Patient), Of(benefit, "_patientId")),
                    Category = ById(typeof(BenefitCategory), Of(benefit, "_benefitCategoryId")),
                    Name = ById(typeof(DrugName), Store.Get(p, "_writeOutDrugNameId") ?? Of(drug, "_nameId")),
                    Budget = (byte)Store.Get(p, "_financeSource"),
                    Released = released, Release = released ? release : null,
                    WriteOut = (DateTime)Store.Get(p, "_writeOutDate"),
                    Count = given[0], Sum = given[1]
                });
            }
            return list;
        }

        /// <summary>Count and sum released: the stock lines the release took, else (a release entered with its price only) the count written out at the release price.</summary>
        static decimal[] Released(Prescription p)
        {
            List<Move> moves;
            if (_released.TryGetValue((Guid)Store.Get(p, "_id"), out moves))
                return new[] { (decimal)moves.Sum(m => m.Count), moves.Sum(m => m.Count * m.Position.Price) };
            decimal count = Convert.ToDecimal(Store.Get(p, "_writeOutDrugCount"));
            return new[] { count, Convert.ToDecimal(Store.Get(p, "_releasePrice") ?? 0m) * Math.Max(count, 1) };
        }

        static bool In(DateTime? date, DateTime? start, DateTime? end)
        {
            return date != null && (start == null || date.Value.Date >= start.Value.Date) && (end == null || date.Value.Date <= end.Value.Date);
        }

        static Directory Mnn(Directory name)
        {
            return name == null || (bool)Of(name, "_isMnn") ? name : ById(typeof(DrugName), Of(name, "_mnnId")) ?? name;
        }

        /// <summary>Benefits active at some time of the period.</summary>
        static IEnumerable<Directory> ActiveBenefits(DateTime start, DateTime end)
        {
            return All(typeof(Benefit)).Where(b => ((DateTime)Of(b, "_setupDate")).Date <= end.Date
                && (Of(b, "_cancelDate") == null || ((DateTime)Of(b, "_cancelDate")).Date >= start.Date));
        }

        static List<T> PrReport<T>(string[] keyFields, Func<Pr, Directory> key, Budget budget, Guid? hcuId, DateTime? writeOutStart, DateTime? writeOutEnd, DateTime? releaseStart, DateTime? releaseEnd)
            where T : new()
        {
            bool byWriteOut = writeOutStart != null || writeOutEnd != null, byRelease = releaseStart != null || releaseEnd != null;
            return Prescriptions().Where(p => key(p) != null && (budget == Budget.NotSet || budget == Budget.All || p.Budget == (byte)budget)
                    && (hcuId == null || hcuId.Equals(p["_writeOutInstitutionId"]))
                    && (!byWriteOut || In(p.WriteOut, writeOutStart, writeOutEnd)) && (!byRelease || In(p.Release, releaseStart, releaseEnd)))
                .GroupBy(key).Select(g => Row<T>(keyFields[0], Of(g.Key, "_id"), keyFields[1], Of(g.Key, "_code"), keyFields[2], keyFields[2] == "_benefitType" ? Of(g.Key, "_categoryType") : Of(g.Key, "_name"),
                    "_patientCount", (int?)g.Select(p => p.Patient).Distinct().Count(), "_writeOutPrCount", (int?)g.Count(),
                    "_releasedPrCount", (int?)g.Count(p => p.Released && (!byRelease || In(p.Release, releaseStart, releaseEnd)))))
                .ToList();
        }

        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            return PrReport<PrReportByBenefit>(new[] { "_benefitCategoryId", "_benefitCode", "_benefitType" }, p => p.Category, budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate);
        }

        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            return PrReport<PrReportByNosology>(new[] { "_deseaseId", "_deseaseCode", "_deseaseName" }, p => ById(typeof(Disease), p["_diseaseId"]), budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate);
        }

        /// <summary>Patients of the group with a benefit active in the period, by the budget of their benefits, and those served (a prescription released in the period).</summary>
        static List<T> PatientCounts<T>(Func<Directory, Directory, bool> inGroup, DateTime start, DateTime end) where T : new()
        {
            var benefits = ActiveBenefits(start, end).Select(b => new { B = b, Patient = ById(typeof(Patient), Of(b, "_patientId")), Budget = BenefitBudget(ById(typeof(BenefitCategory), Of(b, "_benefitCategoryId"))) })
                .Where(b => b.Patient != null && inGroup(b.B, b.Patient)).ToList();
            List<Directory> patients = benefits.Select(b => b.Patient).Distinct().ToList();
            Func<byte, List<Directory>> withBudget = budget => benefits.Where(b => b.Budget == budget).Select(b => b.Patient).Distinct().ToList();
            List<Directory> federal = withBudget((byte)Budget.Federal), regional = withBudget((byte)Budget.Regional);
            List<Pr> served = Prescriptions().Where(p => p.Released && In(p.Release, start, end) && patients.Contains(p.Patient)).ToList();
            Func<Func<Pr, bool>, int> count = where => served.Where(where).Select(p => p.Patient).Distinct().Count();
            return new List<T> { Row<T>("_patientCount", patients.Count, "_regionalPatientCount", regional.Count, "_federalPatientCount", federal.Count,
                "_fedPatientWithRegBudgetCount", federal.Count(f => Prescriptions().Any(p => p.Patient == f && p.Budget == (byte)Budget.Regional && In(p.WriteOut, start, end))),
                "_servedFederalPatientCount", count(p => p.Budget == (byte)Budget.Federal), "_servedRegionalPatientCount", count(p => p.Budget == (byte)Budget.Regional),
                "_servedFedPatientWithRegBudgetCount", count(p => p.Budget == (byte)Budget.Regional && federal.Contains(p.Patient)), "_servedPatientCount", count(p => true)) };
        }

        /// <summary>Prescriptions of the group's patients by pharmacological group and MNN: written out, served patients, released and their sum, per budget.</summary>
        static List<T> ByMnn<T>(Func<Pr, bool> inGroup, DateTime start, DateTime end) where T : new()
        {
            return Prescriptions().Where(p => p.Patient != null && p.Name != null && inGroup(p) && (In(p.WriteOut, start, end) || In(p.Release, start, end)))
                .GroupBy(p => Mnn(p.Name)).Select(g =>
                {
                    Directory group = ById(typeof(PharmTerGroup), Of(g.Key, "_pharmTerGroupId"));
                    Func<Budget, IEnumerable<Pr>> released = b => g.Where(p => p.Budget == (byte)b && In(p.Release, start, end));
                    Func<Budget, int> written = b => g.Count(p => p.Budget == (byte)b && In(p.WriteOut, start, end));
                    return Row<T>("_pharmCode", Of(group, "_code"), "_pharmName", Of(group, "_name"), "_mnn", Of(g.Key, "_name"),
                        "_writeoutRegPrescCount", written(Budget.Regional), "_writeoutFedPrescCount", written(Budget.Federal),
                        "_servedRegPatients", released(Budget.Regional).Select(p => p.Patient).Distinct().Count(), "_releasedRegPresCount", released(Budget.Regional).Count(),
                        "_releasedRegPresSum", released(Budget.Regional).Sum(p => p.Sum), "_servedFedPatients", released(Budget.Federal).Select(p => p.Patient).Distinct().Count(),
                        "_releasedFedPresCount", released(Budget.Federal).Count(), "_releasedFedPresSum", released(Budget.Federal).Sum(p => p.Sum));
                }).ToList();
        }

        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return PatientCounts<PensionerReport>((b, patient) => Pensioner(patient, endDate), startDate, endDate);
        }

        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return ByMnn<PensionerReportByMNN>(p => Pensioner(p.Patient, endDate), startDate, endDate);
        }

        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return PatientCounts<DisabledReport>((b, patient) => Disabled(b), startDate, endDate);
        }

        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return ByMnn<DisabledReportByMNN>(p => p.Benefit != null && Disabled(p.Benefit), startDate, endDate);
        }

        /// <summary>Prescriptions released in the period by patient's age, benefit code and sex: patients served, count released and its sum.</summary>
        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Prescriptions().Where(p => p.Released && p.Patient != null && In(p.Release, startDate, endDate))
                .GroupBy(p => new { Age = Age(p.Patient, endDate), Code = (string)Of(p.Category, "_code"), Sex = (string)Of(p.Patient, "_sex") })
                .Select(g => Row<DrugReportByCat>("_age", g.Key.Age, "_benefitCode", g.Key.Code, "_sex", g.Key.Sex, "_col3", g.Select(p => p.Patient).Distinct().Count(),
                    "_col4", (int)g.Sum(p => p.Count), "_col5", g.Sum(p => p.Sum), "_col7", g.Count(p => (bool)(Of(p.Drug, "_isEssential") ?? false))))
                .OrderBy(r => r.BenefitCode).ThenBy(r => r.Age).ToList();
        }

        /// <summary>The facts grouped level by level as the grouping lists them, each group with its totals.</summary>
        static List<GroupingResult> Group<T>(IEnumerable<T> facts, List<CustomReportGrouping> grouping, int level, Func<T, CustomReportGrouping, KeyValuePair<object, string>> key,
            Action<GroupingResult, List<T>> totals)
        {
            if (level >= grouping.Count) return null;
            return facts.GroupBy(f => key(f, grouping[level])).OrderBy(g => g.Key.Value).ThenBy(g => g.Key.Key).Select(g =>
            {
                GroupingResult result = new GroupingResult { Id = g.Key.Key, Text = g.Key.Value, List = Group(g, grouping, level + 1, key, totals) };
                totals(result, g.ToList());
                return result;
            }).ToList();
        }

        static KeyValuePair<object, string> Key(object id, object text)
        {
            return new KeyValuePair<object, string>(id, Convert.ToString(text ?? id));
        }

        /// <summary>A filter passes when absent or empty, or when it lists the value (a list) or equals it (a single value).</summary>
        static bool Pass(Dictionary<CustomReportFilters, object> filters, CustomReportFilters filter, object value)
        {
            object f;
            if (!filters.TryGetValue(filter, out f) || f == null) return true;
            IEnumerable list = f as IEnumerable;
            if (list == null || f is string)
                return filter == CustomReportFilters.Budget && Convert.ToInt32(f) % 3 == 0 || Convert.ToString(f) == Convert.ToString(value);
            List<string> items = list.Cast<object>().Select(Convert.ToString).ToList();
            return items.Count == 0 || items.Contains(Convert.ToString(value));
        }

        static DateTime? Date(Dictionary<CustomReportFilters, object> filters, CustomReportFilters filter)
        {
            object f;
            return filters.TryGetValue(filter, out f) && f != null ? (DateTime?)Convert.ToDateTime(f) : null;
        }

        /// <summary>A stock row (Stock) or one end of a document's move (Delta: + into Place, - out of it).</summary>
        class Fact
        {
            public WarehouseDrugs Pos;
            public Place Place, Other;
            public Directory Doc;
            public DateTime Date;
            public decimal Delta;
            public bool Stock;
            public object this[string field] { get { return Store.Get(Pos, field); } }
            public Directory Drug { get { return ById(typeof(Drug), this["_drugId"]); } }
        }

        /// <summary>The type of a stored document, by its class name (InvoiceDocumentCW: InvoiceCW, DeductionInvoice: WriteOff...).</summary>
        static DocumentType? DocType(Directory doc)
        {
            DocumentType type;
            return doc != null && Enum.TryParse(doc.GetType().Name.Replace("InvoiceDocument", "Invoice").Replace("DeductionInvoice", "WriteOff").Replace("Document", ""), true, out type) ? type : (DocumentType?)null;
        }

        static KeyValuePair<object, string> RemainsKey(Fact f, CustomReportGrouping grouping)
        {
            Guid? source = f.Stock ? null : f.Delta > 0 ? (f.Other == null ? null : f.Other.Organization) : f.Place.Organization;
            Guid? destination = f.Stock ? null : f.Delta > 0 ? f.Place.Organization : (f.Other == null ? null : f.Other.Organization);
            int number;
            switch (grouping)
            {
                case CustomReportGrouping.Organization: return Key(f.Place.Organization ?? Guid.Empty, Of(ById(typeof(Organization), f.Place.Organization), "_fullName"));
                case CustomReportGrouping.WarehouseDivision: return Key(f.Place.Division ?? 0, Of(ById(typeof(WarehouseDivision), f.Place.Division), "_name"));
                case CustomReportGrouping.Contractor: return Key((Guid?)f["_contractorId"] ?? Guid.Empty, f["_contractor"]);
                case CustomReportGrouping.DrugMnn: return Key((int?)Of(Mnn(ById(typeof(DrugName), Of(f.Drug, "_nameId"))), "_id") ?? 0, null);
                case CustomReportGrouping.DrugTrn: return Key((int?)Of(f.Drug, "_nameId") ?? 0, null);
                case CustomReportGrouping.Drug: return Key(f["_drugId"], Of(f.Drug, "_name"));
                case CustomReportGrouping.SourceOrganization: return Key(source ?? Guid.Empty, null);
                case CustomReportGrouping.DestinationOrganization: return Key(destination ?? Guid.Empty, null);
                case CustomReportGrouping.Price: return Key(f["_price"], null);
                case CustomReportGrouping.DrugSeries: return Key(f["_series"], null);
                case CustomReportGrouping.ExpDate: return Key((DateTime?)f["_expirationDate"] ?? DateTime.MinValue, null);
                case CustomReportGrouping.Producer: return Key((Guid?)f["_producerId"] ?? Guid.Empty, f["_producer"]);
                case CustomReportGrouping.InputDocNum: return Key(f["_inputDocumentNumber"], null);
                case CustomReportGrouping.DocumentType: return Key(null, Convert.ToString(DocType(f.Doc)));
                case CustomReportGrouping.DocumentDate: return Key(f.Stock ? (DateTime?)f["_invoiceCreatedDate"] : f.Date, null);
                case CustomReportGrouping.SchetMain:
                case CustomReportGrouping.Sort:
                case CustomReportGrouping.DocumentText: return Key(f.Stock ? "Остаток" : string.Format("№ {0} от {1:dd.MM.yyyy}", Of(f.Doc, "_docNumber") ?? Of(f.Doc, "_prescriptionNumber"), f.Date), null);
                case CustomReportGrouping.DrugCode: return Key(null, int.TryParse(Convert.ToString(f["_drugCode"]), out number) ? number.ToString() : "0");
                case CustomReportGrouping.PurchaseYear: return Key(null, f["_purchaseYear"]);
                case CustomReportGrouping.PurchasePeriod: return Key(int.TryParse(Convert.ToString(f["_purchasePeriod"]), out number) ? number : 0, f["_purchasePeriod"]);
                case CustomReportGrouping.Certificate: return Key(f["_certificateId"], f["_certificateNumber"]);
                case CustomReportGrouping.HCU: return Key((Guid?)f["_lpuId"] ?? Guid.Empty, f["_lpuName"]);
                case CustomReportGrouping.Month: return Key(new DateTime(f.Date.Year, f.Date.Month, 1), f.Date.ToString("MM.yyyy"));
                case CustomReportGrouping.FinanceSource: return Key((byte?)f["_budget"] ?? 0, null);
                case CustomReportGrouping.DrugForm: return Key((int?)Of(f.Drug, "_dosageFormId") ?? 0, Of(ById(typeof(DosageForm), Of(f.Drug, "_dosageFormId")), "_name"));
                case CustomReportGrouping.DrugGroup: return Key((int?)Of(f.Drug, "_groupId") ?? 0, Of(ById(typeof(DrugGroup), Of(f.Drug, "_groupId")), "_name"));
                default: return Key(null, "");
            }
        }

        /// <summary>Stock and moves (documents' and prescriptions' releases) of the places and drugs the filters name: balance at the start, received and issued in the period by documents of the types named, balance at its end
        /// (a place without divisions, a pharmacy, passes the division filter); with no end sent, the balance at the start date («Остаток на складе»).</summary>
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            DateTime start = (Date(filters, CustomReportFilters.StartDate) ?? DateTime.MinValue).Date, end = (Date(filters, CustomReportFilters.EndDate) ?? Date(filters, CustomReportFilters.StartDate) ?? DateTime.Today).Date;
            List<Fact> facts;
            lock (Store.Sync)
            {
                facts = All(typeof(WarehouseDrugs)).Cast<WarehouseDrugs>().Select(r => new Fact { Pos = r, Stock = true, Delta = r.Count, Date = DateTime.Today,
                    Place = new Place { Division = (int?)Store.Get(r, "_warehouseDivision_ID"), Organization = (Guid?)Store.Get(r, "_organizationId") }, Doc = DocumentTypes.Select(t => ById(t, r.DocumentId)).FirstOrDefault(d => d != null) }).ToList();
                foreach (KeyValuePair<int, List<Move>> moves in _moves)
                {
                    Directory doc = DocumentTypes.Select(t => ById(t, moves.Key)).FirstOrDefault(d => d != null);
                    DateTime date = Convert.ToDateTime(Of(doc, "_docDate") ?? DateTime.Today).Date;
                    foreach (Move m in moves.Value)
                    {
                        if (m.To != null) facts.Add(new Fact { Pos = m.Position, Place = m.To, Other = m.From, Doc = doc, Date = date, Delta = m.Count });
                        if (m.From != null) facts.Add(new Fact { Pos = m.Position, Place = m.From, Other = m.To, Doc = doc, Date = date, Delta = -m.Count });
                    }
                }
                foreach (KeyValuePair<Guid, List<Move>> released in _released)
                {
                    Directory prescription = ById(typeof(Prescription), released.Key);
                    DateTime date = ((DateTime?)Of(prescription, "_releaseDate") ?? DateTime.Today).Date;
                    facts.AddRange(released.Value.Select(m => new Fact { Pos = m.Position, Place = m.From, Doc = prescription, Date = date, Delta = -m.Count }));
                }
            }
            facts = facts.Where(f => Pass(filters, CustomReportFilters.OrganizationList, f.Place.Organization) && (f.Place.Division == null || Pass(filters, CustomReportFilters.WarehouseDivisionList, f.Place.Division))
                && Pass(filters, CustomReportFilters.DrugList, Of(f.Drug, "_groupId")) && Pass(filters, CustomReportFilters.TrnList, Of(f.Drug, "_nameId"))
                && Pass(filters, CustomReportFilters.MnnList, Of(Mnn(ById(typeof(DrugName), Of(f.Drug, "_nameId"))), "_id")) && Pass(filters, CustomReportFilters.DrugGroupList, Of(f.Drug, "_groupId"))
                && Pass(filters, CustomReportFilters.PharmacologicalGroup, Of(f.Drug, "_pharmacologicalGroupId")) && Pass(filters, CustomReportFilters.ContractorList, f["_contractorId"])
                && Pass(filters, CustomReportFilters.ProducerList, f["_producerId"]) && Pass(filters, CustomReportFilters.Budget, f["_budget"])
                && Pass(filters, CustomReportFilters.PurchaseYear, f["_purchaseYear"]) && Pass(filters, CustomReportFilters.PurchasePeriod, f["_purchasePeriod"])).ToList();
            return Group(facts, grouping.Where(g => g != CustomReportGrouping.None).ToList(), 0, RemainsKey, (r, list) =>
            {
                Func<Func<Fact, decimal>, decimal> count = part => list.Sum(part), sum = part => list.Sum(f => part(f) * f.Pos.Price);
                Func<Fact, decimal> startCount = f => f.Stock ? f.Delta : f.Date >= start ? -f.Delta : 0, finishCount = f => f.Stock ? f.Delta : f.Date > end ? -f.Delta : 0;
                Func<Fact, bool> moved = f => !f.Stock && f.Date >= start && f.Date <= end && Pass(filters, CustomReportFilters.DocumentTypeList, DocType(f.Doc));
                Func<Fact, decimal> input = f => moved(f) && f.Delta > 0 ? f.Delta : 0, output = f => moved(f) && f.Delta < 0 ? -f.Delta : 0;
                r.StartCount = count(startCount); r.StartSumPrice = sum(startCount); r.InputCount = count(input); r.InputSumPrice = sum(input);
                r.OutputCount = count(output); r.OutputSumPrice = sum(output); r.FinishCount = count(finishCount); r.FinishSumPrice = sum(finishCount);
            });
        }

        static KeyValuePair<object, string> PrescriptionKey(Pr p, CustomReportGrouping grouping)
        {
            switch (grouping)
            {
                case CustomReportGrouping.HCU: return Key(p["_writeOutInstitutionId"], null);
                case CustomReportGrouping.Pharmasy: return Key((Guid?)p["_pharmacyId"] ?? Guid.Empty, null);
                case CustomReportGrouping.Doctor:
                case CustomReportGrouping.EmployeeNo: return Key(p["_writeOutDoctorId"], null);
                case CustomReportGrouping.Patient: return Key(null, Fio(p.Patient));
                case CustomReportGrouping.Snils: return Key(null, Of(p.Patient, "_snils"));
                case CustomReportGrouping.BirthDate: return Key((DateTime?)Of(p.Patient, "_birthDate") ?? DateTime.MinValue, null);
                case CustomReportGrouping.InsurancePolicy: return Key(null, Of(p.Patient, "_policyNumber"));
                case CustomReportGrouping.BenefitCategory:
                case CustomReportGrouping.BenefitCategoryCode: return Key((Guid?)Of(p.Category, "_id") ?? Guid.Empty, Of(p.Category, "_code"));
                case CustomReportGrouping.DiseaseCode:
                case CustomReportGrouping.DiseaseName: return Key(p["_diseaseId"], null);
                case CustomReportGrouping.WriteOutDate: return Key(p.WriteOut.Date, null);
                case CustomReportGrouping.ReleaseDate: return Key(null, p.Release == null ? "" : p.Release.Value.ToString("yyyy-MM-dd"));
                case CustomReportGrouping.State: return Key(null, p["_stateText"] ?? p["_state"]);
                case CustomReportGrouping.Drug: return Key(null, Of(p.Drug, "_name") ?? Of(p.Name, "_name"));
                case CustomReportGrouping.DrugMnn: return Key((int?)Of(Mnn(p.Name), "_id") ?? 0, null);
                case CustomReportGrouping.DrugTrn: return Key((int?)Of(p.Drug, "_nameId") ?? 0, null);
                case CustomReportGrouping.Contractor: return Key(Guid.Empty, null);
                case CustomReportGrouping.Producer: return Key((Guid?)Of(p.Drug, "_producerId") ?? Guid.Empty, null);
                case CustomReportGrouping.Prescription: return Key(null, p["_prescriptionSeries"] + " " + p["_prescriptionNumber"]);
                default: return Key(null, "");
            }
        }

        /// <summary>The prescriptions the filters select, grouped: their number, the count released and its sum.</summary>
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            DateTime? writeOutStart = Date(filters, CustomReportFilters.WriteOutStartDate), releaseStart = Date(filters, CustomReportFilters.ReleaseStartDate);
            DateTime? writeOutEnd = Date(filters, CustomReportFilters.WriteOutEndDate) ?? writeOutStart, releaseEnd = Date(filters, CustomReportFilters.ReleaseEndDate) ?? releaseStart;
            Func<Pr, Budget, bool> hasBenefit = (p, budget) => All(typeof(Benefit)).Any(b => Equals(Of(b, "_patientId"), Of(p.Patient, "_id")) && BenefitBudget(ById(typeof(BenefitCategory), Of(b, "_benefitCategoryId"))) == (byte)budget);
            List<Pr> prescriptions = Prescriptions().Where(p => (writeOutStart == null || In(p.WriteOut, writeOutStart, writeOutEnd)) && (releaseStart == null || In(p.Release, releaseStart, releaseEnd))
                && Pass(filters, CustomReportFilters.HcuList, p["_writeOutInstitutionId"]) && Pass(filters, CustomReportFilters.PharmacyList, p["_pharmacyId"])
                && Pass(filters, CustomReportFilters.DoctorList, p["_writeOutDoctorId"]) && Pass(filters, CustomReportFilters.DiseaseList, p["_diseaseId"])
                && Pass(filters, CustomReportFilters.BenefitCategoryList, Of(p.Category, "_id")) && Pass(filters, CustomReportFilters.Patient, Of(p.Patient, "_id"))
                && Pass(filters, CustomReportFilters.Budget, p.Budget) && Pass(filters, CustomReportFilters.State, (byte)(PrescriptionState)p["_state"])
                && Pass(filters, CustomReportFilters.DrugList, Of(p.Drug, "_groupId")) && Pass(filters, CustomReportFilters.TrnList, Of(p.Drug, "_nameId")) && Pass(filters, CustomReportFilters.MnnList, Of(Mnn(p.Name), "_id"))
                && Pass(filters, CustomReportFilters.SevenNosology, p["_isSevenNosology"]) && Pass(filters, CustomReportFilters.NoGoods, p["_noGoods"])
                && Pass(filters, CustomReportFilters.EssentialDrug, Of(p.Drug, "_isEssential"))
                && (!filters.ContainsKey(CustomReportFilters.FederalBenefitsWithRegPrescriptions) || p.Budget == (byte)Budget.Regional && hasBenefit(p, Budget.Federal))
                && (!filters.ContainsKey(CustomReportFilters.RegionalBenefitsWithFedPrescriptions) || p.Budget == (byte)Budget.Federal && hasBenefit(p, Budget.Regional))).ToList();
            return Group(prescriptions, grouping.Where(g => g != CustomReportGrouping.None).ToList(), 0, PrescriptionKey, (r, list) =>
            {
                r.StartCount = list.Count;
                r.OutputCount = list.Sum(p => p.Count);
                r.OutputSumPrice = list.Sum(p => p.Sum);
            });
        }

        /// <summary>The pharmacy-clinic links, one row each (Pharmacy_ID, HCU_ID).</summary>
        public DataSet GetLpuPharmacyReference(Guid userId)
        {
            DataTable table = new DataTable("LpuPharmacy");
            table.Columns.Add("Pharmacy_ID", typeof(Guid));
            table.Columns.Add("HCU_ID", typeof(Guid));
            foreach (Directory link in All(typeof(HcuPharmacyAssociation)).Where(l => Of(l, "_hcuId") != null))
                table.Rows.Add(Of(link, "_pharmacyId"), Of(link, "_hcuId"));
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        /// <summary>The report views kept by no table (see Store.Query): projections of the stored benefits and prescriptions.</summary>
        internal static IEnumerable<Directory> OnlsBenefitViews()
        {
            return All(typeof(Benefit)).Select(b =>
            {
                Directory patient = ById(typeof(Patient), Of(b, "_patientId")), category = ById(typeof(BenefitCategory), Of(b, "_benefitCategoryId"));
                return (Directory)Row<ONLSBenefitView>("_id", Of(b, "_id"), "_personAge", Age(patient, DateTime.Today), "_sex", Of(patient, "_sex"),
                    "_isSevenNosology", (bool)(Of(patient, "_sevenNosology") ?? false), "_benefitCategoryCode", Of(category, "_code"), "_budget", BenefitBudget(category),
                    "_setupDate", Of(b, "_setupDate"), "_cancelDate", Of(b, "_cancelDate"));
            });
        }

        internal static IEnumerable<Directory> OnlsReportViews()
        {
            return Prescriptions().Select(p => (Directory)Row<ONLSReportView>("_id", p["_id"], "_budget", p.Budget, "_releaseDate", p.Release ?? DateTime.MinValue,
                    "_writeOutDate", p.WriteOut, "_state", (byte)(PrescriptionState)p["_state"], "_personId", (Guid)(Of(p.Patient, "_id") ?? Guid.Empty),
                    "_personAge", Age(p.Patient, p.WriteOut), "_sex", Of(p.Patient, "_sex"), "_isSevenNosology", p["_isSevenNosology"], "_benefitCategoryCode", Of(p.Category, "_code"),
                    "_benefitBudget", BenefitBudget(p.Category), "_releasePriceSum", p.Sum,
                    "_federalBenefitsCount", All(typeof(Benefit)).Count(b => Equals(Of(b, "_patientId"), Of(p.Patient, "_id")) && BenefitBudget(ById(typeof(BenefitCategory), Of(b, "_benefitCategoryId"))) == (byte)Budget.Federal)));
        }

        /// <summary>Prescriptions written out to one patient on one day by one clinic under one budget.</summary>
        internal static IEnumerable<Directory> PrescriptionMonitorings()
        {
            return Prescriptions().Where(p => p.Patient != null).GroupBy(p => new { p.Patient, p.WriteOut.Date, Org = (Guid)p["_writeOutInstitutionId"], p.Budget })
                .Select(g => (Directory)Row<PrescriptionsMonitorng>("_id", Of(g.Key.Patient, "_id"), "_fio", Fio(g.Key.Patient), "_dirthDate", (DateTime)(Of(g.Key.Patient, "_birthDate") ?? DateTime.MinValue),
                    "_snils", Of(g.Key.Patient, "_snils"), "_insurancePolicyNumber", Of(g.Key.Patient, "_policyNumber"), "_writeOutDate", g.Key.Date, "_prescriptionsCount", g.Count(),
                    "_orgId", (Guid?)g.Key.Org, "_orgName", Of(ById(typeof(Organization), g.Key.Org), "_fullName"), "_budget", g.Key.Budget));
        }
    }
}
