/*
 * A summary order header for one budget, year and half-year, together with its list of order
 * positions. Save hands both to the proxy under the current user. For a new order it stores the id
 * the proxy returns; it runs no validation and keeps no saved flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[SummaryOrder]")]
    [DataContract]
    public class SummaryOrder : Directory<SummaryOrder>
    {
        #region Поля

        [DataMember]
        [FieldMap("id")]
        protected int? _id;
        [DataMember]
        [FieldMap("Budget")]
        protected byte _budget;
        [DataMember, FieldMap("Year")]
        protected short _year = (short)DateTime.Now.Year;
        [DataMember, FieldMap("HalfYear")]
        protected byte _halfYear = 1;
        #endregion

        /// <summary>
        /// Starts empty rather than null and is passed to the proxy as it is on every save.
        /// </summary>
        protected List<SummaryOrderPosition> _orderPositions = new List<SummaryOrderPosition>();
        #region Конструкторы
        public SummaryOrder() : base(null) { }
        public SummaryOrder(IBenefitProxy proxy) : base(proxy) { }
        #endregion

        #region Методы

        public void Save()
        {
            // A null id marks a new order; the id returned by the proxy becomes its key. For an
            // existing order the return value is ignored.
            if (!_id.HasValue)
                _id = DataProxy.SaveSummaryOrder(this, _orderPositions, User.Instance.UserId);
            else
                DataProxy.SaveSummaryOrder(this, _orderPositions, User.Instance.UserId);
        }
        #endregion


        public override object Identifier
        {
            get { return _id; }
        }

        #region Свойства

        /// <summary>
        /// Номер разнарядки
        /// </summary>
        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Источник финансирования
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
            set { _budget = value; }
        }
        [Field("Источник финансирования")]
        public string BudgetStr
        {
            get
            {
                // Shows a label for the regional or federal budget; any other value, including the
                // default 0, reads as not set.
                if (_budget == (byte)GALBERIX.DrugBenefit.Entities.Budget.Regional)
                    return "Региональный бюждет";
                else if (_budget == (byte)GALBERIX.DrugBenefit.Entities.Budget.Federal)
                    return "Федеральный бюджет";
                else
                    return "Не задан";
            }
        }
        /// <summary>
        /// Год разнарядки
        /// </summary>
        [Field("Год разнарядки")]
        public short Year { get { return _year; } set { _year = value; } }

        /// <summary>
        /// Полугодие разнарядки
        /// </summary>
        [Field("Полугодие")]
        public byte HalfYear { get { return _halfYear; } set { _halfYear = value; } }

        public List<SummaryOrderPosition> OrderPositions
        {
            get { return _orderPositions; }
            set { _orderPositions = value; }
        }

        #endregion
    }
}
