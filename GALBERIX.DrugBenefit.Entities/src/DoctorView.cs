using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Представление сотрудника
    /// </summary>
    [Cacheable]
    [TableMap("[gtbenefit].[VW_Doctors]")]
    [DataContract]
    public class DoctorView : Directory<DoctorView>
    {
        /// <summary>
        /// Идентификатор сотрудника в базе данных
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected Guid _id;
        /// <summary>
        /// Фамилия Имя Отчество
        /// </summary>
        [FieldMap("Fio")]
        [DataMember] 
        protected string _fio = null;
        /// <summary>
        /// Должность
        /// </summary>
        [FieldMap("Job")]
        [DataMember]
        protected string _jobName = null;
        /// <summary>
        /// Код должности
        /// </summary>
        [FieldMap("JobCode")]
        [DataMember]
        protected string _jobCode = null;
        /// <summary>
        /// Табельный номер
        /// </summary>
        [FieldMap("EmployeeNo")]
        [DataMember] 
        protected string _employeeNo = null;
        /// <summary>
        /// Идентификатор организации
        /// </summary>
        [FieldMap("OrganizationId")]
        [DataMember] 
        protected Guid _organizationId;
        /// <summary>
        /// Название организации
        /// </summary>
        [FieldMap("OrganizationName")]
        [DataMember] 
        protected string _organizationName = null;
        /// <summary>
        /// ОГРН организации
        /// </summary>
        [FieldMap("OrganizationOGRN")]
        [DataMember] 
        protected string _organizationOGRN = null;
        /// <summary>
        /// Код организации
        /// </summary>
        [FieldMap("OrganizationCode")]
        [DataMember] 
        protected string _organizationCode = null;
        /// <summary>
        /// Признак уволен ли сотрудник или нет
        /// </summary>
        [FieldMap("Discharged")]
        [DataMember]
        protected bool _discharged;

        #region Конструкторы
        /// <summary>
        /// Создает новый экземпляр класса DoctorView
        /// </summary>
        public DoctorView() { }
        #endregion


        #region Свойства

        /// <summary>
        /// Boxes the Guid, so the identifier is never null, even for an unloaded row (Guid.Empty).
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Возвращает идентификатор сотрудника в базе данных
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Сотрудник
        /// </summary>
        [Field("ФИО")]
        public string PersonFio
        {
            get { return _fio; }
        }

        /// <summary>
        /// Фио сотрудника с должностью
        /// </summary>
        public string JobNameFio
        {
            // Position first, then full name, with a single space between them; a null part
            // becomes empty, so a missing position leaves a leading space.
            get { return _jobName + " " + _fio; }
        }
        /// <summary>
        /// Должность сотрудника
        /// </summary>
        [Field("Должность")]
        public string JobName
        {
            get { return _jobName; }
        }
        /// <summary>
        /// Код должности сотрудника
        /// </summary>
        public string JobCode
        {
            get { return _jobCode; }
        }
        /// <summary>
        /// Возвращает табельный номер
        /// </summary>
        [Field("Таб. номер")]
        public string EmployeeNo
        {
            get
            {
                if (!String.IsNullOrEmpty(_employeeNo))
                {
                    // Left-pads with zeros to at least five characters, e.g. "42" gives "00042";
                    // longer numbers are returned unchanged.
                    return _employeeNo.PadLeft(5, '0');
                }
                // Empty string, never null, so callers can display the value directly.
                return "";
            }
        }
        /// <summary>
        /// Возвращает идентифиатор организации
        /// </summary>
        public Guid OrganizationId
        {
            get { return _organizationId; }
        }
        /// <summary>
        /// Возвращает название организации
        /// </summary>
        public string OrganizationName
        {
            get { return _organizationName; }
        }
        /// <summary>
        /// Возвращает ОГРН организации
        /// </summary>
        public string OrganizationOGRN
        {
            get { return _organizationOGRN; }
        }
        /// <summary>
        /// Возвращает код организации
        /// </summary>
        public string OrganizationCode
        {
            get { return _organizationCode; }
        }
        /// <summary>
        /// Возвращает признак уволен ли сотрудник или нет
        /// </summary>
        public bool Discharged
        {
            get { return _discharged; }
        }
        #endregion
    }
}
