/*
 * Exposes read-only rows of the VW_Закупка purchase view, with each field filled from the column
 * named in its FieldMap and a display label built from several of them. The class is marked
 * cacheable with a timeout of 3600. Through IEntityView, a row resolves to the full Purchase
 * entity with the same id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// список документов "Закупки"
    /// </summary>
    [Cacheable(timeout: 3600)]
    [DataContract]
    [TableMap("[gtbenefit].[VW_Закупка]")]
    public class PurchaseView : Directory<PurchaseView>, IEntityView
    {
        #region поля
        /// <summary>
        /// идентификатор
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected int _id;
        /// <summary>
        /// Свод заявок
        /// </summary>
        [DataMember]
        [FieldMap("SummaryOrder_Id")]
        protected int? _summaryOrderId;

        /// <summary>
        /// Год
        /// </summary>
        [DataMember]
        [FieldMap("Год")]
        protected int _year;

        /// <summary>
        /// Номер квартала
        /// </summary>
        [DataMember]
        [FieldMap("Номер_периода")]
        protected byte _quarter;

        /// <summary>
        /// Номер квартала + год
        /// </summary>
        [DataMember]
        [FieldMap("Period")]
        protected string _quarterName;

        /// <summary>
        /// Бюджет
        /// </summary>
        [DataMember]
        [FieldMap("Бюджет")]
        protected byte _budget;

        /// <summary>
        /// Сумма закупки
        /// </summary>
        [DataMember]
        [FieldMap("Сумма")]
        protected decimal _lotPrice;

        /// <summary>
        /// Идентификатор вида закупки
        /// </summary>
        [DataMember]
        [FieldMap("Вид_закупки_ID")]
        protected int? _purchaseTypeId;

        /// <summary>
        /// Вид закупки
        /// </summary>
        [DataMember]
        [FieldMap("Вид_закупки")]
        protected string _purchaseType;

        /// <summary>
        /// Номер аукциона
        /// </summary>
        [DataMember]
        [FieldMap("Номер")]
        protected string _auctionNumber;

        #endregion

        #region защищенные члены

        /// <summary>
        /// Boxes the non-nullable id, so a row with no mapped id reports 0.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        #endregion

        #region свойства

        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Nullable, so a purchase row may have no summary order linked to it.
        /// </summary>
        public int? SummaryOrderId
        {
            get { return _summaryOrderId; }
        }

        public int Year
        {
            get { return _year; }
        }

        public byte Quarter
        {
            get { return _quarter; }
        }

        [Field("Период")]
        public string QuarterName
        {
            get { return _quarterName; }
        }

        public byte Budget
        {
            get { return _budget; }
        }

        [Field("Бюджет")]
        public string BudgetText
        {
            // Maps budget 1 to "Рег" and every other value, including 0 and 2, to "Фед".
            get { return _budget != 1 ? "Фед" : "Рег"; }
        }

        [Field("Сумма закупки")]
        public decimal LotPrice
        {
            get { return _lotPrice; }
        }

        public int? PurchaseTypeId
        {
            get { return _purchaseTypeId; }
        }

        [Field("Вид закупки")]
        public string PurchaseType
        {
            get { return _purchaseType; }
        }

        [Field("№ закупки")]
        public string AuctionNumber
        {
            get { return _auctionNumber; }
        }

        public string DisplayValue
        {
            get
            {
                // Builds the label from QuarterName, Year with "г. (", and the purchase type. " №
                // " plus the auction number is added only when that number is not empty, then the
                // budget label in quotes, then the sum as currency with two decimals in the
                // current culture. For example, type "Аукцион", no auction number, budget 1 and
                // sum 1500 end as "(Аукцион, бюджет: "Рег" , сумма: " followed by 1500 in currency
                // form and ")".
                return QuarterName + " " + Year + "г. (" + PurchaseType +
                       (!String.IsNullOrEmpty(AuctionNumber) ? " № " + AuctionNumber : "") +
                       (!String.IsNullOrEmpty(BudgetText) ? ", бюджет: \"" + BudgetText + "\"" : "") +
                       " , сумма: " + LotPrice.ToString("c2") + ")";
            }
        }

        #endregion

        #region assotiated
        /// <summary>
        /// Получить расширенную сущность
        /// </summary>
        public Entity GetExtendEntity()
        {
            // The condition uses the Purchase field _id and matches it to this row's id.
            ICondition condition = new Condition("_id", Comparison.Equal, _id);
            List<Purchase> purchase = Directory<Purchase>.Get(DataProxy, condition);
            // Throws both when no purchase matches and when several do.
            if (purchase.Count != 1)
            {
                throw new Exception("По данному идентификатору не найдено ни одной закупки или найдено более одной");
            }
            else
            {
                return purchase.First();
            }
        }

        /// <summary>
        /// Получить тип расширенной сущности
        /// </summary>
        public Type GetExtendEntityType()
        {
            // Names the type GetExtendEntity returns, without any query.
            return typeof(Purchase);
        }
        #endregion
    }
}
