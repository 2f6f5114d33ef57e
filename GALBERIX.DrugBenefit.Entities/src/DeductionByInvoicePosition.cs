using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Списание по позиции накладной
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_WriteOffByInvoicePosition]")]
    public class DeductionByInvoicePosition : Directory<DeductionByInvoicePosition>
    {
        /// <summary>
        /// УИД накладной на списание
        /// </summary>
        [DataMember]
        [FieldMap("Invoice_ID")]
        private int _invoiceId;
        /// <summary>
        /// УИД позиции
        /// </summary>
        [DataMember]
        [FieldMap("InvoicePosition_ID")]
        private int _invoicePositionId;
        /// <summary>
        /// Количество
        /// </summary>
        [DataMember]
        [FieldMap("Count")]
        private int _count;
        /// <summary>
        /// Количество (доли)
        /// </summary>
        [DataMember]
        [FieldMap("DecimalCount")]
        private decimal _decimalCount;
        /// <summary>
        /// Причина списания
        /// </summary>
        [DataMember]
        [FieldMap("WriteOffReason_ID")]
        private byte _writeOffReasonID;
        /// <summary>
        /// Первичный ключ
        /// </summary>
        public override object Identifier
        {
            // This is a read-only view row without a key, so its identifier is always null.
            get { return null; }
        }
        /// <summary>
        /// УИД накладной списания
        /// </summary>
        public int InvoiceId
        {
            // All members are get-only. Values come only from the view mapping and cannot be
            // changed on the client.
            get { return _invoiceId; }
        }
        /// <summary>
        /// УИД позиции
        /// </summary>
        public int InvoicePositionId
        {
            get { return _invoicePositionId; }
        }
        /// <summary>
        /// Количество
        /// </summary>
        public int Count
        {
            // Count holds whole packages and DecimalCount holds parts of a package. The two are
            // kept in separate columns.
            get { return _count; }
        }
        /// <summary>
        /// Количество (доли)
        /// </summary>
        public decimal DecimalCount
        {
            get { return _decimalCount; }
        }
        /// <summary>
        /// Код причины списания
        /// </summary>
        public byte WriteOffReasonID
        {
            // A reason code of 4 is the one that carries a free-text comment on the invoice.
            get { return _writeOffReasonID; }
        }
    }
}
