/*
 * Models one prescription row from a prescription database view as a read-only data-contract
 * entity for lists and printed forms. Fields marked FieldMap come straight from view columns,
 * while fields marked JoinWith are public, carry no DataMember, and name an Association property
 * plus a member of the entity it points to, such as HcuId with FullName. Getters expose the data,
 * and several compute values on read: state text from a constant list, unit price, a drug's Latin
 * name through extra queries, and a stamp built from configuration or HCU details. GetExtendEntity
 * turns the row into the full Prescription entity through DataProxy.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContractAttribute]
    [TableMap("[gtbenefit].[VW_Prescription]")]
    public class PrescriptionView : Directory<PrescriptionView>, IEntityView
    {
        /// <summary>
        /// Nullable so that an instance built without data can be told apart; GetExtendEntity
        /// refuses to load anything while it is null.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected Guid? _id = null;
        
        /// <summary>
        /// Boxing the nullable id means an empty view reports a null identifier.
        /// </summary>
        public override object Identifier { get { return _id; } }
        public Guid? Id { get { return _id; } }

        [FieldMap("IsOld")]
        [DataMember]
        protected bool _isOld;
        [FieldMap("PrescriptionSeries")]
        [DataMember]
        protected string _prescriptionSeries;
        [FieldMap("PrescriptionNumber")]
        [DataMember]
        protected string _prescriptionNumber;
        [FieldMap("WriteOutDate")]
        [DataMember]
        protected DateTime _writeOutDate;
        [FieldMap("ReleaseDate")]
        [DataMember]
        protected DateTime? _releaseDate;
        [FieldMap("PatientFIO")]
        [DataMember]
        protected string _personFio;
        [FieldMap("Patient_ID")]
        [DataMember]
        protected Guid _patientId;
        [FieldMap("DateOfBirth")]
        [DataMember]
        protected DateTime _personDateOfBirth;
        [FieldMap("Snils")]
        [DataMember]
        protected string _personSnils;
        [FieldMap("Budget")]
        [DataMember]
        protected Budget _financeSource;
        /// <summary>
        /// Has no FieldMap and nothing in this class assigns it, so PayPercent returns the default
        /// 0 unless a derived type sets it.
        /// </summary>
        protected int _payPercent;
        [FieldMap("WriteOutDoctor_ID")]
        [DataMember]
        protected Guid _writeOutDoctorId;
        [FieldMap("InsurancePolicyNumber")]
        [DataMember]
        protected string _insurancePolicy;
        [FieldMap("WriteOutFio")]
        [DataMember]
        protected string _writeOutDoctor;
        [FieldMap("WriteOutEmployeeFio")]
        [DataMember]
        protected string _writeOutEmployee;
        /// <summary>
        /// Its JoinWith attribute pairs it with the HcuId property, whose Association names
        /// Organization, and with that entity's FullName member. With no DataMember, it is not part
        /// of the serialized contract.
        /// </summary>
        [JoinWith("HcuId", "FullName")]
        public string _hcuName;
        [FieldMap("DeferDate")]
        [DataMember]
        protected DateTime? _deferDate;
        [FieldMap("ReleaseInputDate")]
        [DataMember]
        protected DateTime? _releaseInputDate;
        [JoinWith("PharmacyId", "FullName")]
        public string _pharmacyName;
        [FieldMap("ReleaseFio")]
        [DataMember]
        protected string _releaseFio;
        [FieldMap("PatientCardNumber")]
        [DataMember]
        protected string _patientCardNumber;
        [FieldMap("Address")]
        [DataMember]
        protected string _address;
        [FieldMap("BenefitCategoryCode")]
        [DataMember]
        protected string _benefitCategoryCode;
        [FieldMap("DiseaseCode")]
        [DataMember]
        protected string _diseaseCode;
        [FieldMap("DiseaseName")]
        [DataMember]
        protected string _diseaseName;
        [FieldMap("DoctorCode")]
        [DataMember]
        protected string _doctorCode;
        [FieldMap("EmployeeNumber")]
        [DataMember]
        protected string _employeeNumber;
        [JoinWith("HcuId", "Ogrn")]
        public string _organizationOGRN;
        [JoinWith("HcuId", "Code")]
        public string _hcuCode;
        [FieldMap("HcuAddress")]
        [DataMember]
        protected string _hcuAddress;
        [JoinWith("HcuId", "Phone")]
        public string _hcuPhone;
        [FieldMap("ApplicationMethod")]
        [DataMember]
        protected string _applicationMethod;
        [FieldMap("Hcu_ID")]
        [DataMember]
        protected Guid _hcuId;
        [FieldMap("Pharmacy_ID")]
        [DataMember]
        protected Guid? _pharmacyId;
        /// <summary>
        /// Stored as the enum value; StateText casts it to a byte to find its display text.
        /// </summary>
        [FieldMap("State")]
        [DataMember]
        protected PrescriptionState _state;
        [FieldMap("ExpirationDate")]
        [DataMember]
        protected string _expirationDate;
        /// <summary>
        /// Two write-out ids are kept, one for a specific Drug and one for a DrugName entry, and
        /// the drug-name getters below choose between them.
        /// </summary>
        [FieldMap("WriteOutDrug_ID")]
        [DataMember]
        protected int? _writeOutDrugId;
        [FieldMap("WriteOutDrugName_ID")]
        [DataMember]
        protected int? _writeOutDrugNameId;
        [JoinWith("WriteOutDrugId", "Name")]
        public string _writeOutDrug_RusName;
        [JoinWith("WriteOutDrugNameId", "Name")]
        public string _writeOutDrugName_RusName;
        [JoinWith("WriteOutDrugNameId", "LatinName")]
        public string _writeOutDrugName_LatinName;
        [FieldMap("WriteOutDrugDosage")]
        [DataMember]
        protected string _writeOutDrugDosage;
        [FieldMap("WriteOutDrugPacking")]
        [DataMember]
        protected int _writeOutDrugPacking;
        [FieldMap("WriteOutDrugCount")]
        [DataMember]
        protected decimal _writeOutDrugCount;
        [JoinWith("ReleaseDrugId", "Code")]
        public string _releaseDrugCode; 
        [JoinWith("ReleaseDrugId", "Name")]
        public string _releaseDrugName;
        [JoinWith("ReleaseDrugId", "IsEssential")]
        public bool _isEssential;
        [FieldMap("ReleaseDrug_ID")]
        [DataMember]
        protected int _releaseDrugId;
        [FieldMap("ReleaseDrugCount")]
        [DataMember]
        protected decimal _releaseDrugCount;
        [FieldMap("ReleasePriceSum")]
        [DataMember]
        protected decimal _releasePriceSum;
        [FieldMap("Отпущен_без_товара")]
        [DataMember]
        protected bool _noGoods;

        public bool IsOld { get { return _isOld; } }
        [Field("Серия рецепта")]
        public string PrescriptionSeries { get { return _prescriptionSeries; } }
        [Field("Номер рецепта")]
        public string PrescriptionNumber { get { return _prescriptionNumber; } }
        [Field("Дата выписки")]
        public DateTime WriteOutDate { get { return _writeOutDate; } }
        [Field("Дата отпуска")]
        public DateTime? ReleaseDate { get { return _releaseDate; } }
        [Field("ФИО")]
        public string PersonFio { get { return _personFio; } }
        public Guid PatientId { get { return _patientId; } }

        [Field("Дата рождения")]
        public DateTime PersonDateOfBirth { get { return _personDateOfBirth; } }
        [Field("СНИЛС")]
        public string PersonSnils { get { return _personSnils; } }
        public string FinanceSource { get { return _financeSource.ToString(); } }
        public int PayPercent { get { return _payPercent; } }
        public Guid WriteOutDoctorId { get { return _writeOutDoctorId; } }
        [Field("№ страхового полиса")]
        public string InsurancePolicy { get { return _insurancePolicy; } }
        [Field("Выписал врач")]
        public string WriteOutDoctor { get { return _writeOutDoctor; } }
        [Field("Ввел сотрудник")]
        public string WriteOutEmployee { get { return _writeOutEmployee; } }
        [Field("ЛПУ")]
        public string HcuName { get { return _hcuName; } }
        [Field("Дата постановки на отсрочку")]
        public DateTime? DeferDate { get { return _deferDate; } }
        public DateTime? ReleaseInputDate { get { return _releaseInputDate; } }
        /// <summary>
        /// Shows the release date only for prescriptions that carry a defer date; without one it is
        /// null even when ReleaseDate is set.
        /// </summary>
        [Field("Дата снятия с отсроченного обслуживания")]
        public DateTime? DeferredReleaseDate { get { return (!_deferDate.HasValue ? null : _releaseDate); } }
        [Field("Аптека")]
        public string PharmacyName { get { return _pharmacyName; } }
        [Field("Отпустил сотрудник")]
        public string ReleaseFio { get { return _releaseFio; } }
        public string PatientCardNumber { get { return _patientCardNumber; } }
        [Field("Адрес")]
        public string Address { get { return _address; } }
        [Field("Льготная категория")]
        public string BenefitCategoryCode { get { return _benefitCategoryCode; } }
        [Field("Код диагноза")]
        public string DiseaseCode { get { return _diseaseCode; } }
        [Field("Диагноз")]
        public string DiseaseName { get { return _diseaseName; } }
        public string DoctorCode { get { return _doctorCode; } }
        /// <summary>
        /// Uses the same five-character zero padding as elsewhere: "7" becomes "00007", and null or
        /// empty becomes an empty string.
        /// </summary>
        public string EmployeeNumber { get { return ((!string.IsNullOrEmpty(_employeeNumber)) ? _employeeNumber.PadLeft(5, '0') : ""); } }
        public string OrganizationOGRN { get { return _organizationOGRN; } }
        public string HcuCode { get { return _hcuCode; } }
        public string HcuAddress { get { return _hcuAddress; } }
        public string HcuPhone { get { return _hcuPhone; } }
        public string ApplicationMethod { get { return _applicationMethod; } }
        /// <summary>
        /// Only '\n' is replaced, so "a\r\nb" becomes "a\r b"; the plain ApplicationMethod keeps
        /// its line breaks.
        /// </summary>
        public string StrApplicationMethod { get { return this._applicationMethod.Replace('\n', ' '); } }
        
        /// <summary>
        /// Association attributes tie these ids to the entity type and key they reference; the
        /// JoinWith fields above name these properties.
        /// </summary>
        [Association(typeof(Organization), "Id")]
        public Guid HcuId { get { return _hcuId; } }
        [Association(typeof(Organization), "Id")]
        public Guid? PharmacyId { get { return _pharmacyId; } }
        public PrescriptionState State { get { return _state; } }
        [Field("Статус")]
        public string StateText
        {
            get
            {
                // Scans the constant state list linearly and returns the text whose byte Id equals
                // the state value; a state with no entry shows as an empty string.
                foreach (ByteRef item in ConstDirectory.Inst.PrescriptionStateText)
                {
                    if (item.Id == (byte)_state) return item.Value;
                }
                return "";
            }
        }
        public string ExpirationDate { get { return _expirationDate; } }
        [Association(typeof(Drug), "Id")]
        public int? WriteOutDrugId { get { return _writeOutDrugId; } }
        [Association(typeof(DrugName), "Id")]
        public int? WriteOutDrugNameId { get { return _writeOutDrugNameId; } }
        
        public string WriteOutDrug_RusName { get { return _writeOutDrug_RusName; } }
        public string WriteOutDrugName_RusName { get { return _writeOutDrugName_RusName; } }
        public string WriteOutDrugName_LatinName { get { return _writeOutDrugName_LatinName; } }
        [Field("Выписанное ЛС")]
        public string WriteOutDrugName
        {
            get
            {
                // Prefers the name joined from the specific drug and falls back to the drug-name
                // entry when that is null or empty.
                if (String.IsNullOrEmpty(_writeOutDrug_RusName))
                {
                    return _writeOutDrugName_RusName;
                }
                else
                {
                    return _writeOutDrug_RusName;
                }
            }
        }

        public string WriteOutDrugLatinName
        {
            get
            {
                // With a drug id, each read runs two queries through DataProxy: first the Drug,
                // then the DrugName its NameId points to. The joined Latin name is used only when
                // no drug id is set.
                if (_writeOutDrugId != null)
                {
                    Condition condition = new Condition("_id", Comparison.Equal, _writeOutDrugId);
                    Drug drug = Drug.Get(DataProxy, condition, 1)[0];

                    Condition conditionName = new Condition("_id", Comparison.Equal, drug.NameId);
                    DrugName name = DrugName.Get(DataProxy, conditionName, 1)[0];

                    return name.LatinName;
                }
                else
                    return _writeOutDrugName_LatinName;
            }
        }

        [Field("Дозир. выпис. ЛС")]
        public string WriteOutDrugDosage { get { return _writeOutDrugDosage; } }
        [Field("Фасовка выпис. ЛС")]
        public int WriteOutDrugPacking { get { return _writeOutDrugPacking; } }
        [Field("Выписанное кол-во")]
        public decimal WriteOutDrugCount { get { return _writeOutDrugCount; } }
        public string ReleaseDrugCode { get { return _releaseDrugCode; } }
        [Field("Отпущенное ЛС")]
        public string ReleaseDrugName { get { return _releaseDrugName; } }
        [Field("ЖВНЛС")]
        public bool IsEssential { get { return _isEssential; } }
        [Association(typeof(Drug), "Id")]
        public int ReleaseDrugId { get { return _releaseDrugId; } }
        [Field("Отпущенное кол-во")]
        public decimal ReleaseDrugCount { get { return _releaseDrugCount; } }
        /// <summary>
        /// Derives the unit price from the sum, so a sum of 150 over a count of 3 gives 50; a count
        /// of 0 yields null instead of dividing by zero.
        /// </summary>
        [Field("Цена за ед.")]
        public decimal? Price { get { return (_releaseDrugCount == 0 ? null : ((decimal?)(_releasePriceSum / _releaseDrugCount))); } }
        [Field("Сумма")]
        public decimal ReleasePriceSum { get { return _releasePriceSum; } }
        /// <summary>
        /// Zero while nothing is released.
        /// </summary>
        public decimal ReleasePrice { get { return _releaseDrugCount == 0 ? 0 : _releasePriceSum / _releaseDrugCount; } }
        [Field("Без списания")]
        public bool NoGoods { get { return _noGoods; } }

        /// <summary>
        /// Each read opens the executable's configuration again and, when AutoStamp is false, reads
        /// the stamp file again. Any failure inside is rethrown as a general Exception with the
        /// original as its inner exception; this covers an unparsable AutoStamp value, a missing
        /// StampFilePaht key and an unreadable file.
        /// </summary>
        public string Stamp
        {
            get
            {
                string resultStamp = "";
                try
                {
                    var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                    bool isAutoStamp = true;
                    // AutoStamp is read only when that key is present; otherwise the auto stamp
                    // is used.
                    if (config.AppSettings.Settings["AutoStamp"] != null)
                        isAutoStamp = Boolean.Parse(config.AppSettings.Settings["AutoStamp"].Value);
                    if (!isAutoStamp)
                    {
                        // The path is plain concatenation of the base directory, a backslash and
                        // the configured relative path.
                        var path = AppDomain.CurrentDomain.BaseDirectory + @"\" + config.AppSettings.Settings["StampFilePaht"].Value;
                        System.IO.StreamReader stampFile = new System.IO.StreamReader(path);
                        // The whole file content becomes the stamp and is trimmed like the
                        // automatic one.
                        resultStamp = stampFile.ReadToEnd();
                        stampFile.Close();

                    }
                    else
                    {
                        // Null parts concatenate as empty strings: with name "A", no address and
                        // phone "1", the result is "A  1", and the final Trim strips only the
                        // outer spaces.
                        resultStamp = HcuName + " " + HcuAddress + " " + HcuPhone;
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Произошла ошибка при получении штампа", ex);
                }
                return resultStamp.Trim();
            }
        }

        public PrescriptionView(IBenefitProxy proxy)
            : base(proxy)
        {
        }
        public PrescriptionView() : base(null)
        {
        }

        public virtual Entity GetExtendEntity()
        {
            if (!_id.HasValue)
                throw new ArgumentNullException("Невозможно загрузить сущность Prescription, так как сущность PrescriptionView не содержит данных.", (Exception)null);
            // Loads the full entity by the same Guid through DataProxy; the method is virtual, so
            // a derived view can return something else.
            return Prescription.Load(DataProxy, _id.Value);
        }
        public virtual Type GetExtendEntityType()
        {
            // Names the same type that GetExtendEntity returns.
            return typeof(Prescription);
        }
    }
}
