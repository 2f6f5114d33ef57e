using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Сущность "Пациент"
    /// </summary>
    [Cacheable(600)]
    [DataContract]
    [TableMap("[gtbenefit].[VW_Patient]")]
    public class Patient : Directory<Patient>
    {
        #region Поля
        /// <summary>
        /// Идентификатор пациента
        /// </summary>
        [FieldMap("id")]
        [DataMember] 
        protected Guid? _id = null;
        /// <summary>
        /// Фамилия пациента
        /// </summary>
        [FieldMap("Фамилия")]
        [DataMember] 
        protected string _lastName = null;
        /// <summary>
        /// Имя пациента
        /// </summary>
        [FieldMap("Имя")]
        [DataMember] 
        protected string _firstName = null;
        /// <summary>
        /// Отчество пациента
        /// </summary>
        [FieldMap("Отчество")]
        [DataMember] 
        protected string _secondName = null;
        /// <summary>
        /// Дата рождения
        /// </summary>
        [FieldMap("DateOfBirth")]
        [DataMember] 
        protected DateTime? _birthDate = null;
        /// <summary>
        /// Номер СНИЛС пациента
        /// </summary>
        [FieldMap("Snils")]
        [DataMember] 
        protected string _snils = null;
        /// <summary>
        /// Пол
        /// </summary>
        [FieldMap("Sex")]
        [DataMember] 
        protected string _sex = null;
        /// <summary>
        /// Название страховой компании
        /// </summary>
        [DataMember] 
        protected string _insuranceCompany = null;
        /// <summary>
        /// Идентификатор страховой компании
        /// </summary>
        [FieldMap("InsuranceComoany_ID")]
        [DataMember] 
        protected Guid? _insuranceCompanyId = null;
        /// <summary>
        /// Серия страхового полиса
        /// </summary>
        [FieldMap("InsurancePolicySeries")]
        [DataMember] 
        protected string _policySeries = null;
        /// <summary>
        /// Номер страхового полиса
        /// </summary>
        [FieldMap("InsurancePolicyNumber")]
        [DataMember] 
        protected string _policyNumber = null;
        /// <summary>
        /// Идентификатор страхового полиса
        /// </summary>
        [FieldMap("InsurancePolicy_ID")]
        [DataMember]
        private Guid _insurancePolicyId;
        /// <summary>
        /// Номер страхового полиса - создается автоматически при вставке нового пациента
        /// </summary>
        [DataMember] 
        protected string _cardNumber = null;
        /// <summary>
        /// Фактический адрес
        /// </summary>
        [FieldMap("ActualAddress")]
        [DataMember] 
        protected string _actualAddress = null;
        /// <summary>
        /// Адрес регистрации
        /// </summary>
        [FieldMap("RegistrationAddress")]
        [DataMember] 
        protected string _registrationAddress = null;
        /// <summary>
        /// Признак того, относится ли пациент к категории 7 нозологий
        /// </summary>
        [FieldMap("7_нозологий")]
        [DataMember]
        protected bool _sevenNosology;
        /// <summary>
        /// Признак того, является ли пациент иногородним
        /// </summary>
        [DataMember]
        [FieldMap("Иногородний")]
        protected bool _fromAnotherTown;
        /// <summary>
        /// Признак того, отказался ли пациент от льгот
        /// </summary>
        [FieldMap("Отказался_от_льгот")]
        [DataMember]
        protected bool _recusant;

        /// <summary>
        /// Not a DataMember, so benefits are fetched again after deserialization.
        /// </summary>
        private List<Benefit> _benefits;

        #endregion

        #region Свойства

        /// <summary>
        /// Boxed nullable id; null until the first save.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Льготы пациента
        /// </summary>
        public List<Benefit> Benefits
        {
            get
            {
                // Loaded once and then cached; later changes in the database are not seen by this
                // instance. A patient that has not been saved queries with a null id.
                if(_benefits == null)
                {
                    _benefits = Benefit.Get(DataProxy, new Condition("_patientId", Comparison.Equal, this.Id));
                }
                return _benefits;
            }
        }
        #endregion
        #region Конструкторы
        /// <summary>
        /// Создает новый экземпляр класса Patient
        /// </summary>
        public Patient()
            : base(null)
        { }

        /// <summary>
        /// Создает новый экземпляр класса Patient
        /// </summary>
        /// <param name="proxy">прокси для соединения с БД</param>
        public Patient(IBenefitProxy proxy) 
            : base(proxy)
        {
        }

        /// <summary>
        /// Выгружает пациента по идентификатору
        /// </summary>
        /// <param name="proxy">прокси</param>
        /// <param name="id">идентификатор</param>
        /// <returns>найденный пациент</returns>
        public static Patient Load(IBenefitProxy proxy, Guid id)
        {
            // Uses the class-level Get with the proxy passed in, not an instance proxy.
            List<Patient> patients = Patient.Get(proxy, new Condition("_id", Comparison.Equal, id));
            // A missing patient and a duplicate id both throw the same exception.
            if (patients.Count != 1)
            {
                throw new Exception("Пациент не найден или найдено более одного пациента");
            }
            return patients[0];
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Возвращает или задает идентификатор пациента
        /// </summary>
        public Guid? Id
        {
            get { return _id; }
            set { _id = value;}
        }
        /// <summary>
        /// Фио полностью
        /// </summary>
        [Field("ФИО")]
        public string PersonFio
        {
            // Joins the three name parts with spaces; a null patronymic leaves a trailing space.
            get { return _lastName + " " + _firstName + " " + _secondName;}
        }
        /// <summary>
        /// Возвращает или задает фамилию пациента
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задана фамилия пациента")]
        [StringLengthValidator(1, 256, MessageTemplate = "Фамилия должна содержать не менее одного символа")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; Saved = false; }
        }
        /// <summary>
        /// Возвращает или задает имя пациента
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задано имя пациента")]
        [StringLengthValidator(1, 256, MessageTemplate = "Имя должно содержать не менее одного символа")]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; Saved = false; }
        }
        /// <summary>
        /// Возвращает или задает отчество
        /// </summary>
        public string SecondName
        {
            get { return _secondName; }
            set { _secondName = value; Saved = false; }
        }
        /// <summary>
        /// Возвращает или задает дату рождения пациента
        /// </summary>
        [Field("Дата рождения")]
        [DateTimeBelowEqualsTodayValidator(MessageTemplate = "Дата рождения больше сегодняшней", Ruleset = "Remove")]
        [NotNullValidator(MessageTemplate = "Не задана дата рождения")]
        public DateTime? PersonBirthDate
        {
            get { return _birthDate; }
            set { _birthDate = value; Saved = false;}
           
        }
        /// <summary>
        /// Возвращает или задает номер СНИЛС пациента
        /// </summary>
        public string PersonSnils
        {
            get { return _snils; }
            // Strips dashes and spaces, e.g. "123-456-789 01" becomes "12345678901". Assigning
            // null throws.
            set { _snils = value.Replace("-", "").Replace(" ", ""); Saved = false; }
        }
        /// <summary>
        /// Возвращает или задает пол пациента
        /// </summary>
        [Field("Пол")]
        [NotNullValidator(MessageTemplate = "Не задан пол пациента")]
        public string Sex
        {
            get { return _sex; }
            set { _sex = value; Saved = false; }
        }
        /// <summary>
        /// Название страховой компании
        /// </summary>
        public string InsuranceCompany
        {
            // Read-only and not mapped to any column, so it stays null unless it is set through
            // serialization.
            get { return _insuranceCompany; }
        }
        /// <summary>
        /// Идентификатор страховой компании
        /// </summary>
        public Guid? InsuranceCompanyId
        {
            get { return _insuranceCompanyId; }
            // The insurance setters do not clear Saved, so changes to these fields alone leave the
            // entity marked as saved.
            set { _insuranceCompanyId = value; }
        }
        /// <summary>
        /// Серия страхового полиса
        /// </summary>
        public string PolicySeries
        {
            get { return _policySeries; }
            set { _policySeries = value;}
        }
        /// <summary>
        /// Возвращает или задает номер страхового полиса
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задан номер полиса пациента")]
        [StringLengthValidator(1, 256, MessageTemplate = "Номер полиса должен содержать не менее одного символа")]
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set { _policyNumber = value; Saved = false; }
        }
        /// <summary>
        /// Идентификатор страхового полиса
        /// </summary>
        public Guid InsurancePolicyId
        {
            get { return _insurancePolicyId; }
            set { _insurancePolicyId = value; }
        }
        /// <summary>
        /// Номер страхового полиса - создается автоматически при вставке нового пациента
        /// </summary>
        public string CardNumber
        {
            // Mapped to no column and has no setter, so it is filled only through serialization.
            get{return _cardNumber;}
        }
        /// <summary>
        /// Возвращает или задает фактический адрес
        /// </summary>
        public string ActualAddress
        {
            get { return _actualAddress; }
            set { _actualAddress = value; Saved = false; }
        }
        /// <summary>
        /// Возвращает или задает адрес регистрации
        /// </summary>
        public string RegistrationAddress
        {
            get { return _registrationAddress; }
            set { _registrationAddress = value; Saved = false; }
        }
        /// <summary>
        /// Признак того, относится ли пациент к категории 7 нозологий
        /// </summary>
        [Field("7 нозологий")]
        public bool SevenNosology
        {
            get { return _sevenNosology; }
            set { _sevenNosology = value; Saved = false; }
        }
        /// <summary>
        /// Признак того, является ли пациент иногородним
        /// </summary>
        [Field("Иногородний")]
        public bool FromAnotherTown
        {
            get { return _fromAnotherTown; }
            set { _fromAnotherTown = value; Saved = false; }
        }
        /// <summary>
        /// Признак того, отказался ли пациент от льгот
        /// </summary>
        [Field("Отказался от льгот")]
        public bool Recusant
        {
            get { return _recusant; }
            set { _recusant = value; Saved = false; }
        }
        #endregion

        #region Методы
        /// <summary>
        /// Сохраняет запись о пациенте
        /// </summary>
        public void Save()
        {
            // Permission is checked before saving. Unlike Organization.Save, this method runs no
            // validation, so callers must validate first.
            if (User.Instance.Actions.Contains(ActionCode.EditPatients))
            {
                if (_id == null)
                {

                    // An insert returns the stored patient, and its new id and policy id are
                    // copied back; the other generated values, such as the card number, are not
                    // copied.
                    Patient tmp = DataProxy.SavePatient(this, User.Instance.UserId);
                    _id = tmp.Id;
                    _insurancePolicyId = tmp.InsurancePolicyId;
                }
                else
                {
                    DataProxy.SavePatient(this, User.Instance.UserId);
                }
                // Reached only after the proxy call succeeds; an exception leaves Saved unchanged.
                Saved = true;
            }
            else
            {
                // Saving without the EditPatients action always throws, and nothing is written.
                throw new BusinessLogicException("Недостаточно прав");
            }
        }
        #endregion
    }
}
