/*
 * Exposes a read-only row of the VW_InvoiceCW view, with each field filled from the column named
 * in its FieldMap and each displayed property labelled by its Field caption. No mapped value can
 * be changed through the class; TotalStrSum is the only settable member. Through IEntityView,
 * GetExtendEntityType names InvoiceDocumentCW as the full entity behind a row, and GetExtendEntity
 * loads that entity by the row's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;


namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Неопикхованные документы на выписку льгот ("Центральный склад")
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_InvoiceCW]")]
    public class InvoiceCWView : Directory<InvoiceCWView>, IEntityView
    {
        #region поля
        /// <summary>
        /// идентификатор
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected int _id;

        /// <summary>
        /// Бюджет
        /// </summary>
        [DataMember]
        [FieldMap("Budget")]
        protected byte _budget;

        /// <summary>
        /// № накладной
        /// </summary>
        [DataMember]
        [FieldMap("DocumentNumber")]
        protected string _documentNumber;

        /// <summary>
        /// Дата ввода
        /// </summary>
        [DataMember]
        [FieldMap("CreatedDate")]
        protected DateTime _createdDate;

        /// <summary>
        /// Сумма
        /// </summary>
        [DataMember]
        [FieldMap("DocSumm")]
        protected decimal _docSumm;

        /// <summary>
        /// Поставщик
        /// </summary>
        [DataMember]
        [FieldMap("Contractor")]
        protected string _contractor;

        /// <summary>
        /// № входящего документа
        /// </summary>
        [DataMember]
        [FieldMap("InputDocumentNumber")]
        protected string _inputDocumentNumber;

        /// <summary>
        /// Дата составления
        /// </summary>
        [DataMember]
        [FieldMap("InputDocumentDate")]
        protected DateTime? _inputDocumentDate;

        /// <summary>
        /// № закупки
        /// </summary>
        [DataMember]
        [FieldMap("Закупка_ID")]
        private int _purchaseId;

        /// <summary>
        /// Вид закупки
        /// </summary>
        [DataMember]
        [FieldMap("PurchaseType")]
        protected string _purchaseType;

        /// <summary>
        /// № закупки
        /// </summary>
        [DataMember]
        [FieldMap("Purchase")]
        protected string _purchaseNumber;

        /// <summary>
        /// Адрес поставщика
        /// </summary>
        [DataMember]
        [FieldMap("ContractorAddress")]
        protected string _contractorAddress;

        /// <summary>
        /// Код поставщика
        /// </summary>
        [DataMember]
        [FieldMap("ContractorCode")]
        protected string _contractorCode;

        /// <summary>
        /// Отдел склада
        /// </summary>
        [DataMember]
        [FieldMap("WarehouseDivision")]
        protected string _warehouseDivision;

        /// <summary>
        /// Номер аукциона
        /// </summary>
        [DataMember]
        [FieldMap("Номер_закупки")]
        private string _auctionNumber;

        /// <summary>
        /// Номер лота
        /// </summary>
        [DataMember]
        [FieldMap("Номер_лота")]
        private string _auctionLeadAndLin;

        /// <summary>
        /// Все позиции оприходованы
        /// </summary>
        [DataMember]
        [FieldMap("Все_позиции_оприходованы")]
        private bool _allPositionCertified;

        /// <summary>
        /// 7 нозологий
        /// </summary>
        [DataMember]
        [FieldMap("Семь_нозологий")]
        private bool _sevenNosologies;

        #endregion

        #region защищенные члены

        /// <summary>
        /// Boxes a non-nullable int, so a row always reports a value, 0 if nothing was mapped.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        #endregion

        #region свойства

        /// <summary>
        /// Get-only, as are all the mapped properties below; their values come only from the view's
        /// columns.
        /// </summary>
        public int Id
        {
            get { return _id; }
        }


        public byte Budget
        {
            get { return _budget; }
        }

        [Field("№ накладной")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }

        [Field("Поставщик")]
        public string Contractor
        {
            get { return _contractor; }
        }

        [Field("№ входящего документа")]
        public string InputDocumentNumber
        {
            get { return _inputDocumentNumber; }
        }

        /// <summary>
        /// Nullable, so a row may carry no date for the incoming document, while CreatedDate is a
        /// plain DateTime.
        /// </summary>
        [Field("Дата составления")]
        public DateTime? InputDocumentDate
        {
            get { return _inputDocumentDate; }
        }

        /// <summary>
        /// The numeric purchase id mapped from Закупка_ID, kept beside the textual PurchaseNumber,
        /// which comes from the separate Purchase column.
        /// </summary>
        public int PurchaseId
        {
            get { return _purchaseId; }
        }

        [Field("Вид закупки")]
        public string PurchaseType
        {
            get { return _purchaseType; }
        }

        [Field("№ закупки")]
        public string PurchaseNumber
        {
            get { return _purchaseNumber; }
        }

        [Field("Адрес поставщика")]
        public string ContractorAddress
        {
            get { return _contractorAddress; }
        }

        [Field("Код поставщика")]
        public string ContractorCode
        {
            get { return _contractorCode; }
        }

        [Field("Отдел склада")]
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        /// <summary>
        /// Номер аукциона
        /// </summary>
        [Field("№ аукциона")]
        public string AuctionNumber
        {
            get { return _auctionNumber; }
        }

        /// <summary>
        /// Номер лота
        /// </summary>
        [Field("Лот")]
        public string AuctionLeadAndLin
        {
            get { return _auctionLeadAndLin; }
        }

        /// <summary>
        /// Все позиции оприходованы
        /// </summary>
        [Field("Оприходована")]
        public bool AllPositionCertified
        {
            get { return _allPositionCertified; }
        }

        /// <summary>
        /// 7 нозологий
        /// </summary>
        [Field("7 нозологий")]
        public bool SevenNosologies
        {
            get { return _sevenNosologies; }
        }

        // Итоговая сумма по накладным
        private string _totalStrSum;
        /// <summary>
        /// Has no FieldMap and no DataMember, so it holds only what a caller sets in process and is
        /// not carried when the row is serialized. Nothing in this class fills it.
        /// </summary>
        public string TotalStrSum
        {
            get { return _totalStrSum; }
            set { _totalStrSum = value; }
        }
        #endregion


        #region Assotiated
        /// <summary>
        /// Получить расширенную сущность
        /// </summary>
        public Entity GetExtendEntity()
        {
            // Queries InvoiceDocumentCW with a condition on that entity's _id field equal to this
            // row's id. The condition names the entity field, not the view column id.
            List<InvoiceDocumentCW> inves = Directory<InvoiceDocumentCW>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            // Throws for any count other than exactly one, so an id with no matching invoice also
            // ends here with the same message.
            if (inves.Count != 1)
            {
                throw new Exception("По одному идентификатору найдено более одной накладной");
            }
            else
            {
                // The list holds exactly one element at this point, so First returns the matching
                // invoice.
                return inves.First();
            }
        }

        /// <summary>
        /// Получить тип расширенной сущности
        /// </summary>
        public Type GetExtendEntityType()
        {
            // Returns the type without touching storage, so a caller can learn what
            // GetExtendEntity yields before loading it.
            return typeof(InvoiceDocumentCW);
        }

        #endregion

    }
}
