/*
 * Read-only, serializable projection of one benefit row from the [gtbenefit].[VW_Benefit] view,
 * which also carries patient, diagnosis, document and doctor details. Each field pairs a FieldMap
 * column name with DataMember, so it can be loaded from the view and sent through a data contract.
 * Each property just returns its field, except the derived BenefitPayPercent and Document. Because
 * the class carries CacheableAttribute, DirectoryCache can keep its query results in its query
 * cache until the attribute's TimeOut passes. GetExtendEntity turns the view row back into the
 * full Benefit entity through the data proxy.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [Cacheable(20)]
    [TableMap("[gtbenefit].[VW_Benefit]")]
    [DataContract]
    public class BenefitView : Directory<BenefitView>, IEntityView
    {
        #region Конструкторы

        /// <summary>
        /// Passes a null proxy to the base. GetExtendEntity hands DataProxy to the Benefit lookup,
        /// so an object made here needs a proxy assigned before that call.
        /// </summary>
        public BenefitView(): base(null)
        {
        }

        public BenefitView(Guid patient, IBenefitProxy proxy): base (proxy)
        {
        }

        #endregion

        #region Поля

        #region Реквизиты

        [DataMember]
        [FieldMap("Active")]
        protected bool _active;

        #region Пациент

        [DataMember]
        [FieldMap("Fio")]
        private string _patientFio;

        [DataMember]
        [FieldMap("DateOfBirth")]
        private DateTime _patientBirth;

        [DataMember]
        [FieldMap("Snils")]
        private string _patientSnils;

        [DataMember]
        [FieldMap("InsurancePolicyNumber")]
        private string _patientPolicyNumber;

        #endregion

        #region Идентификаторы

        [DataMember]
        [FieldMap("id")]
        protected Guid _id;

        [DataMember]
        [FieldMap("Patient_ID")]
        protected Guid _patientId;

        [DataMember]
        [FieldMap("BenefitCategoryType")]
        protected string _benefitCategoryType;

        [DataMember]
        [FieldMap("BenefitTextView")]
        private string _benefitTextView;

        /// <summary>
        /// The only nullable date here: CancelDate passes a null through unchanged, while SetupDate
        /// always holds a value.
        /// </summary>
        [DataMember]
        [FieldMap("CancelDate")]
        protected DateTime? _cancelDate;

        [DataMember]
        [FieldMap("SetupDate")]
        protected DateTime _setupDate;

        /// <summary>
        /// Held as read from the view. The public BenefitPayPercent scales it by 100, so a
        /// condition on this field must use the unscaled value.
        /// </summary>
        [DataMember]
        [FieldMap("BenefitPayPercent")]
        protected Decimal _benefitPayPercent;

        [DataMember]
        [FieldMap("BenefitCategory_ID")]
        protected Guid _benefitCategoryId;

        [DataMember]
        [FieldMap("BenefitCategoryCode")]
        private string _benefitCategoryCode;

        [DataMember]
        [FieldMap("Disease_ID")]
        protected Guid _diseaseId;

        [DataMember]
        [FieldMap("DiseaseCode")]
        private string _diseaseCode;

        [DataMember]
        [FieldMap("DiseaseName")]
        private string _diseaseName;

        [DataMember]
        [FieldMap("SetupDoctor_ID")]
        protected Guid _setupDoctorId;

        [DataMember]
        [FieldMap("CancelDoctor_ID")]
        protected Guid _cancelDoctorId;

        [DataMember]
        [FieldMap("BenefitDocumentType_ID")]
        protected Guid _documentTypeId;

        [DataMember]
        [FieldMap("DocumentType")]
        protected string _documentType;

        [DataMember]
        [FieldMap("Series")]
        protected string _documentSeries;

        [DataMember]
        [FieldMap("Number")]
        protected string _documentNumber;

        [DataMember]
        [FieldMap("SetupDoctor")]
        protected string _setupDoctor;

        [DataMember]
        [FieldMap("SetupHcu_ID")]
        protected Guid _setupHcuId;

        [DataMember]
        [FieldMap("CancelReason_ID")]
        protected Guid _cancelReasonId;

        #endregion

        #endregion

        #region Адрес

        [DataMember]
        [FieldMap("ActualAddress")]
        protected String _actualAddress;

        [DataMember]
        [FieldMap("RegistrationAddress")]
        protected String _registrationAddress;

        #endregion

        #endregion

        #region Свойства

        #region Реквизиты

        /// <summary>
        /// Properties with a Field attribute carry a Russian display caption. Those without one,
        /// such as PatientPolicyNumber and the id properties, have none.
        /// </summary>
        [Field("Действует")]
        public bool Active
        {
            get { return _active; }
        }

        #region Пациент

        [Field("ФИО")]
        public string PatientFIO
        {
            get { return _patientFio; }
        }

        [Field("Дата рождения")]
        public DateTime PatientBirth
        {
            get { return _patientBirth; }
        }

        [Field("СНИЛС")]
        public string PatientSnils
        {
            get { return _patientSnils; }
        }

        public string PatientPolicyNumber
        {
            get { return _patientPolicyNumber; }
        }

        #endregion

        #region Идентификаторы

        public Guid Id
        {
            get { return _id; }
        }

        public Guid PatientId
        {
            get { return _patientId; }
        }

        [Field("Вид льготы")]
        public string BenefitCategoryType
        {
            get { return _benefitCategoryType; }
        }

        [Field("Льготная категория")]
        public string BenefitTextView
        {
            get { return _benefitTextView; }
        }

        [Field("Дата снятия с учета")]
        public DateTime? CancelDate
        {
            get { return _cancelDate; }
        }

        [Field("Дата постановки")]
        public DateTime SetupDate
        {
            get { return _setupDate; }
        }

        /// <summary>
        /// Multiplies the stored value by 100: a stored 0.5 returns 50, and a stored 1 returns 100.
        /// </summary>
        public decimal BenefitPayPercent
        {
            get { return _benefitPayPercent * 100; }
        }

        public Guid BenefitCategoryId
        {
            get { return _benefitCategoryId; }
        }

        public string BenefitCategoryCode
        {
            get { return _benefitCategoryCode; }
        }

        public Guid DiseaseId
        {
            get { return _diseaseId; }
        }

        [Field("Код диагноза")]
        public string DiseaseCode
        {
            get { return _diseaseCode; }
        }

        [Field("Диагноз")]
        public string DiseaseName
        {
            get { return _diseaseName; }
        }

        public Guid SetupDoctorId
        {
            get { return _setupDoctorId; }
        }

        public Guid CancelDoctorId
        {
            get { return _cancelDoctorId; }
        }

        public Guid DocumentTypeId
        {
            get { return _documentTypeId; }
        }

        [Field("Вид документа")]
        public string DocumentType
        {
            get { return _documentType; }
        }

        [Field("Серия документа")]
        public string DocumentSeries
        {
            get { return _documentSeries; }
        }

        [Field("Номер документа")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        [Field("Поставил на учет")]
        public string SetupDoctor
        {
            get { return _setupDoctor; }
        }

        public Guid CancelReasonId
        {
            get { return _cancelReasonId; }
        }

        #endregion

        #endregion

        #region Адрес

        public String ActualAddress
        {
            get { return _actualAddress; }
        }

        public String RegistrationAddress
        {
            get { return _registrationAddress; }
        }

        #endregion

        /// <summary>
        /// Joins series and number with one space. C# concatenation treats a null part as empty, so
        /// a missing series gives a leading space before the number, and both missing give a single
        /// space.
        /// </summary>
        public string Document
        {
            get
            {
                return DocumentSeries + " " + DocumentNumber;
            }
        }

        /// <summary>
        /// Boxes the Guid id as the base class's generic identifier.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Looks up the full Benefit by comparing its _id field with this row's id, so Benefit must
        /// have a field by that exact name. Only a single match is returned; zero matches and
        /// several matches both reach the throw.
        /// </summary>
        public Entity GetExtendEntity()
        {
            var list = Directory<Benefit>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            if (list.Count == 1)
                return list[0];
            throw new Exception("По одному идентификатору найдено более одной льготы");
        }
        /// <summary>
        /// Names the type that GetExtendEntity returns, without loading anything.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof (Benefit);
        }

        #endregion
    }
}
