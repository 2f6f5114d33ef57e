/*
 * Maps one row of an account-permission database view onto a read-only data-contract entity. Each
 * protected field is filled from the column named in its FieldMap, and the public properties read
 * those fields back, some with formatting. Load fetches by id through
 * Directory<AccountPermission>.Get and accepts only exactly one row. LpuHeader is a cached lookup
 * that queries Employee records sharing this account's organization through DataProxy.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [Cacheable(10)]
    [DataContractAttribute]
    [TableMap("[gtbenefit].[VW_AccountPermission]")]
    public class AccountPermission : Directory<AccountPermission>
    {
        [FieldMap("id")]
        [DataMember]
        protected Guid _id;

        public override object Identifier{get{return _id;}}

        [FieldMap("Fio")]
        [DataMember]
        protected string _fio;
        /// <summary>
        /// Carries no DataMember, so unlike its neighbours it is left out when the entity is
        /// serialized as a data contract.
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
        [FieldMap("Action_ID")]
        [DataMember]
        protected int _actionId;

        public AccountPermission() : base(null) { }
        new public static AccountPermission Load(IBenefitProxy proxy, Guid id)
        {
            List<AccountPermission> list = Directory<AccountPermission>.Get(proxy, new Condition("_id", Comparison.Equal, id));
            // Zero rows and duplicate rows both end in the same exception, so callers get either
            // one entity or a throw, never null.
            if (list.Count != 1) throw new Exception("Сотрудник не найден или найдено более одного сотрудника");
            return list[0];
        }
        public Guid Id { get { return _id; } }
        [Field("ФИО")]
        public string PersonFio { get { return _fio; } }
        [Field("JobCode")]
        public string JobCode { get { return _jobCode; } }
        [Field("Должность")]
        public string JobName { get { return _jobName; } }
        [Field("Таб. номер")]
        public string EmployeeNo { get { return ((!string.IsNullOrEmpty(_employeeNo)) ? _employeeNo.PadLeft(5, '0') : ""); } }
        public Guid OrganizationId { get { return _organizationId; } }
        [Field("Организация")]
        public string OrganizationName { get { return _organizationName; } }
        [Field("ОГРН организации")]
        public string OrganizationOGRN { get { return _organizationOGRN; } }
        [Field("Код организации")]
        public string OrganizationCode { get { return _organizationCode; } }
        public int ActionId { get { return _actionId; } }

        private string _lpuHeader = " ";
        public string LpuHeader
        {
            get
            {
                if (String.IsNullOrEmpty(_lpuHeader))
                {
                    // Both conditions must hold: the same organization as this account and the
                    // fixed job code.
                    LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
                    condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _organizationId));
                    condition.Conditions.Add(new Condition("_jobCode", Comparison.Equal, "9042"));
                    List<Employee> lpuHeader = Employee.Get(DataProxy, condition);
                    // With zero or several matching employees the cached value stays as it was, so
                    // no name is picked among several candidates.
                    if (lpuHeader.Count == 1)
                        _lpuHeader = lpuHeader[0].PersonFio;
                }
                return _lpuHeader;
            }
        }
    }
}
