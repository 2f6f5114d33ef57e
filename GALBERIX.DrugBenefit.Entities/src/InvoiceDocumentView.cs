/*
 * Read-only view of an invoice document for display: header values, the document sum and a list of
 * drug item views. Values arrive through serialized private fields and are exposed without
 * setters, with Id as the only exception. Two constructors exist, one taking a proxy and one
 * passing null to the base.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    public class InvoiceDocumentView:Directory<InvoiceDocumentView>,IEntityView
    {
        #region fields
        [DataMember]
        private Int32? _id;
        [DataMember]
        private DateTime _docDate = DateTime.MinValue;
        [DataMember]
        private String _docNumber;
        /// <summary>
        /// This is the only field with a FieldMap. It is protected rather than private, and its
        /// property carries the "Сумма" caption.
        /// </summary>
        [FieldMap("DocSumm")]
        [DataMember]
        protected Decimal _docSumm;
        [DataMember]
        private String _transportSender = "";
        [DataMember]
        private String _transportReceiver = "";
        [DataMember]
        private String _supplier;
        [DataMember]
        private String _payer;
        [DataMember]
        private String _reason;

        /// <summary>
        /// Has no DataMember, so drug item views are not serialized with the document, and nothing
        /// in this class fills the list.
        /// </summary>
        private List<DrugItemView> _drugItemViews;
        #endregion

        #region Свойства
        public Int32? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String DocNumber
        {
            get { return _docNumber; }
        }
        /// <summary>
        /// Formats the date with the current culture's short date pattern. A date that was never
        /// set stays DateTime.MinValue and prints as that date.
        /// </summary>
        public String DocDate
        {
            get { return _docDate.ToShortDateString().ToString(); }
        }
         [Field("Сумма")]
        public Decimal DocSumm
        {
            get { return _docSumm; }
        }
        public String TransportSender
        {
            get { return _transportSender; }
        }
        public String TransportReceiver
        {
            get { return _transportReceiver; }
        }
        public String Supplier
        {
            get { return _supplier; }
        }
        public String Payer
        {
            get { return _payer; }
        }
        public String Reason
        {
            get { return _reason; }
        }
        public List<DrugItemView> DrugItemViews
        {
            get { return _drugItemViews; }
        }
        public override object Identifier
        {
            get { return this._id; }
        }
        #endregion

        /// <summary>
        /// The proxy goes to the base constructor and is then assigned to DataProxy again.
        /// </summary>
        public InvoiceDocumentView(IBenefitProxy proxy)
            : base(proxy)
        {
            DataProxy = proxy;
        }

        public InvoiceDocumentView()
            : base(null)
        {
        }

        public Entity GetExtendEntity()
        {
            throw new NotImplementedException();
        }

        public Type GetExtendEntityType()
        {
            throw new NotImplementedException();
        }
    }
}
