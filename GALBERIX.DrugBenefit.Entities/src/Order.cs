/*
 * Models an order for one medical institution, budget, year and half-year, together with its list
 * of positions. Positions load lazily through OrderPositions. Save checks each position in memory,
 * then creates or updates the order and its positions through DataProxy, keeping the id returned
 * on creation. The state-changing methods send the new state through DataProxy before storing it
 * locally, and ReadOnly turns true once the order is accepted. Display strings for budget,
 * institution and state are derived from the stored values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Заявка
    /// </summary>
    [TableMap("[synoro].[Order]")]
    [DataContract]
    public class Order : Directory<Order>
    {
        [FieldMap("id")]
        [DataMember] protected int? _id;
        [FieldMap("Budget")]
        [DataMember] protected byte _budget;
        [FieldMap("Lpu_ID")]
        [DataMember] protected Guid _lpuId;
        /// <summary>
        /// A new order defaults to the current calendar year and to the first half-year.
        /// </summary>
        [FieldMap("Year")]
        [DataMember] protected short _year = (short) DateTime.Now.Year;
        [FieldMap("HalfYear")]
        [DataMember] protected byte _halfYear = 1;
        [FieldMap("OrderState")]
        [DataMember] protected OrderState _orderState;

        /// <summary>
        /// Конструктор
        /// </summary>
        public Order() : base(null) { }

        /// <summary>
        /// Конструктор
        /// </summary>
        public Order(IBenefitProxy proxy) : base(proxy) 
        {
            // Only this constructor fills the institution from the current user; the parameterless
            // one leaves _lpuId at the Guid default.
            _lpuId = User.Instance.OrganizationId;
        }

        public override object Identifier { get { return _id; } }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public int? Id { get { return _id; } set { _id = value; } }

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
                // Budget is kept as a raw byte; any value other than the Regional and Federal
                // members of Budget shows as not set.
                if (_budget == (byte)GALBERIX.DrugBenefit.Entities.Budget.Regional)
                {
                    return "Региональный бюждет";
                }
                else if (_budget == (byte)GALBERIX.DrugBenefit.Entities.Budget.Federal)
                {
                    return "Федеральный бюджет";
                }
                else
                {
                    return "Не задан";
                }
            }
        }

        public Guid LpuId 
        {
            get { return _lpuId; } 
            set { _lpuId = value; } 
        }

        private OrganizationView _organizationView;

        [Field("ЛПУ")]
        public string LpuName
        {
            get
            {
                // The institution is looked up once by _lpuId, and the first result is cached.
                // Changing LpuId afterwards does not refresh the name.
                if (_organizationView == null)
                {
                    _organizationView = OrganizationView.Get(DataProxy, new Condition("_id", Comparison.Equal, _lpuId))[0];
                }
                return _organizationView.FullName;
            }
        }

        /// <summary>
        /// Год разнарядки
        /// </summary>
        [Field("Год разнарядки")]
        public short Year
        {
            get { return _year; }
            set { _year = value; }
        }

        /// <summary>
        /// Полугодие
        /// </summary>
        [Field("Полугодие")]
        public byte HalfYear
        {
            get { return _halfYear; }
            set { _halfYear = value; }
        }

        [Field("Статус заявки")]
        public string OrderState
        {
            get
            {
                // Any state other than Changed, Cancelled or Accepted yields an empty string. The
                // property name hides the enum type, so the enum is reached as
                // Entities.OrderState.
                string orderState = "";
                if (_orderState == Entities.OrderState.Changed)
                {
                    orderState = "Изменена";
                }
                else if (_orderState == Entities.OrderState.Cancelled)
                {
                    orderState = "Отменена";
                }
                else if (_orderState == Entities.OrderState.Accepted)
                {
                    orderState = "Принята";
                }
                return orderState;
            }
        }

        List<OrderPosition> _orderPositions = new List<OrderPosition>();

        public List<OrderPosition> OrderPositions
        {
            get 
            {
                // Reloads by order id whenever the list is null or empty, so an order without
                // positions queries DataProxy on every read. A non-empty list assigned through the
                // setter is returned as is.
                if (_orderPositions == null || _orderPositions.Count == 0)
                {
                    _orderPositions = OrderPosition.Get(DataProxy, new Condition("_orderId", Comparison.Equal, this._id));
                }
                return _orderPositions; 
            }
            set { _orderPositions = value; }
        }

        /// <summary>
        /// Возможность редактирования информации о заявке.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                if (_orderState == Entities.OrderState.Accepted)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public void Save()
        {
            ValidationResults results = new ValidationResults();
            // Reads the field rather than OrderPositions, so only positions already held in memory
            // are checked and sent. Every position is checked before anything is stored. A
            // position missing both the drug group and the pharm group adds two results, and any
            // result stops the save with BusinessLogicException.
            foreach (OrderPosition position in _orderPositions)
            {
                if (position.DrugGroupId == null)
                {
                    ValidationResult result = new ValidationResult("В одной из позиций не задано ЛС", this, null, null, null);
                    results.AddResult(result);
                }
                if (position.PharmGroup665Id == null)
                {
                    ValidationResult result = new ValidationResult("В одной из позиций не задана фарм. группа", this, null, null, null); 
                    results.AddResult(result);
                }
            }

            if (!results.IsValid)
            {
                throw new GALBERIX.ValidationErrors.BusinessLogicException(results);
            }

            // A null id means the order is new. The id returned by SaveOrder is kept, so a second
            // Save call takes the update path.
            if (_id == null)
            {
                _id = DataProxy.SaveOrder(this, _orderPositions, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveOrder(this, _orderPositions, User.Instance.UserId);
            }
        }

        public void SaveOrderPositions()
        {
            // Positions are sent first, and the state is then set to Changed through the same path
            // used by accept and cancel.
            DataProxy.UpdateOrderPostitions(this, _orderPositions, User.Instance.UserId);
            ChangeOrderState(Entities.OrderState.Changed);
        }

        public void AcceptOrder()
        {
            ChangeOrderState(Entities.OrderState.Accepted);
        }

        public void CancelOrder()
        {
            ChangeOrderState(Entities.OrderState.Cancelled);
        }

        // Меняет статус заявки
        void ChangeOrderState(OrderState state)
        {
            // The local state changes only after the proxy call returns, so if that call throws,
            // _orderState and ReadOnly keep their old values.
            DataProxy.ChangeOrderState(this, state, User.Instance.UserId);
            _orderState = state;
        }
    }
}
