using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Сотрудник
	/// </summary>
	[TableMap("[gtbenefit].[Персонал]")]
	[DataContract]
	[Cacheable]
	public class Employee : Directory<Employee>
	{
		public override object Identifier
		{
			// Boxed Guid, so compare it with Equals.
			get { return _id; }
		}

		#region Главные данные

		/// <summary>
		/// Идентификатор сотрудника
		/// </summary>
		[FieldMap("id")]
		[DataMember]
		protected Guid _id;

		/// <summary>
		/// Идентификатор сотрудника
		/// </summary>
		public Guid Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Фамилия Имя Отчество сотрудника
		/// </summary>
		[FieldMap("Fio")]
		[DataMember]
		protected string _fio;

		/// <summary>
		/// ФИО сотрудника
		/// </summary>
		[Field("ФИО")]
		public string PersonFio
		{
			get { return _fio; }
		}

		/// <summary>
		/// Должность + ФИО
		/// </summary>
		public string JobNameFio
		{
			get
			{
				// A null part becomes empty text, leaving a leading or trailing space.
				return _jobName + " " + _fio;
			}
		}

		/// <summary>
		/// Код должности
		/// </summary>
		[DataMember]
		[FieldMap("JobCode")]
		protected string _jobCode;

		/// <summary>
		/// Код должности
		/// </summary>
		public string JobCode
		{
			get { return _jobCode; }
		}

		/// <summary>
		/// Название должности
		/// </summary>
		[DataMember]
		[FieldMap("JobName")]
		protected string _jobName;

		/// <summary>
		/// Название должности
		/// </summary>
		[Field("Должность")]
		public string JobName
		{
			get { return _jobName; }
		}

		/// <summary>
		/// Табельный номер
		/// </summary>
		[DataMember]
		[FieldMap("EmployeeNo")]
		protected string _employeeNo;

		/// <summary>
		/// Табельный номер
		/// </summary>
		[Field("Таб. номер")]
		public string EmployeeNo
		{
			get
			{
				// Pads to at least five digits: "42" becomes "00042"; longer numbers stay as they
				// are. Null or empty gives "".
				return !string.IsNullOrEmpty(_employeeNo) ?
					_employeeNo.PadLeft(5, '0') : "";
			}
		}

		#endregion

		#region Организация

		/// <summary>
		/// Идентификатор организации ЛПУ
		/// </summary>
		[FieldMap("Organization_ID")]
		[DataMember]
		protected Guid _organizationId;

		/// <summary>
		/// Идентификатор организации ЛПУ
		/// </summary>
		public Guid OrganizationId
		{
			get { return _organizationId; }
		}

		/// <summary>
		/// Наименование учреждения ЛПУ
		/// </summary>
		[FieldMap("OrganizationName")]
		[DataMember]
		protected string _organizationName;

		/// <summary>
		/// Наименование учреждения ЛПУ
		/// </summary>
		public string OrganizationName
		{
			get { return _organizationName; }
		}

		/// <summary>
		/// ОГРН организации ЛПУ
		/// </summary>
		[FieldMap("OrganizationOGRN")]
		[DataMember]
		protected string _organizationOGRN;

		/// <summary>
		/// ОГРН организации ЛПУ
		/// </summary>
		public string OrganizationOGRN
		{
			get { return _organizationOGRN; }
		}

		/// <summary>
		/// Код организации ЛПУ
		/// </summary>
		[DataMember]
		[FieldMap("OrganizationCode")]
		protected string _organizationCode;

		/// <summary>
		/// Код организации ЛПУ
		/// </summary>
		public string OrganizationCode
		{
			get { return _organizationCode; }
		}

		#endregion

		#region Подразделение

		/// <summary>
		/// Идентификатор подразделения учреждения ЛПУ
		/// </summary>
		[FieldMap("Subdivision_ID")]
		[DataMember]
		protected Guid _subdivisionId;

		/// <summary>
		/// Идентификатор подразделения учреждения ЛПУ
		/// </summary>
		protected Guid SubdivisionId
		{
			// Protected, so outside code sees only the subdivision name.
			get { return _subdivisionId; }
			set { _subdivisionId = value; }
		}

		/// <summary>
		/// Наименование подразделения учреждения ЛПУ
		/// </summary>
		[DataMember]
		[FieldMap("SubdivisionName")]
		protected string _subdivisionName;

		/// <summary>
		/// Наименование подразделения учреждения ЛПУ
		/// </summary>
		[Field("Подразделение")]
		public string SubdivisionName
		{
			get { return _subdivisionName; }
		}

		#endregion

		/// <summary>
		/// Роли пользователей
		/// </summary>
		public List<Role> Roles
		{
			get
			{
				// An empty list counts as not loaded, so an employee with no roles queries the
				// proxy on every read. Throws if DataProxy is null.
				if (_roles == null || _roles.Count == 0)
				{
					_roles = DataProxy.GetEmployeeRoles(this, User.Instance.UserId);
				}

				return _roles;
			}
		}

		/// <summary>
		/// Роли пользователя
		/// </summary>
		private List<Role> _roles = new List<Role>();

		/// <summary>
		/// Задать роли сотрудника
		/// </summary>
		/// <param name="roles">Роли сотрудника</param>
		public void SetRoles(List<Role> roles)
		{
			// Writes through the proxy, then keeps the written list as the cached _roles, so Roles
			// returns the new roles.
			DataProxy.SetEmployeeRoles(this, roles, User.Instance.UserId);
			_roles = roles;
		}

		/// <summary>
		/// Получить роли сотрудника
		/// </summary>
		/// <returns>Список ролей сотрудника</returns>
		public List<Role> GetRoles()
		{
			// Always queries the proxy, bypassing the Roles cache.
			return DataProxy.GetEmployeeRoles(this, User.Instance.UserId);
		}
	}
}
