using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Позиция в заказе
    /// </summary>
    [TableMap("[gtbenefit].[VW_OrderPosition]")]
    [DataContract]
    public class OrderPositionsView : Directory<OrderPositionsView>
    {
        /// <summary>
        /// ИД позиции в заказе
        /// </summary>
        [FieldMap("OrderPosition_ID")]
        [DataMember]
        protected int _orderPositionId;
        /// <summary>
        /// УИД группы ЛС
        /// </summary>
        [DataMember]
        [FieldMap("DrugGroup_ID")]
        protected int _drugGroupId;
        /// <summary>
        /// Бюджет
        /// </summary>
        [DataMember]
        [FieldMap("Budget")]
        protected byte _budget;
        /// <summary>
        /// Количество
        /// </summary>
        [FieldMap("Count")]
        [DataMember]
        protected int _Count;
        /// <summary>
        /// УИД заказа
        /// </summary>
        [DataMember]
        [FieldMap("Order_ID")]
        protected int _orderId;
        /// <summary>
        /// УИД ЛПУ
        /// </summary>
        [FieldMap("Lpu_ID")]
        [DataMember]
        protected Guid _lpuId;
        /// <summary>
        /// Год заказа
        /// </summary>
        [FieldMap("Year")]
        [DataMember]
        protected Int16 _year;
        /// <summary>
        /// Полугодие
        /// </summary>
        [DataMember]
        [FieldMap("HalfYear")]
        protected Byte _halfYear;
        /// <summary>
        /// Состояние
        /// </summary>
        [FieldMap("OrderState")]
        [DataMember]
        protected Byte _orderState;
        /// <summary>
        /// Цена
        /// </summary>
        [DataMember]
        [FieldMap("Price")]
        protected decimal _price;
        /// <summary>
        /// Остаток
        /// </summary>
        [DataMember]
        [FieldMap("Remains")]
        protected decimal _remains;
        /// <summary>
        /// Номер 665 аптечной группы
        /// </summary>
        [DataMember]
        [FieldMap("PharmGroup665Number")]
        protected int _pharmGroup665Number;
        /// <summary>
        /// Наименование 665 аптечной группы
        /// </summary>
        [DataMember]
        [FieldMap("PharmGroup665Name")]
        protected string _pharmGroup665Name;
        /// <summary>
        /// Примечание
        /// </summary>
        [DataMember]
        [FieldMap("Note")]
        protected string _note;
        /// <summary>
        /// This view has no key of its own, so its identifier is always null.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }
        /// <summary>
        /// УИД позиции заказа
        /// </summary>
        [Field("OrderPosition_ID")]
        public int OrderPositionId
        {
            get { return _orderPositionId; }
        }
        /// <summary>
        /// Ссылка на группу ЛС
        /// </summary>
        public int DrugGroupId
        {
            get { return _drugGroupId; }
        }
        /// <summary>
        /// Бюджет
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
        }
        /// <summary>
        /// Группа ЛС
        /// </summary>
        public DrugGroup DrugGroup
        {
            // The drug group is fetched again through the proxy on every read and is never cached.
            // DrugMeasureUnit, DrugName and Register each go through here, so each of them costs a
            // query.
            get
            {
                // There is no proxy when the parameterless constructor was used, so this throws
                // instead of returning null.
                if (DataProxy != null)
                    return Directory<DrugGroup>.Get(DataProxy, new Condition("_id", Comparison.Equal, _drugGroupId))[0];
                else
                    throw new Exception("OrderPosition: Не задан DataProxy.");
            }
        }
        /// <summary>
        /// Наименование единицы измерения
        /// </summary>
        public string DrugMeasureUnit
        {
            get { return this.DrugGroup.MeasureUnit; }
        }
        /// <summary>
        /// Наименование группы ЛС
        /// </summary>
        public string DrugName
        {
            get { return this.DrugGroup.Name; }
        }
        /// <summary>
        /// Реестр
        /// </summary>
        public string Register
        {
            // Returns "реестр" for essential drug groups and "нет" for all others. A missing group
            // throws from DrugGroup.
            get 
            {
                if (this.DrugGroup.IsEssential)
                    return "реестр";
                else return "нет";
            }
        }
        /// <summary>
        /// Количество
        /// </summary>
        [Field("Count")]
        public int Count
        {
            get
            {
                return this._Count;
            }
        }
        /// <summary>
        /// УИД заказа
        /// </summary>
        [Field("Order_ID")]
        public int OrderId
        {
            get { return _orderId; }
        }
        /// <summary>
        /// УИД ЛПУ
        /// </summary>
        [Field("Lpu_ID")]
        public Guid LpuId
        {
            get { return _lpuId; }
        }
        /// <summary>
        /// Год заказа
        /// </summary>
        [Field("Year")]
        public short Year
        {
            get { return _year; }
        }
        /// <summary>
        /// Полугодие
        /// </summary>
        [Field("HalfYear")]
        public byte HalfYear
        {
            get { return _halfYear; }
        }
        /// <summary>
        /// Статус заказа
        /// </summary>
        [Field("OrderState")]
        public byte OrderState
        {
            get { return _orderState; }
        }
        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price
        {
            // These setters only change the in-memory copy. None of these fields carries a Field
            // attribute, unlike the keyed fields above.
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// Остаток
        /// </summary>
        public decimal Remains
        {
            get { return _remains; }
            set { _remains = value; }
        }
        /// <summary>
        /// Номер 665 группы
        /// </summary>
        public int PharmGroup665Number
        {
            get { return _pharmGroup665Number; }
            set { _pharmGroup665Number = value; }
        }
        /// <summary>
        /// Название 665 группы
        /// </summary>
        public string PharmGroup665Name
        {
            get { return _pharmGroup665Name; }
            set { _pharmGroup665Name = value; }
        }
        /// <summary>
        /// Примечание
        /// </summary>
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
        public OrderPositionsView()
            : base(null)
        {
        }

        public OrderPositionsView(IBenefitProxy proxy)
            : base(proxy)
        {
        }
    }
}
