/*
 * Represents an organization record in dbo.Организации, with change tracking, addresses loaded on
 * first read, and validation before saving. Each scalar setter clears Saved. The two address
 * getters query Address records by this organization's id and address type, and keep the first
 * match. Save runs the default and "User" validation rule sets, then passes the object to
 * DataProxy.SaveOrganization with the current user's id. For a new record it stores the returned
 * id. Only after that call returns does it set Saved. ValidateUserInput supplies the "User" checks
 * on name, type and code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Сущность "Организации" (аптечные учреждения, поставщики ЛС, ЛПУ и т.д.)
    /// </summary>
    [TableMap("dbo.Организации")]
    [HasSelfValidation]
    [CacheableDirectory(1200)]
    [DataContract]
    public class Organization : Directory<Organization>
    {
        #region Поля
        /// <summary>
        /// Идентификатор
        /// </summary>
        [DataMember]
        [FieldMap("Id", true, true)]
        protected Guid? _id = null;

        /// <summary>
        /// Полное наименование
        /// </summary>
        [DataMember]
        [FieldMap("Наименование")]
        protected string _fullName = null;

        /// <summary>
        /// Код
        /// </summary>
        [FieldMap("Код")]
        [DataMember]
        protected string _code = null;

        /// <summary>
        /// Телефон
        /// </summary>
        [DataMember]
        [FieldMap("Телефон")]
        protected string _phone = null;

        /// <summary>
        /// Связь с юридическим адресом
        /// </summary>
        [DataMember]
        protected Address _legalAddress;
        
        /// <summary>
        /// Связь с почтовым адресом
        /// </summary>
        [DataMember]
        protected Address _postalAddress;

        /// <summary>
        /// ИНН
        /// </summary>
        [DataMember]
        [FieldMap("ИНН")]
        protected string _inn = null;

        /// <summary>
        /// КПП
        /// </summary>
        [DataMember]
        [FieldMap("КПП")]
        protected string _kpp = null;

        /// <summary>
        /// ОГРН
        /// </summary>
        [FieldMap("ОГРН")]
        [DataMember]
        protected string _ogrn = null;

        /// <summary>
        /// Вид организации
        /// </summary>
        [FieldMap("Виды организаций ID")]
        [DataMember]
        protected Guid _organizationType;

        /// <summary>
        /// Комментарий
        /// </summary>
        [DataMember]
        [FieldMap("Комментарий")]
        protected string _comment = null;

        /// <summary>
        /// Признак удаления
        /// </summary>
        [DataMember]
        [FieldMap("Удалена")]
        protected bool _deleted = false;
        #endregion

        #region Конструкторы
        /// <summary>
        /// Создает новый экземпляр класса Organization
        /// </summary>
        public Organization(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public Organization()
            : base(null)
        { }
        #endregion

        #region Свойства
        /// <summary>
        /// Возвращает идентификатор аптечного учреждения
        /// </summary>
        public Guid? Id
        {
            // Read-only. It is null until the first successful Save stores the id returned by the
            // proxy, and while it is null the address getters skip their lookups.
            get { return _id; }
        }

        /// <summary>
        /// Полное наименование учреждения
        /// </summary>
        public string FullName
        {
            get { return _fullName; }
            // This and the other scalar setters clear Saved even when the new value equals the old
            // one. Only Save sets it back to true.
            set { _fullName = value; Saved = false; }
        }

        /// <summary>
        /// Код учреждения
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; Saved = false; }
        }
           
        /// <summary>
        /// Телефон учреждения
        /// </summary>
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; Saved = false; }
        }

        /// <summary>
        /// Юридический адрес учреждения
        /// </summary>
        public Address LegalAddress
        {
            get
            {
                // With no id there is nothing to look up, so a new organization returns only an
                // address assigned through the setter.
                if (_legalAddress == null && _id != null)
                {
                    // Both conditions must hold, so an organization with one legal and one postal
                    // address gets only the legal one here.
                    LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
                    lo.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _id));
                    lo.Conditions.Add(new Condition("_addressType", Comparison.Equal, AddressType.Legal));
                    List<Address> l = Directory<Address>.Get(DataProxy, lo);
                    if(l.Count > 0) 
                    { 
                        // If the query returns several addresses, the first in the list is kept.
                        // If it returns none, the field stays null and the next read queries
                        // again.
                        _legalAddress = l[0]; 
                    }
                }

                if (_legalAddress != null)
                {
                    // Every read marks the cached address as saved. An address read here and
                    // assigned back to this property therefore does not by itself make the
                    // organization unsaved.
                    _legalAddress.Saved = true;
                }     
                
                return _legalAddress;
            }
            set
            {
                // Runs before the assignment, so the value is compared with the current address;
                // a different or unsaved value marks the organization unsaved.
                if (!Equals(_legalAddress, value) || (value != null && !value.Saved))
                {
                    Saved = false;
                }

                _legalAddress = value;
            }
        }

        /// <summary>
        /// Почтовый адрес учреждения
        /// </summary>
        public Address PostalAddress
        {
            get
            {
                if (_postalAddress == null && _id != null)
                {
                    LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
                    lo.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _id));
                    // Same lookup as LegalAddress, but filtered on AddressType.Postal.
                    lo.Conditions.Add(new Condition("_addressType", Comparison.Equal, AddressType.Postal));
                    List<Address> l = Directory<Address>.Get(DataProxy, lo);
                    if (l.Count > 0)
                    {
                        _postalAddress = l[0];
                    }
                }

                // As in LegalAddress, every read resets the address's Saved flag.
                if (_postalAddress != null)
                {
                    _postalAddress.Saved = true;
                }   

                return _postalAddress;
            }
            set
            {
                // As in LegalAddress: the value is compared with the current address before the
                // assignment.
                if (!Equals(_postalAddress, value) || (value != null && !value.Saved))
                {
                    Saved = false;
                }

                _postalAddress = value;
            }
        }

        /// <summary>
        /// ИНН учреждения
        /// </summary>
        public string Inn
        {
            get { return _inn; }
            set { _inn = value; Saved = false; }
        }

        /// <summary>
        /// КПП учреждения
        /// </summary>
        public string Kpp
        {
            get { return _kpp; }
            set { _kpp = value; Saved = false; }
        }

        /// <summary>
        /// ОГРН учреждения
        /// </summary>
        public string Ogrn
        {
            get { return _ogrn; }
            set { _ogrn = value; Saved = false; }
        }

        /// <summary>
        /// Типы аптечного учреждения
        /// </summary>
        public Guid OrganizationType
        {
            get { return _organizationType; }
            set { _organizationType = value; Saved = false; }
        }

        /// <summary>
        /// Комментарии к учреждению
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; Saved = false; }
        }

        /// <summary>
        /// Удалено или нет учреждение
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; Saved = false; }
        }
        #endregion

        #region Методы
        /// <summary>
        /// Сохраняет изменения в учреждении
        /// </summary>
        public void Save()
        {
            ValidationResults results = Validation.Validate<Organization>(this);
            // Results from both rule sets are merged, so a failure in either blocks the save. The
            // "User" set includes ValidateUserInput.
            results.AddAllResults(Validation.Validate<Organization>(this, "User"));

            if (!results.IsValid)
            {
                // The exception is thrown before anything reaches the proxy, so Saved and the id
                // stay unchanged.
                throw new BusinessLogicException(results);
            }

            if (_id == null)
            {
                // Keeping the returned id sends later saves down the update branch and enables the
                // address lookups.
                _id = DataProxy.SaveOrganization(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveOrganization(this, User.Instance.UserId);
            }
            // Reached only if SaveOrganization returns. If it throws, Saved stays false.
            Saved = true;
        }
        #endregion

        public override object Identifier
        {
            // Null for an organization that has not been saved yet.
            get { return _id; }
        }

        /// <summary>
        /// Валидация вводимой информации
        /// </summary>
        /// <param name="results">результат валидации</param>
        [SelfValidation(Ruleset = "User")]
        public void ValidateUserInput(ValidationResults results)
        {
            // IsNullOrEmpty is used, so a name made only of spaces passes this check.
            if(String.IsNullOrEmpty(this._fullName))
            {
                results.AddResult(new ValidationResult("Необходимо название организации.", this, "_fullName", "", null));
            }

            // Guid.Empty is treated as no type selected.
            if (this._organizationType == Guid.Empty)
            {
                results.AddResult(new ValidationResult("Необходимо выбрать тип организации.", this, "_organizationType", "", null));
            }

            // A code is required for any selected type other than Vendor. A vendor with an empty
            // code passes. With no type selected, this check is skipped because the previous one
            // already reports the missing type.
            if (this._organizationType != Guid.Empty &&
                this._organizationType != GALBERIX.DrugBenefit.Entities.OrganizationType.Vendor &&
                String.IsNullOrEmpty(this._code))
            {
                results.AddResult(new ValidationResult("Необходимо ввести код организации.", this, "_code", "", null));
            }
        }
    }
}
