/*
 * Maps one row of the prescriptions monitoring view, which specialists use to check benefit
 * recipients. Each row holds a person's identifying data, a write-out date with a prescription
 * count, and an organization and budget. Values loaded from the view are read-only. The
 * organization and budget can be reassigned, but only in memory, because this class has no save
 * method.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Класс бенефициаров для мониторинга специалистами
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_PrescriptionsMonitorng]")]
    public class PrescriptionsMonitorng : Directory<PrescriptionsMonitorng>
    {
        #region Fileds
        /// <summary>
        /// Explicitly null until loaded. It also serves as the Identifier, so an unloaded row has a
        /// null identity.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected Guid? _id = null;

        [FieldMap("Fio")]
        [DataMember]
        protected string _fio;

        /// <summary>
        /// Loaded from the DateOfBirth column and exposed as BirthDate.
        /// </summary>
        [DataMember]
        [FieldMap("DateOfBirth")]
        protected DateTime _dirthDate;
        
        [FieldMap("Snils")]
        [DataMember]
        protected string _snils;

        [FieldMap("InsurancePolicyNumber")]
        [DataMember]
        protected string _insurancePolicyNumber;

        [DataMember]
        [FieldMap("WriteOutDate")]
        protected DateTime _writeOutDate;

        /// <summary>
        /// Holds the PrCount column of the view, exposed as PrescriptionsCount.
        /// </summary>
        [DataMember]
        [FieldMap("PrCount")]
        protected int _prescriptionsCount;

        [DataMember]
        [FieldMap("OrgId")]
        private Guid? _orgId;

        [DataMember]
        [FieldMap("OrgName")]
        private string _orgName;
        /// <summary>
        /// Stored as a raw byte, unlike DrugGroupWithRemains, which holds a Budget value.
        /// </summary>
        [FieldMap("Budget")]
        [DataMember]
        private byte _budget;

        
        #endregion
      
        #region Propreties
        public override object Identifier
        {
            get { return _id; }
        }

        public Guid? Id
        {
            get {return _id;}
        }
        public string Fio
        {
            get{return _fio;}
        }
        public DateTime BirthDate
        {
            get{return _dirthDate;}
        }
        public string Snils
        {
            get{return _snils;}
        }
        public string InsurancePolicyNumber
        {
            get{return _insurancePolicyNumber;}
        }
        public DateTime WriteOutDate
        {
            get{return _writeOutDate;}
        }
        public int PrescriptionsCount
        {
            get{return _prescriptionsCount;}
        }

        /// <summary>
        /// Unlike the view-loaded values above, these three can be assigned after loading, and
        /// their setters leave Saved untouched.
        /// </summary>
        public Guid? OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        public string OrgName
        {
            get { return _orgName; }
            set { _orgName = value; }
        }

        public byte Budget
        {
            get { return _budget; }
            set { _budget = value; }
        }

        #endregion

    }
}
