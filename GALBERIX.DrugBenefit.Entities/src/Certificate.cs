using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
	/// Сертификат препарата
	/// </summary>
	[TableMap("[gtbenefit].[Сертификат]")]
    [HasSelfValidation]
    [DataContract]
    public class Certificate : Directory<Certificate>
    {
        /// <summary>
        /// Null until the first Save. The HasValue check in Save uses this to choose between insert
        /// and update.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected int? _id;
        [FieldMap("Number")]
        [DataMember]
        protected string _number;
        [FieldMap("StartDate")]
        [DataMember]
        protected DateTime? _startDate;
        [FieldMap("FinishDate")]
        [DataMember]
        protected DateTime? _finishDate;
        [FieldMap("Declarator_ID")]
        [DataMember]
        protected Guid? _declaratorId;
        [FieldMap("RegistrationCertificate")]
        [DataMember]
        protected string _registrationCertificate;
        [FieldMap("RegisterOrganization_ID")]
        [DataMember]
        protected Guid? _registerOrganizationId;

        /// <summary>
        /// Filters over a certificate list (BindingSource filter syntax, certificate columns). A
        /// certificate has no delete flag and no type, so those two keep every row; the state
        /// filter keeps the certificates in force today: no finish date, or one not yet passed.
        /// </summary>
        public const string DeletedProperty = "true";
        public const string TypeProperty = "true";
        public static string StateProperty
        {
            get { return string.Format(CultureInfo.InvariantCulture, "FinishDate IS NULL OR FinishDate >= #{0:MM/dd/yyyy}#", DateTime.Today); }
        }

        /// <summary>
        /// Возвращает объект, уникальный в рамках таблицы в БД
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Возвращает значение свойства id
        /// </summary>
        [Field("id")]
        public Int32? Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Возвращает значение свойства Number
        /// </summary>		
        [Field("Number")]
        public string Number
        {
            get { return _number; }
            set
            {
                // The number is trimmed before it is stored, so that the uniqueness check in
                // ValidateUserInput compares trimmed values.
                _number = value == null ? null : value.Trim();
                // Every setter clears Saved, so the UI knows there are unsaved changes. Save sets
                // it back to true.
                Saved = false;
            }
        }

        /// <summary>
        /// Возвращает или задает значение свойства StartDate
        /// </summary>		
        [Field("StartDate")]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Возвращает или задает значение свойства FinishDate
        /// </summary>		
        [Field("FinishDate")]
        public DateTime? FinishDate
        {
            get { return _finishDate; }
            set
            {
                _finishDate = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Возвращает или задает значение <see cref="DeclaratorId"/>
        /// </summary>
        [Field("Declarator_ID")]
        public Guid? DeclaratorId
        {
            get { return _declaratorId; }
            set
            {
                _declaratorId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Возвращает или задает значение <see cref="RegistrationCertificate"/>
        /// </summary>
        [Field("RegistrationCertificate")]
        public string RegistrationCertificate
        {
            get { return _registrationCertificate; }
            set
            {
                _registrationCertificate = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Возвращает или задает значение RegisterOrganizationId
        /// </summary>
        [Field("RegisterOrganization_ID")]
        public Guid? RegisterOrganizationId
        {
            get { return _registerOrganizationId; }
            set
            {
                _registerOrganizationId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Служебный конструктор
        /// </summary>
        public Certificate(IBenefitProxy proxy)
            : base(proxy)
        { }

        public Certificate()
        { }


        /// <summary>
        /// Сохраняет текущую сущность в базу данных
        /// </summary>
        public void Save()
        {
            // Runs the default ruleset and the "User" self-validation together, so all errors are
            // reported in a single exception.
            ValidationResults valResults = Validation.Validate<Certificate>(this);
            valResults.AddAllResults(Validation.Validate<Certificate>(this, "User"));
            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);

            // The server returns the new id only on insert. On update the id already held is kept.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveCertificate(this, User.Instance.UserId);
            }
            else
                DataProxy.SaveCertificate(this, User.Instance.UserId);

            // This line is reached only after the proxy call has returned without an exception.
            Saved = true;
        }

        /// <summary>
        /// Runs only under the "User" ruleset. It queries the database, so it needs a working
        /// DataProxy.
        /// </summary>
        [SelfValidation(Ruleset = "User")]
        public void ValidateUserInput(ValidationResults results)
        {
            if (string.IsNullOrEmpty(_number))
                results.AddResult(new ValidationResult("Необходимо указать номер сертификата", this, "_number", "", null));

            if (!string.IsNullOrEmpty(_number))
            {
                // The condition names the mapped field "_number", not the property Number.
                // Conditions always use field names.
                List<Certificate> lst = Certificate.Get(DataProxy, new Condition("_number", Comparison.Equal, _number));
                // The number is unique when there is no match, or one match that is this
                // certificate. A single match with another id, or two or more matches, fails. An
                // unsaved certificate (null id) conflicts with any match.
                if (lst.Count == 1 && !(lst[0].Id == _id) || lst.Count > 1)
                    results.AddResult(new ValidationResult("Номер сертификата не уникален", this, "_number", "", null));
            }

            // Either date may be missing. The order is checked only when both dates are given;
            // equal dates are allowed.
            if (_startDate.HasValue && _finishDate.HasValue && _startDate > _finishDate)
            {
                results.AddResult(new ValidationResult("Дата начала действия не может быть больше даты окончания", this, "_startDate", "", null));
            }

            if(!_registerOrganizationId.HasValue)
                results.AddResult(new ValidationResult("Необходимо указать орган регистрации", this, "_registerOrganizationId", "", null));
        }
    }
}
