/*
 * Read-only, serializable projection of one patient row from the [gtbenefit].[VW_Patient] view. It
 * holds name parts, birth date, SNILS, sex, insurance policy, addresses, benefit counts and three
 * yes/no flags. Because it carries CacheableAttribute, DirectoryCache can keep its query results
 * in the query cache until the attribute's TimeOut passes. PersonFio builds the display name from
 * the three name parts. GetExtendEntity loads the full Patient, returning null rather than
 * throwing when the lookup does not yield exactly one.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    [Cacheable(1800)]
    [TableMap("[gtbenefit].[VW_Patient]")]
    public class PatientView : Directory<PatientView>, IEntityView
    {
        #region Конструкторы

        /// <summary>
        /// Both constructors only hand the proxy to the base. The parameterless one passes null, so
        /// DataProxy must be assigned before GetExtendEntity uses it.
        /// </summary>
        public PatientView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public PatientView()
            : base(null)
        {
        }

        #endregion

        #region Поля

        #region Реквизиты

        [DataMember]
        [FieldMap("id")]
        protected Guid _id;

        #region Льготы
        
        [FieldMap("BenefitsCount")]
        [DataMember]
        protected int _benefitsCount;
        [DataMember]
        [FieldMap("FederalBenefitsCount")]
        protected int _federalBenefitsCount;
        [DataMember]
        [FieldMap("RegionalBenefitsCount")]
        protected int _regionalBenefitsCount;

        #endregion

        #region ФИО

        [FieldMap("Фамилия")]
        [DataMember]
        protected string _lastName;
        [DataMember]
        [FieldMap("Имя")]
        protected string _firstName;
        [DataMember]
        [FieldMap("Отчество")]
        protected string _secondName;

        #endregion

        #region Дата рождения

        /// <summary>
        /// The initializer gives the same value as the DateTime default, so an unset birth date
        /// reads as DateTime.MinValue.
        /// </summary>
        [FieldMap("DateOfBirth")]
        [DataMember]
        protected DateTime _birthDate = new DateTime();
        /// <summary>
        /// Mapped to a SQL expression over DateOfBirth rather than a plain column. Lacking
        /// DataMember it is not serialized, and no property exposes it.
        /// </summary>
        [FieldMap("datepart(year, [DateOfBirth])", false)]
        protected string _birthYear;

        #endregion

        [DataMember]
        [FieldMap("Snils")]
        protected string _snils;
        [FieldMap("Sex")]
        [DataMember]
        protected string _sex;
        [FieldMap("InsurancePolicyNumber")]
        [DataMember]
        protected string _insurancePolicyNumber;
        [FieldMap("InsurancePolicy_ID")]
        [DataMember]
        protected Guid _insurancePolicyId;
        [DataMember]
        [FieldMap("ActualAddress")]
        protected String _actualAddress;
        [DataMember]
        [FieldMap("RegistrationAddress")]
        protected String _registrationAddress;

        #endregion

        /// <summary>
        /// These three booleans come straight from view columns and are exposed unchanged by the
        /// properties in the additional data region.
        /// </summary>
        [DataMember]
        [FieldMap("7_нозологий")]
        protected bool _sevenNosology;
        [FieldMap("Иногородний")]
        [DataMember]
        protected bool _fromAnotherTown;
        [FieldMap("Отказался_от_льгот")]
        [DataMember]
        protected bool _recusant;

        #endregion

        #region Свойства

        #region Реквизиты

        public Guid Id
        {
            get { return _id; }
        }

        #region ФИО

        /// <summary>
        /// Example: last name A, first name B and no patronymic give A B, and with patronymic C the
        /// result is A B C. The patronymic is dropped when null or empty, but a null last or first
        /// name still leaves its separating space, since Format writes null as empty.
        /// </summary>
        [Field("ФИО")]
        public string PersonFio
        {
            get
            {
                var result = string.Format("{0} {1}", _lastName, _firstName);
                if (!string.IsNullOrEmpty(_secondName))
                {
                    result = string.Format("{0} {1}", result, _secondName);
                }
                return result;
            }
        }

        #region Льготы

        public int BenefitsCount
        {
            get { return _benefitsCount; }
        }

        public int FederalBenefitsCount
        {
            get { return _federalBenefitsCount; }
        }

        public int RegionalBenefitsCount
        {
            get { return _regionalBenefitsCount; }
        }

        #endregion

        public string LastName
        {
            get { return _lastName; }
        }

        public string FirstName
        {
            get { return _firstName; }
        }

        public string SecondName
        {
            get { return _secondName; }
        }

        #endregion

        #region Дата рождения

        [Field("Дата рождения")]
        public DateTime PersonBirthDate
        {
            get { return _birthDate; }
        }

        #endregion

        /// <summary>
        /// Like Id and the benefit counts, this has no Field caption.
        /// </summary>
        public string PersonSnils
        {
            get { return _snils; }
        }

        [Field("Пол")]
        public string Sex
        {
            get { return _sex; }
        }

        [Field("№ страхового полиса")]
        public string InsurancePolicyNumber
        {
            get { return _insurancePolicyNumber;  }
        }

        public Guid InsurancePolicyId
        {
            get { return _insurancePolicyId; }
        }


        #endregion
        #region Адрес

        [Field("Адрес фактический")]
        public String ActualAddress
        {
            get { return _actualAddress; }
        }

        [Field("Адрес регистрации")]
        public String RegistrationAddress
        {
            get { return _registrationAddress; }
        }

        #endregion

        #region Дополнительные данные
        
        [Field("7 нозологий")]
        public bool SevenNosology
        {
            get { return _sevenNosology; }
        }

        [Field("Иногородний")]
        public bool FromAnotherTown
        {
            get { return _fromAnotherTown; }
        }

        [Field("Отказался от льгот")]
        public bool Recusant
        {
            get { return _recusant; }
        }
        #endregion

        #endregion

        #region Методы
        /// <summary>
        /// Boxes the Guid id as the generic identifier.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Looks up the Patient by its _id field. Zero matches and several matches both give null,
        /// so callers must test the result before use.
        /// </summary>
        public Entity GetExtendEntity()
        {
            var list = Directory<Patient>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            if (list.Count == 1)
                return list[0];
            return null;
        }
        public Type GetExtendEntityType()
        {
            return typeof (Patient);
        }
        #endregion
    }
}
