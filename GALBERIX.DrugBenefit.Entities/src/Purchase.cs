/*
 * Holds a purchase header (year, period number, budget, total, purchase type and protocol number)
 * plus an in-memory list of position views. Setters of these header values clear Saved, while the
 * Id and SummaryOrderId setters do not. Save can first check the header, collecting every problem
 * before throwing once. It then sends the header and positions to the data proxy, takes the new id
 * on the first save and clears the PurchaseView cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[Закупка]")]
    [DataContract]
    public class Purchase : Directory<Purchase>
    {
        /// <summary>
        /// Описание закупки
        /// </summary>
        List<PurchasePositionView> _positions;
        /// <summary>
        /// Stays null until the first Save stores the id from the proxy result. Identifier returns
        /// this nullable value boxed, so it is null for a purchase never saved.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected int? _id;
        [FieldMap("SummaryOrder_Id")]
        [DataMember]
        protected int? _summaryOrderId;
        [DataMember]
        [FieldMap("Год")]
        protected int? _year;
        [FieldMap("Номер_периода")]
        [DataMember]
        protected byte? _quarter;
        [FieldMap("Бюджет")]
        [DataMember]
        protected byte? _budget;
        [FieldMap("Сумма")]
        [DataMember]
        protected decimal? _totalSumm;

        [DataMember]
        [FieldMap("Вид_закупки_ID")]
        protected int? _purchaseTypeId;

        [FieldMap("Номер")]
        [DataMember]
        protected string _auctionNumber;

        /// <summary>
        /// Конструктор. Создает пустой список.
        /// </summary>
        /// <param name="proxy">Прокси объект</param>
        public Purchase(IBenefitProxy proxy) : base(proxy) { }

        public Purchase()
            : base(null)
        {
        }

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Позиции
        /// </summary>
        public List<PurchasePositionView> Positions
        {
            // Created on first read, so callers can add to Positions without a null check. Setting
            // it to null is allowed, and the next read then creates a new empty list.
            get
            {
                if (_positions == null)
                    _positions = new List<PurchasePositionView>();
                return _positions;
            }
            set { _positions = value; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? SummaryOrderId
        {
            get { return _summaryOrderId; }
            set { _summaryOrderId = value; }
        }

        /// <summary>
        /// Gives the raw stored year, such as 2024, rather than the DateTime form below.
        /// </summary>
        public int? YearInt
        {
            get { return _year; }
        }

        /// <summary>
        /// Год
        /// </summary>
        public DateTime? Year
        {
            // Returns null when the year is unset. A stored
            // year of 2024 gives 1 January 2024.
            get { return _year.HasValue ? new DateTime(_year.Value, 1, 1) : (DateTime?)null; }
            set
            {
                // Only the year part is kept, and a null value clears it. Every setter below also
                // clears Saved.
                _year = value.HasValue ? value.Value.Year : (int?)null;
                Saved = false;
            }
        }

        /// <summary>
        /// Номер периода
        /// </summary>
        public byte? Quarter
        {
            get { return _quarter; }
            set
            {
                _quarter = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Бюджет
        /// </summary>
        public byte? Budget
        {
            get { return _budget; }
            set
            {
                _budget = value;
                Saved = false;
            }
        }

        public decimal? TotalSumm
        {
            get { return _totalSumm; }
            set
            {
                _totalSumm = value;
                Saved = false;
            }
        }

        public int? PurchaseTypeId
        {
            get { return _purchaseTypeId; }
            set
            {
                _purchaseTypeId = value;
                Saved = false;
            }
        }

        public string AuctionNumber
        {
            get { return _auctionNumber; }
            set
            {
                _auctionNumber = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Сохранить
        /// </summary>
        /// <param name="needValidate"></param>
        public void Save(bool needValidate)
        {
            // All results go into one collection. A purchase with a 51-character protocol number
            // and no year produces two results in a single BusinessLogicException.
            if (needValidate)
            {
                Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults validationErrors
                    = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults();

                // An empty protocol number reports only the missing-number error. The length check
                // runs only when a number is present.
                if (string.IsNullOrEmpty(_auctionNumber))
                {
                    var valRes = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Не задан номер протокола", this, "_auctionNumber", null, null);
                    validationErrors.AddResult(valRes);
                }
                else if (_auctionNumber.Length > 50)
                {
                    var valRes = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Номер протокола должен содержать не более 50 символов", this, "_auctionNumber", null, null);
                    validationErrors.AddResult(valRes);
                }

                if (!_year.HasValue)
                {
                    var valRes = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Не задан год", this, "_year", null, null);
                    validationErrors.AddResult(valRes);
                }

                if (!_quarter.HasValue)
                {
                    var valRes = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Не задан период", this, "_quarter", null, null);
                    validationErrors.AddResult(valRes);
                }

                if (_positions == null)
                {
                    _positions = new List<PurchasePositionView>();
                }

                if (!validationErrors.IsValid)
                {
                    throw new GALBERIX.ValidationErrors.BusinessLogicException(validationErrors);
                }
            }

            // Repeated for the case where needValidate is false, so a purchase that never had
            // positions is saved with an empty list.
            if (_positions == null)
            {
                _positions = new List<PurchasePositionView>();
            }

            List<PurchasePosition> purchasePositions = new List<PurchasePosition>();

            // Each view is added to a list of PurchasePosition, the element type that SavePurchase
            // takes.
            foreach (PurchasePositionView item in _positions)
            {
                purchasePositions.Add(item);
            }

            SavePurchaseResult result =
                DataProxy.SavePurchase(this, purchasePositions, User.Instance.UserId);

            // An existing id is kept even though the proxy returns one. Only a new purchase takes
            // result.PurchaseId.
            if (!_id.HasValue)
            {
                _id = result.PurchaseId;
            }
            // Runs after every successful save, whether the purchase is new or existing.
            ClearCache<PurchaseView>();
        }
    }
}
