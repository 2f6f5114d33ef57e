/*
 * Represents a user account row, marked cacheable, whose setters flag the entity as unsaved
 * through Saved = false. Employee data is fetched by a query on each read of EmployeeInfo, while
 * roles are loaded once through DataProxy and kept in _roles. Save checks the password pair held
 * in _password and _checkPassword, sends the account to DataProxy.SaveAccount with the current
 * user's id, and stores the returned key, so callers set Password and CheckPassword before calling
 * Save.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Счетная запись
    /// </summary>
    [DataContract]
    [TableMap("[dbo].[Пользователи]")]
    [Cacheable(10)]
    public class Account : Directory<Account>
    {
        /// <summary>
        /// Пароль
        /// </summary>
        [DataMember]
        private string _password = "";
        /// <summary>
        /// Подтверждение пароля
        /// </summary>
        [DataMember]
        private string _checkPassword = "";
        /// <summary>
        /// УИД счетной записи
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        private Guid? _id;
        /// <summary>
        /// УИД персонала
        /// </summary>
        [FieldMap("Персонал")]
        [DataMember]
        private Guid _employeeID;
        /// <summary>
        /// Удалена?
        /// </summary>
        [DataMember]
        [FieldMap("Удален")]
        private bool _deleted;
        /// <summary>
        /// Логин
        /// </summary>
        [FieldMap("Имя пользователя")]
        [DataMember]
        private string _userLogin;
        /// <summary>
        /// Роли
        /// </summary>
        private List<Role> _roles;

        /// <summary>
        /// Первичный ключ
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        /// <summary>
        /// УИД счетной записи
        /// </summary>
        public Guid? Id
        {
            get
            {
                return this._id;
            }
        }
        /// <summary>
        /// УИД персонала
        /// </summary>
        public Guid EmployeeID
        {
            get
            {
                return _employeeID;
            }
            set
            {
                _employeeID = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Удалена?
        /// </summary>
        public bool Deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Информация персонала
        /// </summary>
        public Employee EmployeeInfo
        {
            get
            {
                // Runs a fresh query on every read, with no caching, matching on the stored
                // employee key; the first match is returned and an empty result gives null.
                List<Employee> employee = Employee.Get(DataProxy, new Condition("_id", Comparison.Equal, _employeeID));
                if (employee.Count != 0)
                    return employee[0] as Employee;
                else
                    return null;
            }
            set
            {
                // The value is dereferenced, so assigning null throws NullReferenceException; only
                // the key is kept and the object itself is not stored.
                _employeeID = value.Id;
                Saved = false;
            }
        }
        /// <summary>
        /// Логин
        /// </summary>
        [Field("Имя пользователя")]
        public string UserLogin
        {
            get { return _userLogin; }
            set { _userLogin = value; Saved = false; }
        }
        /// <summary>
        /// Пароль
        /// </summary>
        public string Password
        {
            get
            {
                // The getter returns a fixed string, never the value held in _password, so the
                // stored password cannot be read back through this property.
                return "1233456457";
            }
            set
            {
                _password = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Подтверждение пароля
        /// </summary>
        public string CheckPassword
        {
            get { return "1233456457"; }
            set { _checkPassword = value; Saved = false; }
        }
        /// <summary>
        /// Роли
        /// </summary>
        public List<Role> Roles
        {
            get
            {
                // Roles load lazily, once, and only for an account that already has a key; an
                // unsaved account returns null. Assigning null through the setter lets the next
                // read query again.
                if (this._roles == null && this._id != null)
                    this._roles = DataProxy.GetAccountRoles(this, User.Instance.UserId);
                return this._roles;
            }
            set
            {
                // Unlike the other setters, this one does not clear Saved.
                this._roles = value;
            }
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        public Account()
            : base(null)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="proxy"></param>
        public Account(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Validates, then persists: a new account (no key) must have a non-empty password, and for
        /// any account the confirmation must equal the password. An existing account with both
        /// fields left empty passes, since two empty strings are equal, and is saved without a
        /// password value. Each failure throws BusinessLogicException carrying one message.
        /// </summary>
        public void Save()
        {
            if (!_id.HasValue&&string.IsNullOrEmpty(_password))
            {
                ValidationResults results = new ValidationResults();
                results.AddResult(new ValidationResult("Не задан пароль", null, "", "", null));
                throw new BusinessLogicException(results);
            }
            if (this._checkPassword != this._password)
            {
                ValidationResults results = new ValidationResults();
                results.AddResult(new ValidationResult("Пароли не совпадают", null, "", "", null));
                throw new BusinessLogicException(results);
            }
            // The key returned by the proxy replaces _id, so later saves treat the account as
            // existing and the lazy role load becomes possible.
            this._id = DataProxy.SaveAccount(this, User.Instance.UserId);
            // The password and its confirmation are cleared after saving.
            this._password = "";
            this._checkPassword = "";
        }
    }
}
