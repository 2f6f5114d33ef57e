using System;

namespace GALBERIX.DrugBenefit.Entities
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Позиция акта списания
    /// </summary>
    [DataContract]
    public class WriteOffPosition : Directory<WriteOffPosition>
    {
        /// <summary>
        /// Ид. перевкладной в накладной
        /// </summary>
        [DataMember]
        protected Int32 _invoicePositionId;
        
        /// <summary>
        /// Ид. строки остатка ЛО в отделе
        /// </summary>
        [DataMember]
        protected Int32? _warehouseDivisionId;
        
        /// <summary>
        /// кол-во
        /// </summary>
        [DataMember]
        protected Int32 _count;

        /// <summary>
        /// Positions have no key of their own, so Identifier is always null.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }
        /// <summary>
        /// Ид. перевкладной в накладной
        /// </summary>
        public Int32 InvoicePositionId
        {
            // Setters only store the value and do not touch Saved, unlike
            // OrganizationTypeName.Name.
            get { return _invoicePositionId; }
            set
            {
                _invoicePositionId = value;
            }
        }

        /// <summary>
        /// Ид. строки остатка ЛО в отделе
        /// </summary>
        public Int32? WarehouseDivisionId
        {
            // Null when the position is not tied to a remains row in a division.
            get { return _warehouseDivisionId; }
            set
            {
                _warehouseDivisionId = value;
            }
        }

        /// <summary>
        /// кол-во
        /// </summary>
        public Int32 Count
        {
            get { return _count; }
            set
            {
                _count = value;
            }
        }
    }
}
