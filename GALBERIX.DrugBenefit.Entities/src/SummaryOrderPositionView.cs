/*
 * Presents order quantities per drug group and institution for a year and half-year, read from the
 * view named in TableMap together with budget, order state, price and pharm group. Unlike Order,
 * it holds budget and state as the Budget and OrderState enums rather than as a byte and display
 * strings. Identity, names, period, budget and state are read-only, while Count, Price and
 * PharmGroup665Id can be changed.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Суммарная позиция в заявках
    /// </summary>
    [TableMap("[synoro].[VW_SummaryOrderPosition_tmp]")]
    [DataContract]
    public class SummaryOrderPositionView : Directory<SummaryOrderPositionView>
    {
        [DataMember] [FieldMap("GroupId")]
        private int _groupId;
        [DataMember] [FieldMap("DrugGroupName")]
        private string _groupName;
        [DataMember] [FieldMap("Lpu_ID")]
        private Guid _hcuId;
        [DataMember] [FieldMap("LpuName")]
        private string _hcuName;
        [DataMember] [FieldMap("Год")]
        private short _year;
        [DataMember] [FieldMap("Полугодие")] 
        private byte _halfYear;
        [DataMember] [FieldMap("Budget")] 
        private Budget _budget;
        [DataMember] [FieldMap("Состояние заявки")]
        private OrderState _orderState;
        [DataMember] [FieldMap("Количество в заявке")]
        protected int _count;
        [DataMember] [FieldMap("Цена")]
        protected decimal _price;
        [DataMember] [FieldMap("PharmGroup665Id")]
        protected int _pharmGroup665Id;
        [DataMember] [FieldMap("PharmGroup665")]
        private string _pharmGroupName;

        /// <summary>
        /// The identifier is the drug group id alone, although each row also carries an institution
        /// and a period.
        /// </summary>
        public override object Identifier
        {
            get { return _groupId; }
        }

        public int GroupId
        {
            get { return _groupId; }
        }

        public string GroupName
        {
            get { return _groupName; }
        }


        public Guid HcuId
        {
            get { return _hcuId; }
        }

        public string HcuName
        {
            get { return _hcuName; }
        }

        public short Year
        {
            get { return _year; }
        }

        public byte HalfYear
        {
            get { return _halfYear; }
        }

        public Budget Budget
        {
            get { return _budget; }
        }

        public OrderState OrderState
        {
            get { return _orderState; }
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public int PharmGroup665Id
        {
            get { return _pharmGroup665Id; }
            set { _pharmGroup665Id = value; }
        }

        public string PharmGroupName
        {
            get { return _pharmGroupName; }
        }

        /// <summary>
        /// Computed on every read, so it follows edits to Count or Price. For example, Count 4 and
        /// Price 150.00 give 600.00.
        /// </summary>
        public decimal Summ
        {
            get { return (_price*_count); }
        }
    
    }
}
