using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Представление для акта ввода/вывода
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_InvoiceWW]")]
    public class InvoiceDocumentWWView : Directory<InvoiceDocumentWWView>, IEntityView
    {
        #region Поля
        /// <summary>
        /// Идентификатор
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected int _id;
        /// <summary>
        /// Принадлежность организации к бюджету(1 проф, 2 пациент)
        /// </summary>
        [FieldMap("Бюджет")]
        [DataMember]
        protected Byte _budget;
        /// <summary>
        /// Склад отправитель
        /// </summary> 
        [FieldMap("SourceWarehouseDivision")]
        [DataMember]
        private string _warehouseDivisionFrom;
        /// <summary>
        /// Склад получатель
        /// </summary>
        [FieldMap("DestinationWarehouseDivision")]
        [DataMember]
        private string _warehouseDivisionTo;
        /// <summary>
        /// №Номер накладной
        /// </summary>
        [FieldMap("Номер_документа")]
        [DataMember] 
        protected string _documentNumber = null;
        /// <summary>
        /// Дата создания
        /// </summary>
        [FieldMap("Дата_создания")]
        [DataMember]
        protected DateTime _createdDate;
        /// <summary>
        /// Сумма
        /// </summary>
        [FieldMap("DocSumm")]
        [DataMember]
        protected decimal _docSumm;
        #endregion


        #region Свойства

        /// <summary>
        /// Boxed int id of the transfer document, used as the cache and lookup key.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        
        /// <summary>
        /// Идентификатор объекта
        /// </summary>
        public int Id
        {
            get { return _id; }
        }
        /// <summary>
        /// Принадлежность организации к бюджету(1 проф, 2 пациент)
        /// </summary>
        public Byte Budget
        {
            get { return _budget; }
        }
        /// <summary>
        /// Склад отправитель
        /// </summary>
        [Field("Склад - отправитель")] 
        public string WarehouseDivisionFrom
        {
            get { return _warehouseDivisionFrom; }
        }
        /// <summary>
        /// Склад получатель
        /// </summary>
        [Field("Склад - получатель")] 
        public string WarehouseDivisionTo
        {
            get { return _warehouseDivisionTo; }
        }

        /// <summary>
        /// Возвращает цифры из названия склада-получателя, например для {"1_Центральный_склад"} вернет 1
        /// </summary>
        public string WarehouseDivisionToNumber
        {
            get
            {
                // Drops every non-digit character and joins the digits left behind, e.g.
                // "1_Склад_2" becomes "12"; a name with no digits gives "". A null name throws.
                return 
                    Regex.Replace(_warehouseDivisionTo,
                                  "[^0-9]+",
                                  "");
            }
        }
        /// <summary>
        /// Номер накладной
        /// </summary>
        [Field("№ накладной")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }
        /// <summary>
        /// Дата создания акта
        /// </summary>
        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }
        /// <summary>
        /// Сумма
        /// </summary>
        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm;  }
        }
        #endregion

        /// <summary>
        /// Извлекает расширенную сущность
        /// </summary>
        public Entity GetExtendEntity()
        {
            // Loads the full transfer document that has this view's id.
            List<InvoiceDocumentWW> invoiceDocumentsWw = InvoiceDocumentWW.Get<InvoiceDocumentWW>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);
            // Throws when no document is found as well as when several are, although the message
            // names only the second case.
            if(invoiceDocumentsWw.Count != 1)
            {
                throw new Exception("По одному идентификатору найдено более одного перемещения");
            }
            return invoiceDocumentsWw[0];
        }
        public Type GetExtendEntityType()
        {

            return typeof(InvoiceDocumentWW);
        }
    }
}
