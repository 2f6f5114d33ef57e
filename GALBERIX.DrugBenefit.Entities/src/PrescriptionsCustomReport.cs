/*
 * Builds a prescriptions report grouped by a user-chosen list of groupings. The proxy returns a
 * tree of grouping results. GetPrescriptions either flattens that tree into one row per leaf path
 * or, when a visual grouping is chosen, keeps that grouping as a top level and flattens each
 * group's subtree into its Child list. Each row holds the field values of every level on its path
 * plus the totals of its deepest level. Display names are then filled from the id properties
 * through JoinWith.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    public class PrescriptionsCustomReport : Directory<PrescriptionsCustomReport>
    {
        #region Поля "одиночные"
        /// <summary>
        /// Each JoinWith field names an id property and a column of the associated entity;
        /// Directory.JoinWith fills these strings from that id.
        /// </summary>
        [JoinWith("Hcu_ID", "FullName")]
        public string _hcuName;

        [JoinWith("Pharmacy_ID", "FullName")]
        public string _pharmasyName;

        [JoinWith("Contractor_ID", "FullName")]
        public string _contractor;

        [JoinWith("DrugProducer_ID", "FullName")]
        public string _drugProducer;

        [JoinWith("WriteOutDoctor_ID", "PersonFio")]
        public string _writeOutFio;

        [JoinWith("WriteOutDoctor_ID", "EmployeeNo")]
        public string _employeeNo;
        
        [JoinWith("BenefitCategory_ID", "Name")]
        public string _benefitCategory;

        [JoinWith("BenefitCategory_ID", "Code")]
        public string _benefitCategoryCode;

        [JoinWith("Disease_ID", "Name")]
        public string _diseaseName;

        [JoinWith("Disease_ID", "Code")]
        public string _diseaseCode;

        [JoinWith("TrnId", "Name")]
        public string _trn;

        [JoinWith("MnnId", "Name")]
        public string _mnn;
        #endregion

        /// <summary>
        /// Throws when read, since report rows have no key.
        /// </summary>
        public override object Identifier
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Текст для группировки
        /// </summary>
        public string GroupText { get; set; }

        public List<PrescriptionsCustomReport> Child { get; set; }

        public decimal PrescritionsCount { get; set; }

        public decimal? DrugCount { get; set; }
        public decimal? DrugSumPrice { get; set; }

        public string PatientFio { get; set; }
        public string Snils { get; set; }
        public string InsurancePolicyNumber { get; set; }
        public DateTime? BirthDate { get; set; }

        public DateTime? ReleaseDate { get; set; }

        public DateTime WriteOutDate { get; set; }

        public string State { get; set; }
        /// <summary>
        /// Источник финансирования
        /// </summary>
        public byte Budget { get; set; }

        public bool Nosology { get; set; }

        /// <summary>
        /// Наименование ЛС
        /// </summary>
        public string DrugName { get; set; }

        public string Prescription { get; set; }


        #region Навигационные поля

        /// <summary>
        /// Id properties carry Association attributes naming the entity that JoinWith looks up; the
        /// name properties beside them only read the joined fields.
        /// </summary>
        [Association(typeof(OrganizationView), "Id")]
        public Guid Hcu_ID { get; set; }
        public string HCUName { get { return _hcuName; } }
        
        [Association(typeof(OrganizationView), "Id")]
        public Guid Pharmacy_ID { get; set; }
        public string PharmasyName { get { return _pharmasyName; } }

        [Association(typeof(OrganizationView), "Id")]
        public Guid Contractor_ID { get; set; }
        public string Contractor { get { return _contractor; } }

        [Association(typeof(OrganizationView), "Id")]
        public Guid DrugProducer_ID { get; set; }
        public string DrugProducer { get { return _drugProducer; } }

        [Association(typeof(DoctorView), "Id")]
        public Guid WriteOutDoctor_ID { get; set; }
        public string WriteOutFio { get { return _writeOutFio; } }
        public string EmployeeNo { get { return _employeeNo; } }

        [Association(typeof(BenefitCategory), "Id")]
        public Guid BenefitCategory_ID { get; set; }
        public string BenefitCategory { get { return _benefitCategory; } }
        public string BenefitCategoryCode { get { return _benefitCategoryCode; } }

        [Association(typeof(Disease), "Id")]
        public Guid Disease_ID { get; set; }
        public string DiseaseName { get { return _diseaseName; } }
        public string DiseaseCode { get { return _diseaseCode; } } 

        [Association(typeof(DrugName), "Id")]
        public int TrnId { get; set; }
        public string TRN { get { return _trn; } }

        [Association(typeof(DrugName), "Id")]
        public int MnnId { get; set; }
        public string MNN { get { return _mnn; } }

        #endregion

        #region Методы

        /// <summary>
        /// Устанавливает количество рецептов и суммарные значения по препаратам
        /// </summary>
        /// <param name="item"></param>
        public void SetTotals(GroupingResult item)
        {
            // Overwrites all three totals, so a row reused for a deeper level keeps the deepest
            // level's counts and sums.
            PrescritionsCount = item.StartCount;
            DrugCount = item.OutputCount;
            DrugSumPrice = item.OutputSumPrice;
        }

        /// <summary>
        /// Установить поле по результату
        /// </summary>
        /// <param name="grouping"></param>
        /// <param name="result"></param>
        public void SetField(CustomReportGrouping grouping, GroupingResult result)
        {
            // Stores the grouping key in the matching property. Unboxing result.Id needs the exact
            // type (Guid, DateTime or int), or it throws InvalidCastException.
            switch (grouping)
            {
                case CustomReportGrouping.HCU:
                    Hcu_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Pharmasy:
                    Pharmacy_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Doctor:
                    WriteOutDoctor_ID = (Guid)result.Id;
                    break;
                // Grouping by doctor or by employee number both store the doctor id; JoinWith then
                // supplies the name and the number from the same doctor.
                case CustomReportGrouping.EmployeeNo:
                    WriteOutDoctor_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Patient:
                    PatientFio = result.Text;
                    break;
                case CustomReportGrouping.Snils:
                    Snils = result.Text;
                    break;
                case CustomReportGrouping.BirthDate:
                    BirthDate = (DateTime)result.Id;
                    break;
                case CustomReportGrouping.InsurancePolicy:
                    InsurancePolicyNumber = result.Text;
                    break;
                case CustomReportGrouping.BenefitCategory:
                    BenefitCategory_ID = (Guid)result.Id;
                    break;
                // Category and category code, like disease name and code below, share one id
                // property; which label is shown depends only on the property read.
                case CustomReportGrouping.BenefitCategoryCode:
                    BenefitCategory_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.DiseaseCode:
                    Disease_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.DiseaseName:
                    Disease_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.WriteOutDate:
                    WriteOutDate = (DateTime)result.Id;
                    break;
                case CustomReportGrouping.ReleaseDate:
                    // Release date arrives as text. An empty string leaves ReleaseDate null; any
                    // other text is parsed with DateTime.Parse under the current culture and
                    // throws if unparseable.
                    if (result.Text != "")
                        ReleaseDate = DateTime.Parse(result.Text);
                    break;
                case CustomReportGrouping.State:
                    State = result.Text;
                    break;
                case CustomReportGrouping.Drug:
                    DrugName = result.Text;
                    break;
                case CustomReportGrouping.DrugMnn:
                    MnnId = (int)result.Id;
                    break;
                case CustomReportGrouping.DrugTrn:
                    TrnId = (int)result.Id;
                    break;
                case CustomReportGrouping.Contractor:
                    Contractor_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Producer:
                    DrugProducer_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Prescription:
                    Prescription = result.Text;
                    break;
                // Any grouping without a case here, including None, raises a
                // BusinessLogicException naming the grouping.
                default:
                    throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
            }
        }

        /// <summary>
        /// Sets the label of each top-level row. Only the Drug grouping has a case (the drug name);
        /// any other grouping throws BusinessLogicException on the first row. An empty list
        /// therefore never throws.
        /// </summary>
        private static void SetGroupText(CustomReportGrouping grouping, List<PrescriptionsCustomReport> prescriptions)
        {
            foreach (PrescriptionsCustomReport result in prescriptions)
            {
                switch (grouping)
                {
                    case CustomReportGrouping.Drug:
                        result.GroupText = result.DrugName; break;
                    default:
                        throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
                }
            }
        }

        public PrescriptionsCustomReport Clone()
        {
            // MemberwiseClone is shallow: the copy shares the Child list reference with the
            // source, while value and string fields are copied.
            var result = (PrescriptionsCustomReport)this.MemberwiseClone();
            return result;
        }

        #endregion

        #region Рецепты

        public static List<PrescriptionsCustomReport> GetPrescriptions(IBenefitProxy proxy, List<CustomReportGrouping> grouping, CustomReportGrouping visualGrouping,
            Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            // Changes the caller's list in place: the visual grouping is moved to the front. For
            // [Drug, HCU, Patient] with visual HCU, the list becomes [HCU, Drug, Patient]. With
            // None, Remove finds nothing and the order is kept.
            grouping.Remove(visualGrouping);
            if (visualGrouping != CustomReportGrouping.None)
                grouping.Insert(0, visualGrouping);
            
            var resultList = proxy.GetPrescriptionCustomReport(grouping, filters, userId);
            List<PrescriptionsCustomReport> prescriptions = null;

            // With a visual grouping, Convert also removes the first grouping from the list. The
            // flat path starts at level 0 with no parent row.
            if (visualGrouping != CustomReportGrouping.None)
                prescriptions = Convert(resultList, grouping);
            else
                prescriptions = ConvertLevel(resultList, grouping, 0, null, null);

            // Joins the top-level rows first; their Child lists need separate JoinWith calls, and
            // only the visual path creates them.
            Directory.JoinWith(proxy, prescriptions);
            if (visualGrouping != CustomReportGrouping.None)
            {
                foreach (var item in prescriptions)
                {
                    if (item.Child != null)
                    {
                        Directory.JoinWith(proxy, item.Child);
                    }
                }

                // Runs after the joins, although the Drug label uses DrugName, which SetField
                // fills directly.
                SetGroupText(visualGrouping, prescriptions);
            }
            return prescriptions;
        }

        /// <summary>
        /// Конвертирует список GroupingResult в список PrescriptionsCustomReport
        /// </summary>
        /// <param name="groupingResult">Список результата</param>
        /// <param name="grouping">Группировка</param>
        /// <returns></returns>
        private static List<PrescriptionsCustomReport> Convert(List<GroupingResult> groupingResult, List<CustomReportGrouping> grouping)
        {
            // A null proxy result is passed through as null, not as an empty list.
            if (groupingResult == null)
                return null;
            List<PrescriptionsCustomReport> result = new List<PrescriptionsCustomReport> { };
            // Takes the first grouping for this level and removes it, so the child conversion
            // starts its levels at the next grouping; this mutation is the reason ConvertLevel
            // gets level 0.
            CustomReportGrouping groupingValue = grouping[0];
            grouping.RemoveAt(0);
            foreach (GroupingResult item in groupingResult)
            {
                PrescriptionsCustomReport prescriptionCustomReport = new PrescriptionsCustomReport();
                prescriptionCustomReport.SetField(groupingValue, item);
                prescriptionCustomReport.SetTotals(item);
                if (item.List != null && item.List.Count > 0)
                {
                    // Flattens each group's subtree independently into its own Child list, one row
                    // per leaf path.
                    prescriptionCustomReport.Child = ConvertLevel(item.List, grouping, 0, null, null);
                }
                result.Add(prescriptionCustomReport);
            }
            return result;
        }

        /// <summary>
        /// Flattens a grouping tree into rows by depth-first walk, with level indexing into
        /// grouping. Example: HCU A with doctors D1 (patients P1, P2) and D2 (patient P3). Row R is
        /// created for A. R is reused for D1 and again for P1; P2 gets a clone of R inserted after
        /// R. Back at the doctor level, insertAt moves past the added row, D2 gets a clone placed
        /// next, and P3 reuses that clone. The result is A/D1/P1, A/D1/P2, A/D2/P3.
        /// </summary>
        private static List<PrescriptionsCustomReport> ConvertLevel(List<GroupingResult> prescriptions, List<CustomReportGrouping> grouping, int level,
            List<PrescriptionsCustomReport> result, PrescriptionsCustomReport current)
        {
            if (result == null)
                result = new List<PrescriptionsCustomReport> { };
            
            bool isFirst = false;
            int insertAt = 0;
            foreach (var item in prescriptions)
            {
                PrescriptionsCustomReport report = null;
                // Only at the top level is a fresh row created and appended for each item.
                if (current == null) // Первый уровень иерархии
                {
                    report = new PrescriptionsCustomReport();
                    result.Add(report);
                }
                else if (result.Contains(current) && !isFirst)
                {
                    // The first child reuses the parent row itself, so the parent never stays as a
                    // row of its own. The insert position points just after it.
                    report = current;
                    isFirst = true;
                    insertAt = result.IndexOf(current) + 1;
                }
                else if (result.Contains(current))
                {
                    if (isFirst)
                    {
                        // Later children copy the parent row, with the parent-level fields already
                        // set, and go after the rows of the earlier children. Fields of this level
                        // and deeper levels are then overwritten.
                        report = current.Clone();
                        result.Insert(insertAt++, report);
                    }
                }

                // Sets this level's field over whatever the reused or cloned row carried from a
                // sibling.
                report.SetField(grouping[level], item);
                report.SetTotals(item);
                if (item.List != null && item.List.Count > 0)
                {
                    int countBefore = result.Count;
                    result = ConvertLevel(item.List, grouping, level + 1, result, report);
                    // Moves the insert position past every row that the deeper recursion added, so
                    // the next sibling's clone goes after them and keeps the rows in tree order.
                    insertAt += result.Count - countBefore;
                }
            }
            return result;
        }
        #endregion
    }
}
