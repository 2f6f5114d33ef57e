/*
 * Represents one row of an invoice-document view as a read-only data-contract entity. Its fields
 * are filled from the columns named in FieldMap attributes and exposed through getters, with
 * Russian display captions on the ones shown to users. As an IEntityView it pairs this light list
 * row with the full InvoiceDocumentWC entity. GetExtendEntityType reports that type, and
 * GetExtendEntity loads it by this row's integer id through DataProxy.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContractAttribute]
    [TableMap("[gtbenefit].[VW_InvoiceWC]")]
    public class InvoiceDocumentWCView : Directory<InvoiceDocumentWCView>, IEntityView
    {
        [FieldMap("id")]
        [DataMember]
        protected int _id;
        /// <summary>
        /// The budget column arrives as a single byte, and Budget returns it unchanged.
        /// </summary>
        [FieldMap("Бюджет")]
        [DataMember]
        protected byte _budget;
        /// <summary>
        /// These private fields describe the sending warehouse division and the receiving
        /// contractor. Property names differ from field names; for example, ContractorName reads
        /// _pharmacyName.
        /// </summary>
        [FieldMap("SourceWarehouseDivision")]
        [DataMember]
        private string _warehouseDivisionFrom;
        [FieldMap("DestinationContractor")]
        [DataMember]
        private string _pharmacyName;
        [FieldMap("DestinationLegalAddress")]
        [DataMember]
        private string _contractorLegalAddress;
        [FieldMap("DestinationPostalAddress")]
        [DataMember]
        private string _contractorPostalAddress;
        [FieldMap("DestinationInn")]
        [DataMember]
        private string _contractorInn;
        [FieldMap("DestinationKpp")]
        [DataMember]
        private string _contractorKpp;
        [FieldMap("Номер_документа")]
        [DataMember]
        protected string _documentNumber;
        [FieldMap("Дата_создания")]
        [DataMember]
        protected DateTime _createdDate;
        [FieldMap("DocSumm")]
        [DataMember]
        protected Decimal _docSumm;

        public override object Identifier { get { return this._id; } }

        public int Id { get { return this._id; } }
        public byte Budget { get { return this._budget; } }
        [Field("Склад - отправитель")]
        public string WarehouseDivisionFrom { get { return this._warehouseDivisionFrom; } }
        [Field("Поставщик")]
        public string ContractorName { get { return this._pharmacyName; } }
        public string ContractorLegalAddress { get { return this._contractorLegalAddress; } }
        public string ContractorPostalAddress { get { return this._contractorPostalAddress; } }
        public string ContractorInn { get { return this._contractorInn; } }
        [Field("Поставщик")]
        public string ContractorKpp { get { return this._contractorKpp; } }
        [Field("№ накладной")]
        public string DocumentNumber { get { return this._documentNumber; } }
        [Field("Дата ввода")]
        public DateTime CreatedDate { get { return this._createdDate; } }
        [Field("Сумма")]
        public decimal DocSumm { get { return this._docSumm; } }

        public Entity GetExtendEntity()
        {
            List<InvoiceDocumentWC> docs = InvoiceDocumentWC.Get<InvoiceDocumentWC>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);
            // Only an exact single match is returned; no match and several matches both throw, so
            // the result is never null.
            if (docs.Count == 1)
                return docs[0];
            else
                throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        public Type GetExtendEntityType()
        {
            // Names the same type that GetExtendEntity returns, so callers can know the full
            // entity's type without loading it.
            return typeof(InvoiceDocumentWC);
        }
    }
}
