/*
 * Holds one row of the [gtbenefit].[VW_WriteOffInPharmacy] view: a pharmacy write-off act with its
 * budget, reason, pharmacy, document number, creation date and total, through read-only
 * properties. As an IEntityView, the row loads the full WriteOffInPharmacy behind it by id through
 * the DataProxy.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    using System.Runtime.Serialization;

    [TableMap("[gtbenefit].[VW_WriteOffInPharmacy]")]
    [DataContract]
    public class WriteOffInPharmacyView : Directory<WriteOffInPharmacyView>, IEntityView
    {
        [FieldMap("id")]
        [DataMember]
        protected Int32 _id;
        [DataMember]
        [FieldMap("Бюджет")]
        protected Byte _budget;
        /// <summary>
        /// The field name differs from its column: _deductionReason is bound to WriteOffReason.
        /// </summary>
        [DataMember]
        [FieldMap("WriteOffReason")]
        String _deductionReason;
        [DataMember]
        [FieldMap("Pharmacy_ID")]
        protected Guid _pharmacyId;
        [FieldMap("Pharmacy")]
        [DataMember]
        protected String _pharmacy;
        [DataMember]
        [FieldMap("Номер_документа")]
        protected String _documentNumber;
        [DataMember]
        [FieldMap("Дата_создания")]
        protected DateTime _createdDate;
        [FieldMap("DocSumm")]
        [DataMember]
        protected Decimal _docSumm;

        public override object Identifier
        {
            get { return _id; } 
        }

        public Int32 Id { get { return _id; } }

        public Byte Budget { get { return _budget; } }

        [Field("Причина списания")]
        public String DeductionReason { get { return _deductionReason; } }

        public Guid PharmacyId { get { return _pharmacyId; } }

        [Field("Аптека")]
        public String Pharmacy { get { return _pharmacy; } }

        [Field("№ накладной")]
        public String DocumentNumber { get { return _documentNumber; } }

        [Field("Дата ввода")]
        public DateTime CreatedDate { get { return _createdDate; } }

        [Field("Сумма")]
        public Decimal DocSumm { get { return _docSumm; } }

        /// <summary>
        /// Returns the WriteOffInPharmacy whose _id equals this row's id only when exactly one is
        /// found; zero matches and several matches both throw.
        /// </summary>
        public Entity GetExtendEntity()
        {
            var extEntity = Directory<WriteOffInPharmacy>.Get(base.DataProxy, new Condition("_id", Comparison.Equal, this._id));
            if (extEntity.Count == 1)
            {
                return extEntity[0];
            }
            throw new Exception("По одному идентификатору найдено более одного акта списания");
        }

        /// <summary>
        /// Lets callers learn the extended type without running a query.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(WriteOffInPharmacy);
        }
    }
}
