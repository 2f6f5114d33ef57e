/*
 * Holds one position of an order: drug group, requested count, price, remains, pharm group and a
 * note, with Id and OrderId read-only. Order.Save rejects any position whose DrugGroupId or
 * PharmGroup665Id is null, so both must be set before the owning order is saved.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Позиция заявки
    /// </summary>
    [TableMap("[synoro].[OrderPosition]")]
    [DataContract]
    [Cacheable(3)]
    public class OrderPosition : Directory<OrderPosition>
    {
        [DataMember] [FieldMap("id")]
        protected int _id;
        [DataMember] [FieldMap("Order_ID")]
        protected int _orderId;
        [DataMember] [FieldMap("DrugGroup_ID")]
        protected int? _drugGroupId; // id группы медикаментов
        [DataMember] [FieldMap("Count")]
        protected int _count; // Запрашиваемое количество медикамента
        [DataMember] [FieldMap("Price")]
        protected decimal _price;
        [DataMember] [FieldMap("Remains")]
        protected decimal _remains;
        [DataMember] [FieldMap("PharmGroup665Id")]
        protected int? _pharmGroup665Id;
        [DataMember] [FieldMap("Note")]
        protected string _note;

        /// <summary>
        /// The only constructor passes null to the base.
        /// </summary>
        public OrderPosition() : base(null) { }

        public override object Identifier {get { return _id; } }

        public int Id { get { return _id; } }
        public int OrderId { get { return _orderId; } }
        public int? DrugGroupId { get { return _drugGroupId; } set { _drugGroupId = value; } }
        public DrugGroup DrugGroup
        {
            get
            {
                // Queries DataProxy on every read, with no caching in this class, and returns the
                // first match. Without a proxy it throws a plain Exception instead of returning
                // null.
                if (DataProxy != null)
                {
                    return DrugGroup.Get(DataProxy, new Condition("_id", Comparison.Equal, _drugGroupId))[0];
                }
                else
                {
                    throw new Exception("OrderPosition: Не задан DataProxy.");
                }
            }
        }
        public int Count { get { return _count; } set { _count = value; } }
        public decimal Price { get { return _price; } set { _price = value; } }
        public decimal Remains { get { return _remains; } set { _remains = value; } }
        public int? PharmGroup665Id { get { return _pharmGroup665Id; } set { _pharmGroup665Id = value; } }
        public string Note { get { return _note; } set { _note = value; } }
    
    }
}
