/*
 * Describes a stock row of a drug offered for release or transfer. It holds the remaining count,
 * whole count and fractional part, read in under FieldMap names, beside the amounts chosen for
 * release, which carry no FieldMap tag. Setting ReleaseCount clamps it at zero and recalculates
 * Summ from Price, while the other setters store values as given. The entity has no identity of
 * its own, since Identifier returns null, and the two GetExtend methods throw
 * NotSupportedException.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;


namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    public class DrugsToRelease : Directory<DrugsToRelease>, IEntityView
    {
        [DataMember] [FieldMap("Drug_ID")]
        private int _drugId;
        [DataMember] [FieldMap("Hcu_ID")]
        private Guid? _hcuId; // Для перемещения сщедений между отделениями склада в пределах ЛПУ. hcu_id лпу, к отделениям склада которого относится движение
        [DataMember] [FieldMap("Name")]
        protected string _name;
        [DataMember] [FieldMap("Code")]
        protected string _code;
        [DataMember] [FieldMap("Dosage")]
        protected string _dosage;
        [DataMember] [FieldMap("Price")]
        protected decimal _price;
        [DataMember] [FieldMap("ExpirationDate")]
        protected DateTime? _expirationDate = null;
        [DataMember] [FieldMap("Series")]
        protected string _series;
        [DataMember] [FieldMap("CreatedDate")]
        protected DateTime _invoiceDate;
        [DataMember] [FieldMap("Count")]
        protected int _count; // оставшееся количество
        [DataMember] [FieldMap("IntegerCount")]
        protected int _integerCount; // оставшееся целое количество
        [DataMember] [FieldMap("PartCount")]
        protected int _partCount; // остаток для перемещения в числителях
        /// <summary>
        /// ReleaseCount is the only setter here with a side effect; writing it is what refreshes
        /// _summ.
        /// </summary>
        [DataMember]
        private int _releaseCount; // количество для выписки
        [DataMember]
        private int _releasePartCount; // числитель количества для выписки
        [DataMember]
        private decimal _releaseDecimalCount; // количество для выписки, приведенное к десятичной дроби - для представления в датагриде
        /// <summary>
        /// Not marked DataMember, so it is left out of the data contract and is not carried across
        /// serialization. It stays in step with ReleaseCount only through that setter. Changing
        /// Price later leaves it at the old value until ReleaseCount is set again.
        /// </summary>
        private decimal _summ;
        /// <summary>
        /// Tagged with the same "Count" name as _count; no property of this class reads or writes
        /// it.
        /// </summary>
        [DataMember] [FieldMap("Count")]
        private int _activeCount;


        /// <summary>
        /// Returns null, so instances cannot be told apart by identifier.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }

        public int DrugId
        {
            get { return _drugId; }
            set { _drugId = value; }
        }

        public Guid? HcuId
        {
            get { return _hcuId; }
            set { _hcuId = value; }
        }

        [Field("Название")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [Field("Дозировка")]
        public string Dosage
        {
            get { return _dosage; }
            set { _dosage = value; }
        }
        
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// Nullable view over Price: reading never yields null, and writing null stores 0 rather
        /// than clearing the price.
        /// </summary>
        public decimal? PriceNullable
        {
            get { return _price; }
            set { if (value != null) _price = value.Value; else _price = 0; }
        }

        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        public DateTime? ExpirationDate 
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        public DateTime InvoiceDate
        {
            get { return _invoiceDate; }
            set { _invoiceDate = value; }
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public int IntegerCount
        {
            get { return _integerCount; }
            set { _integerCount = value; }
        }

        public int PartCount
        {
            get { return _partCount; }
            set { _partCount = value; }
        }

        public int ReleaseCount
        {
            get { return _releaseCount; }
            // Negative values are stored as 0. Example: Price 12.50 and value 3 give ReleaseCount
            // 3 and Summ 37.50; value -2 gives ReleaseCount 0 and Summ 0.
            set 
            { 
                if (value >= 0)
                {
                    _releaseCount = value;
                }
                else
                {
                    _releaseCount = 0;
                }
                _summ = _releaseCount*_price;
            }
        }

        public int ReleasePartCount
        {
            get { return _releasePartCount; }
            set { _releasePartCount = value; }
        }

        public decimal ReleaseDecimalCount
        {
            get { return _releaseDecimalCount; }
            set { _releaseDecimalCount = value; }
        }

        /// <summary>
        /// Can be overwritten directly; the next ReleaseCount assignment replaces whatever was set
        /// here.
        /// </summary>
        public decimal Summ
        {
            get { return _summ; }
            set { _summ = value; }
        }
    
        #region конструкторы
        /// <summary>
        /// Passes the proxy to the base; the parameterless constructor below passes null instead.
        /// </summary>
        public DrugsToRelease(IBenefitProxy proxy) : base(proxy) { }
        /// <summary>
        /// конструктор
        /// </summary>
        public DrugsToRelease() : base(null) { }
        #endregion
        #region методы
        /// <summary>
        /// GetExtendEntity and GetExtendEntityType both throw NotSupportedException, so no extended
        /// entity or type can be obtained from this class.
        /// </summary>
        public Entity GetExtendEntity()
        {
            throw new NotSupportedException();
        }

        public Type GetExtendEntityType()
        {
            throw new NotSupportedException();
        }
        #endregion
    
    }
}
