/*
 * Exposes one row of the PLPU transfer view as a getter-only serializable entity and, through
 * IEntityView, links that summary row to the full InvoiceDocumentPLPU. GetExtendEntity queries by
 * this row's id through the DataProxy inherited from Directory. GetExtendEntityType names the type
 * that query returns, so a caller can know the detailed type before loading it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Read-only view row for warehouse-to-pharmacy transfers between health care units; fields are
    /// filled from the view and have no setters.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_InvoicePLPU]")]
    public class InvoiceDocumentPLPUView : Directory<InvoiceDocumentPLPUView>, IEntityView
    {
        /// <summary>
        /// _id is a non-nullable Int32, so Identifier always returns a boxed number, 0 for an
        /// instance that was never filled.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected Int32 _id;
        [DataMember]
        [FieldMap("Бюджет")]
        protected Byte _budget;
        [DataMember]
        [FieldMap("Pharmacy_ID")]
        private Guid _pharmacyId;
        [FieldMap("Pharmacy")]
        [DataMember]
        private string _pharmacyName;
        /// <summary>
        /// FromLpu and ToLpu hold unit names as strings, not ids, so they can be shown but not used
        /// to look up the units.
        /// </summary>
        [FieldMap("SourceHcu")]
        [DataMember]
        private String _fromLpu;
        [FieldMap("DestinationHcu")]
        [DataMember]
        private String _toLpu;
        [DataMember]
        [FieldMap("Номер_документа")]
        protected String _documentNumber;
        [FieldMap("Дата_создания")]
        [DataMember]
        protected DateTime _createdDate;
        /// <summary>
        /// _docSumm is read straight from the view's DocSumm column; this class computes no totals
        /// from lines.
        /// </summary>
        [DataMember]
        [FieldMap("DocSumm")]
        protected Decimal _docSumm;

        public override object Identifier
        {
            get { return _id; }
        }

        public Int32 Id
        {
            get { return _id; }
        }

        public Byte Budget
        {
            get { return _budget; }
        }

        public Guid PharmacyId
        {
            get { return _pharmacyId; }
        }

        [Field("Аптека")]
        public string PharmacyName
        {
            get { return _pharmacyName; }
        }

        [Field("Из ЛПУ:")]
        public String FromLpu
        {
            get { return _fromLpu; }
        }

        [Field("Для ЛПУ")]
        public String ToLpu
        {
            get { return _toLpu; }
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

        /// <summary>
        /// Loads the full InvoiceDocumentPLPU by id; zero or several matches both throw.
        /// </summary>
        public Entity GetExtendEntity()
        {
            // The view row's _id is matched against the full document's _id field, so both must
            // share the same numbering.
            List<InvoiceDocumentPLPU> documents = Directory<InvoiceDocumentPLPU>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            if (documents.Count == 1)
            {
                return documents[0];
            }
            else { throw new Exception("По одному идентификатору найдено более одного перемещения"); }
        }

        /// <summary>
        /// Returns InvoiceDocumentPLPU, the type that GetExtendEntity loads.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(InvoiceDocumentPLPU);
        }

        public InvoiceDocumentPLPUView()
        {
        }
    }
}
