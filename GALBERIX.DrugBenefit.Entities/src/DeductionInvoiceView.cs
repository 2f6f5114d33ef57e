using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Отображение документа списания
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_WriteOff]")]
    public class DeductionInvoiceView : Directory<DeductionInvoiceView>, IEntityView
    {
        #region атрибуты
        /// <summary>
        /// Идентификатор документ списания медикаментов
        /// </summary>
        [FieldMap("id")]
        [DataMember] protected int _id;
        /// <summary>
        /// Бюджет
        /// </summary>
        [DataMember]
        [FieldMap("Бюджет")]
        protected byte _budget;
        /// <summary>
        /// Причина списания
        /// </summary>
        [DataMember]
        [FieldMap("WriteOffReason")]
        string _deductionReason;
        /// <summary>
        /// Отдел склада
        /// </summary>
        [FieldMap("WarehouseDivision")]
        [DataMember]
        protected string _warehouseDivision;
        /// <summary>
        /// Номер документа
        /// </summary>
        [FieldMap("Номер_документа")]
        [DataMember]
        protected string _documentNumber;
        /// <summary>
        /// Дата создания
        /// </summary>
        [DataMember]
        [FieldMap("Дата_создания")]
        protected DateTime _createdDate;
        /// <summary>
        /// Сумма документа за вычетом отрицательных остатков
        /// </summary>
        [FieldMap("DocSumm")]
        [DataMember]
        protected decimal _docSumm;
        #endregion

        #region свойства
        /// <summary>
        /// Идентификатор сущности
        /// </summary>
        public override object Identifier
        {
            // The view key is the int _id of the write-off document; it is boxed, so compare with
            // Equals, not ==.
            get { return _id; }
        }
        /// <summary>
        /// Идентификатор документ списания медикаментов
        /// </summary>
        public int Id
        {
            get { return _id; }
        }
        /// <summary>
        /// Бюджет
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
        }
        /// <summary>
        /// Причина списания
        /// </summary>
        [Field("Причина списания")]
        public string DeductionReason
        {
            get { return _deductionReason; }
        }
        /// <summary>
        /// Отдел склада
        /// </summary>
        [Field("Отдел склада")]
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
        }
        /// <summary>
        /// Номер документа
        /// </summary>
        [Field("№ накладной")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }
        /// <summary>
        /// Дата создания
        /// </summary>
        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }
        /// <summary>
        /// Сумма документа за вычетом отрицательных остатков
        /// </summary>
        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }
        #endregion

        #region Методы

        /// <summary>
        /// Вернуть расширенную сущность
        /// </summary>
        public Entity GetExtendEntity()
        {
            // Loads the editable write-off entity behind this view row by the same id.
            System.Collections.Generic.List<DeductionInvoice> list = DeductionInvoice.Get<DeductionInvoice>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);
            if (list.Count == 1)
            {
                // Exactly one match is the only successful case.
                return list[0];
            }
            // Reached for zero matches as well as for several, even though the message mentions
            // only duplicates.
            throw new Exception("По одному идентификатору найдено более одного акта списания");
        }
        /// <summary>
        /// Тип сущности
        /// </summary>
        public Type GetExtendEntityType()
        {
            // Must stay in line with the type that GetExtendEntity returns.
            return typeof(DeductionInvoice);
        }
        #endregion
    }
}
