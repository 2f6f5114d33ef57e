/*
 * Carries, for one disease, its id, code and name with three nullable counts: patients,
 * written-out prescriptions and released prescriptions. All properties are read-only, and the
 * class has no TableMap attribute. Identifier throws NotSupportedException, so rows cannot be
 * identified or keyed through it.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Запись в отчете по выписанным рецептам в разрезе по нозологиям
    /// </summary>
    [DataContract]
    public class PrReportByNosology : Directory<PrReportByNosology>
    {
        [DataMember] [FieldMap("deseaseId")]
        protected Guid _deseaseId;
        [DataMember] [FieldMap("deseaseCode")]
        protected string _deseaseCode;
        [DataMember] [FieldMap("deseaseName")]
        protected string _deseaseName;
        /// <summary>
        /// The counts are nullable, so a missing value arrives as null rather than zero, and code
        /// that sums them must handle that.
        /// </summary>
        [DataMember] [FieldMap("patientCount")]
        protected int? _patientCount;
        [DataMember] [FieldMap("writeOutPrCount")]
        protected int? _writeOutPrCount;
        [DataMember] [FieldMap("releasedPrCount")]
        protected int? _releasedPrCount;


        #region readonly properties

        public override object Identifier
        {
            get { throw new NotSupportedException(); }
        }

        public Guid DeseaseId
        {
            get { return _deseaseId; }
        }

        public string DeseaseCode
        {
            get { return _deseaseCode; }
        }

        public string DeseaseName
        {
            get { return _deseaseName; }
        }

        public int? PatientCount
        {
            get { return _patientCount; }
        }

        public int? WriteOutPrCount
        {
            get { return _writeOutPrCount; }
        }

        public int? ReleasedPrCount
        {
            get { return _releasedPrCount; }
        }

        #endregion
    }
}
