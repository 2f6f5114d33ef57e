/*
 * Represents one row of the [gtbenefit].[VW_InvoiceWHCU] view. Each row is an invoice document
 * moving stock from a warehouse division to an HCU, with its budget, addresses, number, creation
 * date and total, all through read-only properties. As an IEntityView, the row can load the full
 * InvoiceDocumentWHCU behind it through the DataProxy, matching on the row's id.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    using System.Runtime.Serialization;

    [DataContract]
    [TableMap("[gtbenefit].[VW_InvoiceWHCU]")]
    public class InvoiceDocumentWHCUView : Directory<InvoiceDocumentWHCUView>, IEntityView
    {
        [FieldMap("id")]
        [DataMember]
        protected Int32 _id;
        [DataMember]
        [FieldMap("Бюджет")]
        protected Byte _budget;
        /// <summary>
        /// Fields without an access modifier are private, but DataMember still includes them in
        /// serialization.
        /// </summary>
        [FieldMap("SourceWarehouseDivision_ID")]
        [DataMember]
        int _warehouseDivisionId;
        [DataMember]
        [FieldMap("DestinationHCU_ID")]
        Guid _hcuId;
        [FieldMap("SourceWarehouseDivision")]
        [DataMember]
        String _warehouseDivisionFrom;
        [FieldMap("DestinationHCU")]
        [DataMember]
        String _hcuName;
        [DataMember]
        [FieldMap("DestinationPostalAddress")]
        String _hcuPostalAddress;
        [DataMember]
        [FieldMap("Номер_документа")]
        protected String _documentNumber;
        [FieldMap("Дата_создания")]
        [DataMember]
        protected DateTime _createdDate;
        [DataMember]
        [FieldMap("DocSumm")]
        protected Decimal _docSumm;

        public override object Identifier
        {
            get { return _id; }
        }

        public Int32 Id { get { return _id; } }

        public Byte Budget { get { return _budget; } }

        public Int32 WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
        }

        public Guid HcuId
        {
            get { return _hcuId; }
        }

        [Field("Склад - отправитель")]
        public String WarehouseDivisionFrom { get { return _warehouseDivisionFrom; } }

        [Field("ЛПУ - получатель")]
        public String HcuName { get { return _hcuName; } }

        public String HcuPostalAddress { get { return _hcuPostalAddress; } }

        [Field("№ накладной")]
        public String DocumentNumber { get { return _documentNumber; } }

        [Field("Дата ввода")]
        public DateTime CreatedDate { get { return _createdDate; } }

        [Field("Сумма")]
        public Decimal DocSumm { get { return _docSumm; } }

        /// <summary>
        /// Loads the InvoiceDocumentWHCU whose _id equals this row's id and returns it only when
        /// exactly one is found. Zero matches and several matches both reach the throw below.
        /// </summary>
        public Entity GetExtendEntity()
        {
            // The condition names the entity field _id, not the view column id.
            ICondition condition = new Condition("_id", Comparison.Equal, this._id);

            var extEntity = Directory<InvoiceDocumentWHCU>.Get(base.DataProxy, condition);

            if (extEntity.Count == 1)
            {
                return extEntity[0];
            }
            
            throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        /// <summary>
        /// Reports the type GetExtendEntity returns, so callers can know it without running the
        /// query.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(InvoiceDocumentWHCU);
        }
    }
}
