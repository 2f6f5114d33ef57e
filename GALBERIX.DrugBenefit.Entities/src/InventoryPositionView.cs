/*
 * Exposes one position of an inventory, read from the view named in TableMap, with the expected
 * quantity, the actually counted quantity and the price. Every property is read-only. The sums and
 * differences are computed on each read from those three values. The difference splits into a
 * shortage pair (expected above real) and a surplus pair (real above expected), and at most one of
 * the two pairs is non-zero.
 */
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    [TableMap("[synoro].[VW_InventoryPosition]")]
    public class InventoryPositionView : Directory<InventoryPositionView>
    {
        [DataMember] [FieldMap("id")]
        protected int _id;
        [DataMember] [FieldMap("inventoryId")]
        protected int _inventoryId;
        [DataMember] [FieldMap("DrugProducer")]
        protected string _drugProducer;
        [DataMember] [FieldMap("DrugName")]
        protected string _drugName;
        /// <summary>
        /// Expected and real quantities are decimal, so fractional quantities pass through the sums
        /// and differences unchanged.
        /// </summary>
        [DataMember] [FieldMap("Ожидаемое_количество")]
        private decimal _expectedCount;
        [DataMember] [FieldMap("Реальное_количество")]
        private decimal _realCount;
        /// <summary>
        /// Kept as a string, so no date parsing or comparison happens in this class.
        /// </summary>
        [DataMember] [FieldMap("ExpirationDate")]
        protected string _expirationDate;
        [DataMember] [FieldMap("Series")]
        protected string _series;
        [DataMember] [FieldMap("Price")]
        protected decimal _price;

        public override object Identifier
        {
            get { return _id; }
        }
    
        #region Свойства только на чтение

        public int Id
        {
            get { return _id; }
        }

        public int InventoryId 
        {
            get { return _inventoryId; }
        }

        public string DrugProducer
        {
            get { return _drugProducer; }
        }

        public string DrugName
        {
            get { return _drugName; }
        }

        public decimal ExpectedCount
        {
            get { return _expectedCount; }
        }

        public decimal RealCount
        {
            get { return _realCount; }
        }

        public string ExpirationDate
        {
            get { return _expirationDate; }
        }

        public string Series
        {
            get { return _series; }
        }

        public decimal Price
        {
            get { return _price; }
        }

        /// <summary>
        /// For any values, ExpectedSum minus RealSum equals DifPositiveSum minus DifNegativeSum,
        /// since the two pairs split the same difference.
        /// </summary>
        public decimal ExpectedSum
        {
            get { return _expectedCount * _price; }
        }

        public decimal RealSum
        {
            get { return _realCount * _price; }
        }

        /// <summary>
        /// Shortage valued at Price. Example: expected 10, real 7 and price 5 give DifPositiveCount
        /// 3 and DifPositiveSum 15, while both negative properties return 0. Equal counts give 0
        /// everywhere.
        /// </summary>
        public decimal DifPositiveSum
        {
            get
            {
                if ((_expectedCount - _realCount) > 0)
                {
                    return (_expectedCount - _realCount)*_price; 
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Surplus valued at Price and returned as a positive amount. Example: expected 10, real 12
        /// and price 5 give DifNegativeCount 2 and DifNegativeSum 10, while the positive pair
        /// returns 0.
        /// </summary>
        public decimal DifNegativeSum
        {
            get
            {
                if ((_expectedCount - _realCount) < 0)
                {
                    return (_realCount - _expectedCount)*_price;
                }
                else
                {
                    return 0;
                }
            }
        }

        public decimal DifPositiveCount
        {
            get
            {
                if ((_expectedCount - _realCount) > 0)
                {
                    return (_expectedCount - _realCount);
                }
                else
                {
                    return 0;
                }
            }
        }

        public decimal DifNegativeCount
        {
            get
            {
                if ((_expectedCount - _realCount) < 0)
                {
                    return (_realCount - _expectedCount);
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion

    }
}
