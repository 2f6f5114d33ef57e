/*
 * Read-only record of an employee, their job and their organization, with display names for most
 * properties given through Field. Each value comes from a field tagged with a column of the view
 * named in TableMap. Only two properties compute anything. EmployeeNo pads the stored number with
 * zeros. LpuHeader, when first read, looks up Employee records of the same organization with job
 * code 9042 through DataProxy and keeps the name of the single match.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Привилегии сотрудников.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_EmployeePermission]")]
    [Cacheable(7200)]
    public class EmployeePermission : Directory<EmployeePermission>
    {
        [FieldMap("id")]
        [DataMember]
        protected Guid _id;
        [FieldMap("Fio")]
        [DataMember]
        protected string _fio;
        /// <summary>
        /// Unlike its neighbours this field has no DataMember, so it is left out of the data
        /// contract, and no property exposes it.
        /// </summary>
        [FieldMap("Job_ID")]
        protected Guid _jobId;
        [FieldMap("JobCode")]
        [DataMember]
        protected string _jobCode;
        [FieldMap("JobName")]
        [DataMember]
        protected string _jobName;
        [FieldMap("EmployeeNo")]
        [DataMember]
        protected string _employeeNo;
        [FieldMap("Organization_ID")]
        [DataMember]
        protected Guid _organizationId;
        [FieldMap("OrganizationName")]
        [DataMember]
        protected string _organizationName;
        [FieldMap("OrganizationOGRN")]
        [DataMember]
        protected string _organizationOGRN;
        [FieldMap("OrganizationCode")]
        [DataMember]
        protected string _organizationCode;
        [FieldMap("Discharged")]
        [DataMember]
        protected bool _discharged;
        [FieldMap("EmployeePermissionCode_ID")]
        [DataMember]
        protected int _employeePermissionCodeId;

        public override object Identifier
        {
            get { return _id; }
        }

        public EmployeePermission() : base(null)
        {
        }

        public Guid Id
        {
            get { return _id; }
        }

        [Field("ФИО")]
        public string PersonFio
        {
            get { return _fio; }
        }

        [Field("JobCode")]
        public string JobCode
        {
            get { return _jobCode; }
        }

        [Field("Должность")]
        public string JobName
        {
            get { return _jobName; }
        }

        [Field("Таб. номер")]
        public string EmployeeNo
        {
            get {
                // Pads to five characters with leading zeros, so "42" becomes "00042" while
                // "123456" stays as it is; null or empty gives an empty string rather than null.
                if (!String.IsNullOrEmpty(_employeeNo))
                {
                    return _employeeNo.PadLeft(5, '0');
                }
                else
                {
                    return "";
                }
            }
        }

        public Guid OrganizationId
        {
            get { return _organizationId; }
        }


        [Field("Организация")]
        public string OrganizationName
        {
            get { return _organizationName; }
        }

        [Field("ОГРН организации")]
        public string OrganizationOGRN
        {
            get { return _organizationOGRN; }
        }

        [Field("Код организации")]
        public string OrganizationCode
        {
            get { return _organizationCode; }
        }

        [Field("Уволен")]
        public bool Discharged
        {
            get { return _discharged; }
        }

        public int EmployeePermissionCodeId
        {
            get { return _employeePermissionCodeId; }
        }

        /// <summary>
        /// Starts empty and doubles as the not-yet-loaded marker, so a lookup that found no single
        /// employee leaves it empty and the query runs again on the next read.
        /// </summary>
        private string _lpuHeader = "";
        public string LpuHeader 
        {
            get 
            {
                if(String.IsNullOrEmpty(_lpuHeader))
                {
                    var logCond = new LogicalOperation(LogicalOperationType.And);
                    // Both conditions are joined with And: the same organization as this record
                    // and job code 9042.
                    logCond.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _organizationId));
                    logCond.Conditions.Add(new Condition("_jobCode", Comparison.Equal, "9042"));
                    var employees = Directory<Employee>.Get(DataProxy, logCond);
      
                    // Zero or several matches leave the header empty; only a unique match is
                    // cached in the field.
                    if (employees.Count == 1)
                    {
                        _lpuHeader = employees[0].PersonFio;
                    }
                }

                return _lpuHeader;
            }
        }
    }
}
