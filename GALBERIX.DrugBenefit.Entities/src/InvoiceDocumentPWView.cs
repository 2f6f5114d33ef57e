/*
 * Read-only list row for a transfer invoice: source pharmacy, destination warehouse division,
 * number, date, sum and acceptance flag, with display names for report columns given through
 * Field. Through IEntityView it hands out its full counterpart. GetExtendEntityType names
 * InvoiceDocumentPW without querying. GetExtendEntity loads, through DataProxy, the one
 * InvoiceDocumentPW whose _id equals this row's id.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Представление накладной на перемещение
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_InvoicePW]")]
    public class InvoiceDocumentPWView: 
        Directory<InvoiceDocumentPWView>, IEntityView
    {
        [DataMember]
        [FieldMap("id")]
        protected Int32 _id;
        [DataMember]
        [FieldMap("Бюджет")]
        protected byte _budget;
        [DataMember]
        [FieldMap("DestinationWarehouseDivision_ID")]
        private Int32 _warehouseDivisionId;
        [DataMember]
        [FieldMap("SourcePharmacy_ID")]
        private Guid _pharmacyId;
        [DataMember]
        [FieldMap("DestinationWarehouseDivision")]
        private String _warehouseDivisionFrom;
        [DataMember]
        [FieldMap("SourcePharmacy")]
        private String _pharmacyName;
        [DataMember]
        [FieldMap("Номер_документа")]
        protected String _documentNumber;
        [DataMember]
        [FieldMap("Дата_создания")]
        protected DateTime _createdDate;
        [DataMember]
        [FieldMap("DocSumm")]
        protected Decimal _docSumm;      
        [DataMember]
        [FieldMap("Accepted")]
        private bool _accepted;

        public Int32 Id
        {
            get { return _id; }
        }

        public byte Budget
        {
            get { return _budget; }
        }

        public Int32 WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
        }

        public Guid PharmacyId
        {
            get { return _pharmacyId; }
        }

        [Field("Склад - получатель")]
        public String WarehouseDivisionTo
        {
            get { return _warehouseDivisionFrom; }
        }

        [Field("Аптека - отправитель")]
        public String PharmacyName
        {
            get { return _pharmacyName; }
        }

        [Field("№ накладной")]
        public String DocumentNumber
        {
            get { return _documentNumber; }
        }

        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        [Field("Сумма")]
        public Decimal DocSumm
        {
            get { return _docSumm; }
        }        

        [Field("Товар принят")]
        public bool Accepted
        {
            get { return _accepted; }
        }

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Looks up by the same integer _id that Identifier returns. Any count other than exactly
        /// one, including none, ends in an Exception, so callers get either the single
        /// InvoiceDocumentPW or a throw.
        /// </summary>
        public Entity GetExtendEntity()
        {
            var cond = new Condition("_id", Comparison.Equal, _id);
            var invoices = Directory<InvoiceDocumentPW>.Get(DataProxy, cond);
            if (invoices.Count == 1)
            {
                return invoices[0];
            }
            else
            {
                throw new Exception("По одному идентификатору найдено более одного перемещения");
            }
        }

        /// <summary>
        /// Lets callers know the type GetExtendEntity will return without running the query.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof (InvoiceDocumentPW);
        }

    }
}
