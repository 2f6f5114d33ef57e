/*
 * Exposes read-only rows of the VW_Ввод_излишков view, with each field filled from the column
 * named in its FieldMap. Through IEntityView, each row points to InvoiceDocumentSurplus as the
 * full document and loads it by the row's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// список документов "Ввод излишков"
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_Ввод_излишков]")]
    public class InvoiceDocumentSurplusView : Directory<InvoiceDocumentSurplusView>, IEntityView
    {
        #region поля
        /// <summary>
        /// идентификатор
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected int _id;

        /// <summary>
        /// Инвентаризация
        /// </summary>
        [DataMember]
        [FieldMap("Инвентаризация_ID")]
        protected int _inventoryId;

        /// <summary>
        /// № накладной
        /// </summary>
        [DataMember]
        [FieldMap("Номер_документа")]
        protected string _documentNumber;

        /// <summary>
        /// Дата создания
        /// </summary>
        [DataMember]
        [FieldMap("Дата_создания")]
        protected DateTime _createdDate;

        /// <summary>
        /// Сумма
        /// </summary>
        [DataMember]
        [FieldMap("DocSumm")]
        protected decimal _docSumm;

        /// <summary>
        /// Бюджет
        /// </summary>
        [DataMember]
        [FieldMap("Бюджет")]
        protected byte _budget;

        /// <summary>
        /// Отдел склада
        /// </summary>
        [DataMember]
        [FieldMap("Отдел_склада_ID")]
        protected int _warehouseDivisionId;

        /// <summary>
        /// Организация
        /// </summary>
        [DataMember]
        [FieldMap("Организация_ID")]
        protected Guid _organizationId;

        /// <summary>
        /// № накладной
        /// </summary>
        [DataMember]
        [FieldMap("Номер_документа_инвентаризации")]
        protected string _inputDocNum;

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

        #region конструкторы

        /// <summary>
        /// Passes null to the base as the proxy, so this constructor sets no data source;
        /// GetExtendEntity uses whatever DataProxy holds.
        /// </summary>
        public InvoiceDocumentSurplusView()
            : base(null)
        {}

        #endregion

        #region свойства

        /// <summary>
        /// The only property here with a setter; the values behind the other properties come only
        /// from the view.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public int InventoryId
        {
            get { return _inventoryId; }
        }

        [Field("№ документа")]
        public string DocNumber
        {
            get { return _documentNumber; }
        }

        [Field("Дата создания")]
        public DateTime DocDate
        {
            get { return _createdDate; }
        }

        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }

        [Field("Бюджет")]
        public byte Budget
        {
            get { return _budget; }
        }

        /// <summary>
        /// Maps the inventory's document number column, which is separate from the numeric
        /// InventoryId mapped from Инвентаризация_ID.
        /// </summary>
        [Field("№ инвентаризации")]
        public string InputDocNum
        {
            get { return _inputDocNum; }
        }

        #endregion

        #region assotiated
        /// <summary>
        /// Получить расширенную сущность
        /// </summary>
        public Entity GetExtendEntity()
        {
            // Loads InvoiceDocumentSurplus with a condition on its _id field equal to this row's
            // id.
            List<InvoiceDocumentSurplus> invs = Directory<InvoiceDocumentSurplus>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            // Any count other than one throws, including no match at all.
            if (invs.Count != 1)
            {
                throw new Exception("По одному идентификатору найдено более одного перемещения");
            }
            else
            {
                return invs.First();
            }
        }

        /// <summary>
        /// Получить тип расширенной сущности
        /// </summary>
        public Type GetExtendEntityType()
        {
            // Names the type GetExtendEntity returns, without querying storage.
            return typeof(InvoiceDocumentSurplus);
        }

        #endregion
    }
}
