using System;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Позиция в закупке
    /// </summary>
    [DataContract]
    [HasSelfValidation]
    [TableMap("[gtbenefit].[Позиция_закупки]")]
    public class PurchasePosition : Directory<PurchasePosition>
    {
        #region Поля
        /// <summary>
        /// Идентификатор
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected int? _id = null;
        /// <summary>
        /// Номер позиции
        /// </summary>
        [DataMember]
        [FieldMap("Номер_позиции")]
        protected int _positionNumber;
        /// <summary>
        /// Количество позиций в закупке
        /// </summary>
        protected int? _purchaseCount = null;
        /// <summary>
        /// Ссылка на закупку
        /// </summary>
        [FieldMap("Закупка_ID")]
        [DataMember]
        protected int? _purchaseId = null;
        /// <summary>
        /// Номер лота
        /// </summary>
        [FieldMap("Лот")]
        [DataMember]
        protected string _lotNumber = null;
        /// <summary>
        /// Ссылка на поставщика
        /// </summary>
        [FieldMap("Поставщик_ID")]
        [DataMember]
        protected Guid? _contractorId = null;
        /// <summary>
        /// Ссылка на группу ЛС
        /// </summary>
        [FieldMap("Группа_ЛС_ID")]
        [DataMember]
        protected int? _drugGroupId = null;
        /// <summary>
        /// Количество выделяемых ЛС
        /// </summary>
        [FieldMap("Количество")]
        [DataMember]
        protected int? _count = null;
        /// <summary>
        /// Цена ЛС
        /// </summary>
        [FieldMap("Цена")]
        [DataMember]
        protected decimal? _price = null;
        #endregion

        #region Конструкторы
        /// <summary>
        /// Создает новый экземпляр класса PurchasePosition
        /// </summary>
        /// <param name="proxy">прокси для соединения с БД</param>
        public PurchasePosition(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Parameterless constructor for deserialization and binding, with no proxy.
        /// </summary>
        public PurchasePosition()
            : base(null)
        { }
        #endregion

        #region Свойства

        /// <summary>
        /// Null for a position that has not been saved yet.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Возвращает или задает идентификатор
        /// </summary>
        public int? Id
        {
            get { return _id; }
            // Unlike the setters below, changing the id, position number or count does not clear
            // Saved.
            set { _id = value; }
        }
        /// <summary>
        /// Возвращает или задает номер позиции
        /// </summary>
        public int PositionNumber
        {
            get { return _positionNumber; }
            set { _positionNumber = value; }
        }
        
        /// <summary>
        /// Возвращает или задает количество позиций
        /// </summary>
        public int? PurchaseCount
        {
            // Neither FieldMap nor DataMember, so the value exists only on this instance and is
            // never loaded, saved or serialized.
            get { return _purchaseCount; }
            set { _purchaseCount = value; }
        }
        
        /// <summary>
        /// Возвращает идентификатор закупки
        /// </summary>
        public int? PurchaseId
        {
            // Read-only; it comes only from the Закупка_ID column when the row is loaded.
            get { return _purchaseId; }          
        }

        /// <summary>
        /// Возвращает или задает номер лота в закупке
        /// </summary>
        public string LotNumber
        {
            get { return _lotNumber; }
            set
            {
                _lotNumber = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Возвращает или задает идентификатор поставщика
        /// </summary>
        public Guid? ContractorId
        {
            get { return _contractorId; }
            set
            {
                _contractorId = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Возвращает или задает идентификатор группы ЛС
        /// </summary>
        public int? DrugGroupId
        {
            get { return _drugGroupId; }
            set
            {
                _drugGroupId = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Возвращает или задает количество выделяемых ЛС
        /// </summary>
        [NotNullValidator(MessageTemplate="Не задано количество ЛС")]
        public int? Count
        {
            get { return _count; }
            set
            {
                _count = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Возвращает или задает цену ЛС
        /// </summary>
        public decimal? Price
        {
            get { return _price; }
            set
            {
                _price = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Валидация
        /// </summary>
        /// <param name="results">результат</param>
        [SelfValidation]
        public void DoValidate(ValidationResults results)
        {
            // Null and empty lot numbers are allowed; only lengths over 10 fail, e.g. 11
            // characters.
            if (!string.IsNullOrEmpty(_lotNumber) &&
                _lotNumber.Length > 10)
            {
                // Reported against the field name _lotNumber, not against the property.
                ValidationResult validationResult = new ValidationResult("Номер лота должен содержать не более 10 символов", this, "_lotNumber", null, null);
                results.AddResult(validationResult);
            }
        }
        #endregion
    }
}
