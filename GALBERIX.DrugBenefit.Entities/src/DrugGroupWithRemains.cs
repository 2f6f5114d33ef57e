using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Класс описывает остаток по группе в ЛПУ и его цену
    /// </summary>
    [TableMap("[gtbenefit].[VW_OrderPriceAndCountDrug]")]
    [DataContract]
    public class DrugGroupWithRemains : Directory<DrugGroupWithRemains>
    {
        #region FIELDS
        [DataMember]
        [FieldMap("DrugGroupId")]
        private int _groupId;

        /// <summary>
        /// The stored Budget value is converted to the Budget type on loading.
        /// </summary>
        [DataMember]
        [FieldMap("Budget")]
        private Budget _budget;

        [DataMember]
        [FieldMap("LpuId")]
        private Guid _hcuId;

        [DataMember]
        [FieldMap("Price")]
        private decimal _price;

        /// <summary>
        /// Per the doc comment this is the remainder across any budget in the clinic, not only the
        /// row's own budget.
        /// </summary>
        [DataMember]
        [FieldMap("RemainsInPharmacy")]
        private decimal _remains;

        #endregion

        #region PROPERTIES

        public override object Identifier
        {
            get { return _groupId; }
        }

        /// <summary>
        /// Id группы
        /// </summary>
        public int GroupId
        {
            get { return _groupId; }
        }

        /// <summary>
        /// Бюджет, к/у которого группа относится
        /// </summary>
        public Budget Budget
        {
            get { return _budget; }
        }

        /// <summary>
        /// Идентифиатор ЛПУ
        /// </summary>
        public Guid HcuId
        {
            get { return _hcuId; }
        }

        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price
        {
            get { return _price; }
        }

        /// <summary>
        /// Остаток по любому из бюджетов в ЛПУ
        /// </summary>
        public decimal Remains
        {
            get { return _remains; }
        }

        #endregion
    }
}
