/*
 * Holds one row of the [gtbenefit].[VW_Report039PU] view: a prescription with its patient,
 * disease, benefit category, written and released drug, and cancellation data, all read-only.
 * StateText turns the state into text through ConstDirectory, and WriteOutDrugName picks between
 * two joined drug names. Through IEntityView, the row loads its full Prescription.
 * NotImportedPrescription, defined below, is a Prescription kept in its own table. Its Transact
 * forces the Written state, validates in two passes, and saves through the proxy.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    using System.Runtime.Serialization;

    [DataContract]
    [TableMap("[gtbenefit].[VW_Report039PU]")]
    public class Prescription039View : Directory<PrescriptionView>, IEntityView
    {
        /// <summary>
        /// Nullable, so a row without an id can exist; GetExtendEntity refuses such a row.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        private Guid? _id = null;
        [DataMember]
        [FieldMap("PrescriptionSeries")]
        private String _prescriptionSeries;
        [DataMember]
        [FieldMap("PrescriptionNumber")]
        private String _prescriptionNumber;
        [DataMember]
        [FieldMap("PatientFIO")]
        private String _personFio;
        [DataMember]
        [FieldMap("DateOfBirth")]
        private DateTime _personDateOfBirth;
        [DataMember]
        [FieldMap("Snils")]
        private String _personSnils;
        [DataMember]
        [FieldMap("InsurancePolicyNumber")]
        private String _insurancePolicy;
        [DataMember]
        [FieldMap("DiseaseName")]
        private String _diseaseName;
        [DataMember]
        [FieldMap("DiseaseCode")]
        private String _diseaseCode;
        [DataMember]
        [FieldMap("State")]
        private PrescriptionState _state;
        [DataMember]
        [FieldMap("BenefitCategoryCode")]
        private String _benefitCategoryCode;
        [DataMember]
        [FieldMap("WriteOutDrugDosage")]
        private String _writeOutDrugDosage;
        [DataMember]
        [FieldMap("WriteOutDrug_ID")]
        private Int32? _writeOutDrugId;
        [DataMember]
        [FieldMap("WriteOutDrugName_ID")]
        private Int32? _writeOutDrugNameId;
        /// <summary>
        /// These two public fields have JoinWith but no DataMember or FieldMap, so they are outside
        /// the data contract. JoinWith names WriteOutDrugId and WriteOutDrugNameId, the properties
        /// whose Association attributes point to Drug and DrugName ids, plus a Name value field.
        /// </summary>
        [JoinWith("WriteOutDrugId", "Name")]
        public String _writeOutDrug_RusName;
        [JoinWith("WriteOutDrugNameId", "Name")]
        public String _writeOutDrugName_RusName;
        [DataMember]
        [FieldMap("ReleaseDrugName")]
        private String _releaseDrugName;
        [DataMember]
        [FieldMap("ReleaseDrugDosage")]
        private String _releaseDrugDosage;
        [DataMember]
        [FieldMap("ReleasePriceSum")]
        private Decimal _releasePriceSum;
        [DataMember]
        [FieldMap("SetupDate")]
        private DateTime _setupDate;
        [DataMember]
        [FieldMap("CancelDate")]
        private DateTime _cancelDate;
        [DataMember]
        [FieldMap("CancelReason")]
        private String _cancelReason;

        public override object Identifier
        {
            get { return _id; }
        }

        public Guid? Id { get { return _id; } }

        public String PrescriptionSeries { get { return _prescriptionSeries; } }

        public String PrescriptionNumber { get { return _prescriptionNumber; } }

        public String PersonFio { get { return _personFio; } }

        public DateTime PersonDateOfBirth { get { return _personDateOfBirth; } }

        public String PersonSnils { get { return _personSnils; } }

        public String InsurancePolicy { get { return _insurancePolicy; } }

        public String DiseaseName { get { return _diseaseName; } }

        public String DiseaseCode { get { return _diseaseCode; } }

        public PrescriptionState State { get { return _state; } }

        [Field("Статус")]
        public String StateText
        {
            // Scans the state text list linearly, comparing each record's Id with the state cast
            // to Byte, and returns the first match. For example, a state with value 2 and a record
            // with Id 2 returns that record's Value; if nothing matches, the result is an empty
            // string.
            get
            {
                foreach (ByteRef record in ConstDirectory.Inst.PrescriptionStateText)
                {
                    if (record.Id == (Byte)this._state)
                    {
                        return record.Value;
                    }
                }
                return "";
            }
        }

        public String BenefitCategoryCode { get { return _benefitCategoryCode; } }

        public String WriteOutDrugDosage { get { return _writeOutDrugDosage; } }

        [Association(typeof(Drug), "Id")]
        public Int32? WriteOutDrugId { get { return _writeOutDrugId; } }

        [Association(typeof(DrugName), "Id")]
        public Int32? WriteOutDrugNameId { get { return _writeOutDrugNameId; } }

        public String WriteOutDrug_RusName { get { return _writeOutDrug_RusName; } }
        public String WriteOutDrugName_RusName { get { return _writeOutDrugName_RusName; } }

        /// <summary>
        /// Prefers _writeOutDrug_RusName and falls back to _writeOutDrugName_RusName only when the
        /// first is null or empty. For example, "" and "X" give "X". If both are empty, the second
        /// field is returned as it is, which may be null.
        /// </summary>
        public String WriteOutDrugName
        { get { return String.IsNullOrEmpty(_writeOutDrug_RusName) ? _writeOutDrugName_RusName : _writeOutDrug_RusName; } }

        public String ReleaseDrugName { get { return _releaseDrugName; } }

        public String ReleaseDrugDosage { get { return _releaseDrugDosage; } }

        public Decimal ReleasePriceSum { get { return _releasePriceSum; } }

        public DateTime SetupDate { get { return _setupDate; } }

        public DateTime CancelDate { get { return _cancelDate; } }

        public String CancelReason { get { return _cancelReason; } }

        public Prescription039View(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        public Prescription039View()
            : base(null)
        {

        }

        /// <summary>
        /// A row without an id cannot be extended. The text goes in as the exception message
        /// through the overload that takes an inner exception, not as a parameter name.
        /// </summary>
        public Entity GetExtendEntity()
        {
            if (!_id.HasValue)
            {
                throw new ArgumentNullException("Невозможно загрузить сущность Prescription, так как сущность PrescriptionView не содержит данных.", (Exception)null);
            }

            // Loads through Prescription.Load using this row's proxy and id.
            return Prescription.Load(DataProxy, _id.Value);
        }

        public Type GetExtendEntityType()
        {
            return typeof(Prescription);
        }
    }

    /// <summary>
    /// A Prescription stored in its own table, reusing the Prescription fields and validation
    /// rules.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[NotImportedPrescription]")]
    public class NotImportedPrescription : Prescription
    {
        public NotImportedPrescription(IBenefitProxy proxy) : base(proxy) { }

        public NotImportedPrescription()
            : base(null)
        {
        }

        /// <summary>
        /// Queries by _id and returns the match only when exactly one row is found; none or several
        /// throw.
        /// </summary>
        public static NotImportedPrescription Load(IBenefitProxy proxy, Guid id)
        {
            var list = Directory.Get<NotImportedPrescription>(proxy, new Condition("_id", Comparison.Equal, id), 0);
            
            if (list.Count != 1)
            {
                throw new Exception("Рецепт не найден или найдено более одного рецепта");
            }
            return list[0];
        }

        /// <summary>
        /// Saves this prescription in the Written state. The first pass checks the state-change
        /// flag and the default Prescription rules, and failures throw ProgramLogicException. The
        /// second pass checks the User rule set plus packing and dosage, and failures throw
        /// BusinessLogicException. Only when both passes succeed is the prescription saved under
        /// the current user and marked Saved.
        /// </summary>
        public void Transact()
        {
            _state = PrescriptionState.Written;
            var results = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults();
            if (_stateChanged)
            {
                var result = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Нельзя менять состояние рецепта", this, "_state", null, null);
                results.AddResult(result);
            }

            results.AddAllResults(Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate<Prescription>(this));
            if (!results.IsValid)
            {
                throw new GALBERIX.ValidationErrors.ProgramLogicException(results);
            }
            
            // Reassigning drops the first pass's results, which were all valid to get this far.
            results = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate<Prescription>(this, "User");

            // Packing and dosage are required only when a drug name id is set; packing must be
            // present and non-zero, and dosage non-empty.
            if (this._writeOutDrugNameId.HasValue)
            {
                if(!_packing.HasValue||_packing.Value==0)
                {
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Фасовка должна быть больше 0", this, "_packing", null, null));
                }
                if(String.IsNullOrEmpty(_dosage))
                {
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Дозировка не указана", this, "_dosage", null, null));
                }
            }
            
            if (_state == PrescriptionState.Released)
            {
                results.AddAllResults(Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate<Prescription>(this,"Release"));
            }
            if (!results.IsValid)
            {
                throw new GALBERIX.ValidationErrors.BusinessLogicException(results);
            }

            // Saved is set only after the proxy call returns, so if saving throws, the flag keeps
            // its previous value.
            base.DataProxy.SaveNotImportedPrescription(this, User.Instance.UserId);
            Saved = true;
        }
    }
}
