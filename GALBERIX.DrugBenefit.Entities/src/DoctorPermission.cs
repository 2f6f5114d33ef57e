/*
 * A read-only view of a doctor's employment and permission record, mapped to
 * [gtbenefit].[VW_DoctorsPermission] and tagged Cacheable(7200). The class has no setters, so its
 * values arrive only through the mapped and serialized fields. Several getters carry `Field`
 * captions for display, and `EmployeeNo` reformats the stored number. `Identifier` returns the
 * Guid key boxed, so it is never null.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[VW_DoctorsPermission]")]
    [DataContract]
    [Cacheable(7200)]
    public class DoctorPermission : Directory<DoctorPermission>
    {
        [FieldMap("id")]
        [DataMember]
        protected Guid _id;

        [DataMember]
        [FieldMap("Fio")]
        protected string _fio;

        [DataMember]
        [FieldMap("JobCode")]
        protected string _jobCode;

        [DataMember]
        [FieldMap("Job")]
        protected string _jobName;

        [DataMember]
        [FieldMap("EmployeeNo")]
        protected string _employeeNo;

        [DataMember]
        [FieldMap("OrganizationId")]
        protected Guid _organizationId;

        [DataMember]
        [FieldMap("OrganizationName")]
        protected string _organizationName;

        [DataMember]
        [FieldMap("OrganizationOGRN")]
        protected string _organizationOGRN;

        [DataMember]
        [FieldMap("OrganizationCode")]
        protected string _organizationCode;

        [DataMember]
        [FieldMap("Discharged")]
        protected bool _discharged;

        [DataMember]
        [FieldMap("EmployeePermissionCode_ID")]
        protected Guid _employeePermissionCodeId;

        /// <summary>
        /// Starts as a single space, and keeps that value unless mapping or deserialization writes
        /// a value into the field.
        /// </summary>
        [DataMember]
        [FieldMap("HeadDoctorFio")]
        private string _lpuHeader = " ";

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Passes a null proxy to the base, so an instance built here has no data proxy of its own.
        /// </summary>
        public DoctorPermission() : base(null) { }

        public Guid Id { get { return _id; } }

        [Field("ФИО")]
        public string PersonFio { get { return _fio; } }

        [Field("JobCode")]
        public string JobCode { get { return _jobCode; } }

        [Field("Должность")]
        public string JobName { get { return _jobName; } }

        /// <summary>
        /// Left-pads the number with zeros to five characters: "42" becomes "00042", while "123456"
        /// stays unchanged. A null or empty value gives an empty string rather than null.
        /// </summary>
        [Field("Таб. номер")]
        public string EmployeeNo { get { return (!string.IsNullOrEmpty(_employeeNo)) ? _employeeNo.PadLeft(5, '0') : ""; } }

        public Guid OrganizationId { get { return _organizationId; } }

        [Field("Организация")]
        public string OrganizationName { get { return _organizationName; } }

        [Field("ОГРН организации")]
        public string OrganizationOGRN { get { return _organizationOGRN; } }

        [Field("Код организации")]
        public string OrganizationCode { get { return _organizationCode; } }

        [Field("Уволен")]
        public bool Discharged { get { return _discharged; } }

        public Guid EmployeePermissionCodeId { get { return _employeePermissionCodeId; } }

        public string LpuHeader
        {
            get
            {
                return _lpuHeader;
            }
        }
    }
}
