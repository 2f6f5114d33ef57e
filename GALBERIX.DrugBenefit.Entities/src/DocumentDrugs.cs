using System;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{

    /// <summary>
    /// Отображение для просмотра полного состава документов
    /// </summary>
    [TableMap("[gtbenefit].[VW_DocumentDrugs]")]
    [DataContract]
    public class DocumentDrugs : Directory<DocumentDrugs>
    {

        /// <summary>
        /// UI selection flag only; it has no FieldMap or DataMember, so it is neither loaded, sent
        /// nor saved.
        /// </summary>
        protected bool _selected;

        /// <summary>
        /// Идентификатор записи (InvoicePosition) из входящей накладной, в котором содержится информация о лекарстве, с остатками которого связан склад
        /// </summary>
        [FieldMap("InvoicePosition_ID")]
        [DataMember]
        protected int _invoicePositionId;
        /// <summary>
        /// Состояние входящего лекарства, равно состоянию входящего документа
        /// </summary>
        [DataMember]
        [FieldMap("InvoicePositionState")]
        protected byte _invoicePositionState;
        /// <summary>
        /// Цена
        /// </summary>
        [DataMember]
        [FieldMap("Price")]
        protected decimal _price;
        /// <summary>
        /// Сумма
        /// </summary>
        [FieldMap("SumPrice")]
        [DataMember]
        protected decimal _sumPrice;
        /// <summary>
        /// Процент НДС
        /// </summary>
        [FieldMap("VAT")]
        [DataMember]
        protected decimal _vat;
        /// <summary>
        /// Серия
        /// </summary>
        [FieldMap("Series")]
        [DataMember]
        protected string _series;
        /// <summary>
        /// Дата истечения срока действия
        /// </summary>
        [DataMember]
        [FieldMap("ExpirationDate")]
        protected DateTime? _expirationDate = null;

        /// <summary>
        /// Номер анализа
        /// </summary>
        [DataMember]
        [FieldMap("AnalysisNumber")]
        protected string _analysisNumber;
        /// <summary>
        /// Дата анализа
        /// </summary>
        [FieldMap("AnalysisDate")]
        [DataMember]
        protected DateTime _analysisDate;

        /// <summary>
        /// Идентификатор контрагента, с которым связан данный документ
        /// </summary>
        [FieldMap("Contractor_ID")]
        [DataMember]
        protected Guid _contractorId;
        /// <summary>
        /// Наименование контрагента
        /// </summary>
        [JoinWith("ContractorId", "FullName")]
        public string _contractor;
      
        /// <summary>
        /// Номер приходного документа
        /// </summary>
        [FieldMap("InvoiceCWNumber")]
        [DataMember]
        protected string _invoiceCWNumber;
        /// <summary>
        /// Идентификатор приходного документа
        /// </summary>
        [DataMember]
        [FieldMap("InvoiceCW_ID")]
        protected int _invoiceCWId;

        /// <summary>
        /// Дата выдачи документа с ответственного хранения
        /// </summary>
        [DataMember]
        [FieldMap("Releasedate")]
        protected DateTime? _releaseDate;
        /// <summary>
        /// Отметка о госзакупках или платном спросе
        /// </summary>
        [FieldMap("Purchase")]
        [DataMember]
        protected string _purchase;
       
        /// <summary>
        /// Caches for the lazy properties below. They fill on first access and are never reset.
        /// </summary>
        private InvoiceCWView _invoiceCwDocument;
        private InputOldDrugDocumentView _inputOldDrugDocumentView;
        private InvoiceCWDrugItem _cwDocumentDrugs;

        #region Показатели по документу

        /// <summary>
        /// Дата ввода приходных документов
        /// </summary>
        [FieldMap("InvoiceCWCreatedDate")]
        [DataMember]
        protected DateTime _invoiceCreatedDate;
        /// <summary>
        /// Номер входящего документа
        /// </summary>
        [DataMember]
        [FieldMap("InputDocumentNumber")]
        protected string _inputDocumentNumber;
        /// <summary>
        /// Дата входящего документа
        /// </summary>
        [DataMember]
        [FieldMap("InputDocumentDate")]
        protected DateTime _inputDocumentDate;
        /// <summary>
        /// Тип поступления ЛС
        /// </summary>
        [DataMember]
        [FieldMap("PurchaseType_ID")]
        protected int _purchaseTypeId;
        /// <summary>
        /// Номер сертификата
        /// </summary>
        [FieldMap("CertificateNumber")]
        [DataMember]
        protected string _certificateNumber;
        /// <summary>
        /// Дата начала действия сертификата 
        /// </summary>
        [FieldMap("CertificateStartDate")]
        [DataMember]
        protected DateTime? _certificateStartDate;
        /// <summary>
        /// Дата истечения срока действия сертификата
        /// </summary>
        [DataMember]
        [FieldMap("CertificateFinishDate")]
        protected DateTime? _certificateFinishDate;
        /// <summary>
        /// Наименование компании декларатора
        /// </summary>
        [FieldMap("DeclaratorName")]
        [DataMember]
        protected string _declaratorName;
        /// <summary>
        /// Наименование организации, выдавшей сертификат
        /// </summary>
        [DataMember]
        [FieldMap("RegisterOrganizationName")]
        protected string _registerOrganizationName;
      
        /// <summary>
        /// КОд ЛС по общей номенклатуре
        /// </summary>
        [DataMember]
        [FieldMap("DrugCode")]
        protected string _drugCode;
        /// <summary>
        /// Наименование лекарственного средства
        /// </summary>
        [FieldMap("DrugName")]
        [DataMember]
        protected string _drugName;
        /// <summary>
        /// Идентификатор записи о лекарственном средстве в базе данных
        /// </summary>
        [FieldMap("Drug_ID")]
        [DataMember]
        protected int? _drugId;
        /// <summary>
        /// Количество 
        /// </summary>
        [DataMember]
        [FieldMap("Count")]
        protected int _count;
        /// <summary>
        /// Количество в дробном виде
        /// </summary>
        [FieldMap("DecimalCount")]
        [DataMember]
        protected decimal _decimalCount;
        /// <summary>
        /// Дозировка
        /// </summary>
        [FieldMap("DrugDosage")]
        [DataMember]
        protected string _drugDosage;
        /// <summary>
        /// Название единицы лекарственного средства
        /// </summary>
        [DataMember]
        [FieldMap("DrugMeasureUnit")]
        protected string _drugMeasureUnit;
        /// <summary>
        /// Наименование производителя лекарственного средства
        /// </summary>
        [DataMember]
        [FieldMap("DrugProducer")]
        protected string _drugProducer;
        /// <summary>
        /// Адрес производителя лекарственного средства
        /// </summary>
        [FieldMap("DrugProducerAddress")]
        [DataMember]
        protected string _drugProducerAddress;
       
        #endregion

        /// <summary>
        /// Private, unlike the other mapped fields, so derived classes cannot see it; only the
        /// read-only AuctionNumber exposes it.
        /// </summary>
        [FieldMap("Номер_закупки")]
        [DataMember]
        private string _auctionNumber;


        /// <summary>
        /// Идентификатор входящего документа
        /// </summary>
        [FieldMap("Document_ID")]
        [DataMember]
        protected int _documentId;
        /// <summary>
        /// Идентификатор ЛПУ в котором находится вокумент
        /// </summary>
        [FieldMap("HCU_ID")]
        [DataMember]
        protected Guid? _toLpuId;

        #region Свойства

        #region IEntity<Guid> Members

        /// <summary> Возвращает идентификатор сущности </summary>
        public override object Identifier
        {
            // Always null: this view has no single key, so rows cannot be told apart by
            // identifier.
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Выбрано пользователем
        /// </summary>
        [Field(" ")]
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// Идентификатор записи из входящего акта, с которым связан склад
        /// </summary>
        public int InvoicePositionId
        {
            get { return _invoicePositionId; }
            set { _invoicePositionId = value; }
        }
        /// <summary>
        /// Состояние документа
        /// </summary>
        [Field("InvoicePositionState")]
        public byte InvoicePositionState
        {
            get { return _invoicePositionState; }
            set { _invoicePositionState = value; }
        }
        /// <summary>
        /// Цена лекарственного средства из входящего документа
        /// </summary>
        [Field("Цена")]
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// Цена всего количества лекарственного средства по входящему документу
        /// </summary>
        [Field("Сумма")]
        public decimal SumPrice
        {
            get { return _sumPrice; }
            set { _sumPrice = value; }
        }
        /// <summary>
        /// Процент НДС входящего документа
        /// </summary>
        [Field("НДС")]
        public decimal Vat
        {
            get { return _vat; }
            set { _vat = value; }
        }
        /// <summary>
        /// Серия лекарственного средства из входящего документа
        /// </summary>
        [Field("Серия")]
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }
        /// <summary>
        /// Срок годности лекарственного средства
        /// </summary>
        public DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }
        /// <summary>
        /// Номер анализа
        /// </summary>
        [Field("№ анализа")]
        public string AnalysisNumber
        {
            get { return _analysisNumber; }
            set { _analysisNumber = value; }
        }
        /// <summary>
        /// Дата анализа
        /// </summary>
        [Field("Дата анализа")]
        public DateTime AnalysisDate
        {
            get { return _analysisDate; }
            set { _analysisDate = value; }
        }

        /// <summary>
        /// Идентификатор контрагента, с которым связан данный документ
        /// </summary>
        [Association(typeof(Organization), "Id")]
        public Guid ContractorId
        {
            get { return _contractorId; }
        }
        /// <summary>
        /// Наименование контрагента
        /// </summary>
        [Field("Поставщик")]
        public string Contractor
        {
            get { return _contractor; }
        }

        /// <summary>
        /// Номер приходного документа
        /// </summary>
        [Field("№ приходной накладной")]
        public string InvoiceCWNumber
        {
            get { return _invoiceCWNumber; }
            set { _invoiceCWNumber = value; }
        }
        /// <summary>
        /// Идентификатор приходного документа
        /// </summary>
        public int InvoiceCWId
        {
            get { return _invoiceCWId; }
        }          
        /// <summary>
        /// Дата выдачи документа с ответственного хранения
        /// </summary>
        public DateTime? ReleaseDate
        {
            get { return _releaseDate; }
        }
        /// <summary>
        /// Отметка о госзакупках или платном спросе
        /// </summary>
        public string Purchase
        {
            get { return _purchase; }
        }

        /// <summary>
        /// Lazy load of the receipt document by _invoiceCWId. With no proxy, or when not exactly
        /// one row matches, it returns null and tries again on the next access.
        /// </summary>
        public InvoiceCWView InvoiceCwDocument
        {
            get
            {
                if (_invoiceCwDocument == null && DataProxy != null)
                {
                    // Compares the stored _id field of InvoiceCWView with this row's receipt
                    // document id.
                    ICondition cond = new Condition("_id", Comparison.Equal, _invoiceCWId);
                    var list = InvoiceCWView.Get(DataProxy, cond);
                    if (list.Count == 1)
                        _invoiceCwDocument = list[0];
                    else
                        _invoiceCwDocument = null;
                }
                return _invoiceCwDocument;
            }
        }

        /// <summary>
        /// Same lookup as InvoiceCwDocument, by the same _invoiceCWId, but against the view for
        /// documents entered as old stock.
        /// </summary>
        public InputOldDrugDocumentView InputOldDrugDocumentView
        {
            get
            {
                if (_inputOldDrugDocumentView == null && DataProxy != null)
                {
                    ICondition cond = new Condition("_id", Comparison.Equal, _invoiceCWId);
                    var list = InputOldDrugDocumentView.Get(DataProxy, cond);
                    if (list.Count == 1)
                        _inputOldDrugDocumentView = list[0];
                    else
                        _inputOldDrugDocumentView = null;
                }
                return _inputOldDrugDocumentView;
            }
        }

        /// <summary>
        /// Warehouse line for this invoice position within the receipt document. It needs
        /// at least one matching row, otherwise the getter throws.
        /// </summary>
        private InvoiceCWDrugItem CwDocumentDrugs
        {
            get
            {
                if(_cwDocumentDrugs == null && DataProxy != null)
                {
                    LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
                    condition.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, _invoicePositionId));
                    // Uses this row's receipt document id, the same value InvoiceCwDocument is looked up by.
                    condition.Conditions.Add(new Condition("_documentId", Comparison.Equal, _invoiceCWId));
                    _cwDocumentDrugs = InvoiceCWDrugItem.Get(DataProxy, condition)[0];
                }
                return _cwDocumentDrugs;
            }
        } 

        /// <summary>
        /// Количество товара на складе 
        /// </summary>
        public decimal CwDrugCount
        {
            // This and every count below go through CwDocumentDrugs, so the first read may query
            // the data service, and all of them throw when there is no proxy.
            get { return CwDocumentDrugs.Count; }
        }
        /// <summary>
        /// Количество товара на складе 
        /// </summary>
        public decimal CwDrugFactCount
        {
            get { return CwDocumentDrugs.InputCount; }
        }
        /// <summary>
        /// Количество на складе по данному документу товара
        /// </summary>
        public decimal CwDrugCountByDocument
        {
            get { return CwDocumentDrugs.CountByDocument;}
        }

        public decimal AnalysisCount
        {
            // Casts the line's value to decimal; when it is nullable and null, the cast throws.
            get { return (decimal)CwDocumentDrugs.AnalysisCount; }
        }

        public decimal BreakCount
        {
            get { return (decimal)CwDocumentDrugs.BreakCount; }
        }

        public decimal OtherWriteOffCount
        {
            get { return (decimal)CwDocumentDrugs.OtherWriteOffCount; }
        }

        public decimal SurplusCount
        {
            get { return (decimal)CwDocumentDrugs.SurplusCount; }
        }

        public decimal DeficitCount
        {
            get { return (decimal)CwDocumentDrugs.DeficitCount; }
        }


        #region Показатели по документу

        /// <summary>
        /// Дата ввода приходных документов
        /// </summary>
        [Field("Дата поступления")]
        public DateTime InvoiceCreatedDate
        {
            get { return _invoiceCreatedDate; }
            set { _invoiceCreatedDate = value; }
        }
        /// <summary>
        /// Номер входящего документа
        /// </summary>
        [Field("№ входящего документа")]
        public string InputDocumentNumber
        {
            get { return _inputDocumentNumber; }
            set { _inputDocumentNumber = value; }
        }
        /// <summary>
        /// Дата входящего документа
        /// </summary>
        [Field("Дата входящего документа")]
        public DateTime InputDocumentDate
        {
            get { return _inputDocumentDate; }
            set { _inputDocumentDate = value; }
        }
        /// <summary>
        /// Тип поступления ЛС
        /// </summary>
        public int PurchaseTypeId
        {
            get { return _purchaseTypeId; }
            set { _purchaseTypeId = value; }
        }
        /// <summary>
        /// Номер сертификата
        /// </summary>
        [Field("№ сертификата")]
        public string CertificateNumber
        {
            get { return _certificateNumber; }
            set { _certificateNumber = value; }
        }
        /// <summary>
        /// Дата начала действия сертификата 
        /// </summary>
        public DateTime? CertificateStartDate
        {
            get { return _certificateStartDate; }
        }
        /// <summary>
        /// Дата истечения срока действия сертификата
        /// </summary>
        public DateTime? CertificateFinishDate
        {
            get { return _certificateFinishDate; }
        }
        /// <summary>
        /// Наименование компании декларатора
        /// </summary>
        public string DeclaratorName
        {
            get { return _declaratorName; }
        }
        /// <summary>
        /// Наименование организации, выдавшей сертификат
        /// </summary>
        public string RegisterOrganizationName
        {
            get
            {
                // Never returns null: a missing organisation name becomes an empty string and is
                // stored back into the field.
                if (_registerOrganizationName == null)
                    _registerOrganizationName = "";
                return _registerOrganizationName;
            }
        }
       
        /// <summary>
        /// КОд ЛС по общей номенклатуре
        /// </summary>
        [Field("Код")]
        public string DrugCode
        {
            get { return _drugCode; }
            set { _drugCode = value; }
        }
        /// <summary>
        /// Наименование лекарственного средства
        /// </summary>
        [Field("Наименование")]
        public string DrugName
        {
            get { return _drugName; }
            set { _drugName = value; }
        }
        /// <summary>
        /// Идентификатор записи о лекарственном средстве в базе данных
        /// </summary>
        public int? DrugId
        {
            get { return _drugId; }
            set { _drugId = value; }
        }
        /// <summary>
        /// Количество 
        /// </summary>
        [Field("Количество")]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Количество в дробном виде
        /// </summary>
        public decimal DecimalCount
        {
            get { return _decimalCount; }
            set { _decimalCount = value; }
        }
        /// <summary>
        /// Дозировка
        /// </summary>
        [Field("Дозировка")]
        public string DrugDosage
        {
            get { return _drugDosage; }
            set { _drugDosage = value; }
        }
        /// <summary>
        /// Название единицы лекарственного средства
        /// </summary>
        public string DrugMeasureUnit
        {
            get { return _drugMeasureUnit; }
            set { _drugMeasureUnit = value; }
        }
        /// <summary>
        /// Наименование производителя лекарственного средства
        /// </summary>
        [Field("Производитель")]
        public string DrugProducer
        {
            get { return _drugProducer; }
            set { _drugProducer = value; }
        }
        /// <summary>
        /// Адрес производителя лекарственного средства
        /// </summary>
        public string DrugProducerAddress
        {
            get { return _drugProducerAddress; }
            set { _drugProducerAddress = value; }
        }

        public string AuctionNumber
        {
            get { return _auctionNumber; }
        }

        #endregion
        /// <summary>
        /// Идентификатор входящего документа
        /// </summary>
        public int DocumentId
        {
            get { return _documentId; }
        }
        /// <summary>
        /// Идентификатор ЛПУ в котором находится документ
        /// </summary>
        public Guid? ToLpuId
        {
            get { return _toLpuId; }
            set { _toLpuId = value; }
        }
        #endregion


        /// <summary>
        /// Конструктор. Создает пустой список.
        /// </summary>
        /// <param name="proxy">Прокси объект</param>
        public DocumentDrugs(IBenefitProxy proxy) : base(proxy) { }

        public DocumentDrugs()
            : base(null)
        {
        }

        /// <summary>
        /// Преобразовать в склад
        /// </summary>
        public WarehouseDrugs ConvertToWarehouseDrugs()
        {
            // Copies the position into a warehouse line. The certificate dates, declarator,
            // producer address, analysis count figures and auction number are not carried over.
            return new WarehouseDrugs
                       {
                           AnalysisDate = _analysisDate,
                           AnalysisNumber = _analysisNumber,
                           CertificateNumber = _certificateNumber,
                           Count = _count,
                           DecimalCount = _decimalCount,
                           DocumentId = _documentId,
                           DrugCode = _drugCode,
                           DrugDosage = _drugDosage,
                           DrugId = _drugId,
                           DrugName = _drugName,
                           InvoiceCreatedDate = _invoiceCreatedDate,
                           InvoicePositionId = _invoicePositionId,
                           InvoicePositionState = _invoicePositionState,
                           DocumentNumber = _invoiceCWNumber,
                           Price = _price,
                           Series = _series,
                           Vat = _vat,
                           ExpirationDate = _expirationDate,
                           Producer = _drugProducer,
                           Contractor = _contractor,
                           InputDocumentDate = _inputDocumentDate,
                           InputDocumentNumber = _inputDocumentNumber,
                           PurchaseTypeId = _purchaseTypeId,
                           LpuId = _toLpuId
                       };
        }
    }
}
