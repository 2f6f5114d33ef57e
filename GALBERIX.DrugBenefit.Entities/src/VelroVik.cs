/*
 * Rows of two database views are mapped into entity objects here, and a helper keeps one drug per
 * group. WarehouseDrugs and PrescriptionDrugs tie each protected field to a view column through
 * FieldMap and mark it DataMember, so the loaded values also cross the wire; the fields left
 * without DataMember (the selection tick and the replacement amount) stay with the local instance.
 * Both classes return a null Identifier, so rows are told apart only by column values such as the
 * invoice position id. WarehouseDrugs also builds display strings from several columns and turns a
 * chosen row into a WriteOffPosition. DrugHelper works only on the DrugView list the caller passes
 * in.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Data.SqlClient;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Представление о найденном экземпляре
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_WarehouseDrugs]")]
    public class WarehouseDrugs : Directory<WarehouseDrugs>
    {
        /// <summary>
        /// Not a data member, so the tick mark is lost when the object is serialized and comes back
        /// false.
        /// </summary>
        protected bool _selected;
        /// <summary>
        /// Column values land in these protected fields directly, so the public setters below are
        /// only needed for values changed after loading.
        /// </summary>
        [DataMember]
        [FieldMap("isEssential")]
        protected bool _isEssential;
        /// <summary>
        /// Besides its own property, this id feeds ISN and is the invoice position that
        /// ConvertToWriteOffPosition copies into the write-off position.
        /// </summary>
        [DataMember]
        [FieldMap("InvoicePosition_ID")]
        protected int _invoicePositionId;
        /// <summary>
        /// Read by Comment, which compares it with the InvoicePositionState enum to decide whether
        /// the stored reason is shown.
        /// </summary>
        [DataMember]
        [FieldMap("InvoicePositionState")]
        protected byte _invoicePositionState;
        /// <summary>
        /// Price, SumPrice and VAT are taken from the view as they come; nothing here checks that
        /// the sum matches price times count.
        /// </summary>
        [DataMember]
        [FieldMap("Price")]
        protected decimal _price;
        [DataMember]
        [FieldMap("SumPrice")]
        protected decimal _sumPrice;
        [DataMember]
        [FieldMap("VAT")]
        protected decimal _vat;
        [DataMember]
        [FieldMap("Series")]
        protected string _series;
        /// <summary>
        /// Used in FullDrugName; a null producer joins as an empty string, so the text reads "name,
        /// , серт: ..." with an empty slot.
        /// </summary>
        [DataMember]
        [FieldMap("DrugProducer")]
        protected string _producer;
        [DataMember]
        [FieldMap("DrugProducerId")]
        protected Guid? _producerId;
        /// <summary>
        /// Set to null explicitly, the same as a nullable's default; FullDrugName requires it to
        /// hold a value.
        /// </summary>
        [DataMember]
        [FieldMap("ExpirationDate")]
        protected DateTime? _expirationDate = null;
        [DataMember]
        [FieldMap("AnalysisNumber")]
        protected string _analysisNumber;
        [DataMember]
        [FieldMap("AnalysisDate")]
        protected DateTime? _analysisDate;
        [DataMember]
        [FieldMap("Contractor_ID")]
        protected Guid? _contractorId;
        [DataMember]
        [FieldMap("Contractor")]
        protected string _contractor;
        /// <summary>
        /// Holds the warehouse invoice number from InvoiceCWNumber, while FullContractorName prints
        /// the input document number instead.
        /// </summary>
        [DataMember]
        [FieldMap("InvoiceCWNumber")]
        protected string _documentNumber;
        [DataMember]
        [FieldMap("InvoiceCW_ID")]
        protected int _documentId;
        /// <summary>
        /// FullContractorName prints this date beside the input document number, formatted as
        /// dd.MM.yyyy.
        /// </summary>
        [DataMember]
        [FieldMap("InvoiceCWCreatedDate")]
        protected DateTime _invoiceCreatedDate;
        [DataMember]
        [FieldMap("InputDocumentNumber")]
        protected string _inputDocumentNumber;
        [DataMember]
        [FieldMap("InputDocumentDate")]
        protected DateTime _inputDocumentDate;
        [DataMember]
        [FieldMap("PurchaseType_ID")]
        protected int _purchaseTypeId;
        [DataMember]
        [FieldMap("Certificate_ID")]
        protected int _certificateId;
        [DataMember]
        [FieldMap("CertificateNumber")]
        protected string _certificateNumber;
        [DataMember]
        [FieldMap("DrugCode")]
        protected string _drugCode;
        [DataMember]
        [FieldMap("DrugName")]
        protected string _drugName;
        /// <summary>
        /// Nullable here, unlike Drug_ID in PrescriptionDrugs, which is a plain int.
        /// </summary>
        [DataMember]
        [FieldMap("Drug_ID")]
        protected int? _drugId;
        /// <summary>
        /// Nullable, unlike the plain byte budget of OrderTemplate, so a row with no budget reads
        /// null rather than 0.
        /// </summary>
        [DataMember]
        [FieldMap("Budget")]
        protected byte? _budget = null;        
        /// <summary>
        /// Three counts come from the view: Count and PartCount as integers, DecimalCount as a
        /// decimal; only Count is copied into a write-off position.
        /// </summary>
        [DataMember]
        [FieldMap("Count")]
        protected int _count;
        [DataMember]
        [FieldMap("PartCount")]
        protected int _partCount;
        [DataMember]
        [FieldMap("DecimalCount")]
        protected decimal _decimalCount;
        [DataMember]
        [FieldMap("DrugDosage")]
        protected string _drugDosage;
        /// <summary>
        /// May be null; ConvertToWriteOffPosition passes it on unchanged, null included.
        /// </summary>
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        protected int? _warehouseDivision_ID;
        [DataMember]
        [FieldMap("WarehouseDivisionName")]
        protected string _warehouseDivisionName;
        [DataMember]
        [FieldMap("Organization_ID")]
        protected Guid? _organizationId;
        [DataMember]
        [FieldMap("OrganizationType_ID")]
        protected Guid? _organizationTypeId;
        [DataMember]
        [FieldMap("OrganizationName")]
        protected string _organizationName;
        [DataMember]
        [FieldMap("DrugItemState")]
        protected byte _drugItemState;            
        /// <summary>
        /// Kept as stored but exposed only through Comment, which hides it for active positions.
        /// </summary>
        [DataMember]
        [FieldMap("Причина_неоприходования")]
        protected string _comment;
        [DataMember]
        [FieldMap("ContractorCity")]
        protected string _contractorCity;
        /// <summary>
        /// Purchase is built from this year and _purchasePeriod; with no year the period is not
        /// shown at all.
        /// </summary>
        [DataMember]
        [FieldMap("PurchaseYear")]
        protected int? _purchaseYear;
        [DataMember]
        [FieldMap("PurchasePeriod")]
        protected string _purchasePeriod;
        /// <summary>
        /// Not mapped or serialized; null until a caller sets a replacement amount, and a sent copy
        /// arrives with null.
        /// </summary>
        protected decimal? _countToReplace = null;
        /// <summary>
        /// LpuId can be set later, but LpuName has only a getter, so the name stays as loaded even
        /// when the id changes.
        /// </summary>
        [DataMember]
        [FieldMap("LpuId")]
        protected Guid? _lpuId;
        [DataMember]
        [FieldMap("Lpu")]
        protected string _lpuName;

        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public override object Identifier
        {
            // The view has no key, so rows cannot be told apart by identifier.
            get { return null; }
        }

        /// <summary>
        /// The setter only stores the value; nothing is raised or recalculated when the tick
        /// changes.
        /// </summary>
        [Field(" ")]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;                
            }
        }

        [Field("ЖВНЛС")]
        public bool IsEssential
        {
            get { return _isEssential; }
            set
            {
                _isEssential = value;                
            }
        }

        public int InvoicePositionId
        {
            get { return _invoicePositionId; }
            set
            {
                _invoicePositionId = value;                
            }
        }

        [Field("InvoicePositionState")]
        public byte InvoicePositionState
        {
            get { return _invoicePositionState; }
            set
            {
                _invoicePositionState = value;              
            }
        }

        [Field("Цена")]
        public decimal Price
        {
            get { return _price; }
            set
            {
                _price = value;                
            }
        }

        [Field("Сумма")]
        public decimal SumPrice
        {
            get { return _sumPrice; }
            set
            {
                _sumPrice = value;                
            }
        }

        [Field("НДС")]
        public decimal Vat
        {
            get { return _vat; }
            set
            {
                _vat = value;                
            }
        }

        [Field("Серия")]
        public string Series
        {
            get { return _series; }
            set
            {
                _series = value;                
            }
        }

        [Field("Производитель")]
        public string Producer
        {
            get { return _producer; }
            set
            {
                _producer = value;                
            }
        }

        public Guid? ProducerId
        {
            get { return _producerId; }
            set
            {
                _producerId = value;                
            }
        }
        
        public DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                _expirationDate = value;                
            }
        }

        [Field("№ анализа")]
        public string AnalysisNumber
        {
            get { return _analysisNumber; }
            set
            {
                _analysisNumber = value;                
            }
        }

        [Field("Дата анализа")]
        public DateTime? AnalysisDate
        {
            get { return _analysisDate; }
            set
            {
                _analysisDate = value;                
            }
        }

        public Guid? ContractorId
        {
            get { return _contractorId; }
            set
            {
                _contractorId = value;                
            }
        }

        [Field("Поставщик")]
        public string Contractor
        {
            get { return _contractor; }
            set
            {
                _contractor = value;                
            }
        }

        [Field("№ приходной накладной")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
            set
            {
                _documentNumber = value;                
            }
        }

        [Field("ISN")]
        public string ISN
        {
            // Padded to at least six digits: position 42 shows as "000042"; 1234567 stays seven
            // digits.
            get { return _invoicePositionId.ToString().PadLeft(6, '0'); }
        }

        public int DocumentId
        {
            get { return _documentId; }
            set
            {
                _documentId = value;                
            }
        }

        [Field("Дата поступления")]
        public DateTime InvoiceCreatedDate
        {
            get { return _invoiceCreatedDate; }
            set
            {
                _invoiceCreatedDate = value;                
            }
        }

        [Field("№ входящего документа")]
        public string InputDocumentNumber
        {
            get { return _inputDocumentNumber; }
            set
            {
                _inputDocumentNumber = value;                
            }
        }

        [Field("Дата входящего документа")]
        public DateTime InputDocumentDate
        {
            get { return _inputDocumentDate; }
            set
            {
                _inputDocumentDate = value;                
            }
        }

        public int PurchaseTypeId
        {
            get { return _purchaseTypeId; }
            set
            {
                _purchaseTypeId = value;                
            }
        }

        public int CertificateId
        {
            get { return _certificateId; }
            set
            {
                _certificateId = value;                
            }
        }

        [Field("№ сертификата")]
        public string CertificateNumber
        {
            get { return _certificateNumber; }
            set
            {
                _certificateNumber = value;                
            }
        }

        [Field("Код")]
        public string DrugCode
        {
            get { return _drugCode; }
            set
            {
                _drugCode = value;                
            }
        }

        [Field("Наименование")]
        public string DrugName
        {
            get { return _drugName; }
            set
            {
                _drugName = value;                
            }
        }

        public int? DrugId
        {
            get { return _drugId; }
            set
            {
                _drugId = value;                
            }
        }

        /// <summary>
        /// Integer count; it is what ConvertToWriteOffPosition copies, not DecimalCount or
        /// CountToReplace.
        /// </summary>
        public int Count
        {
            get { return _count; }
            set
            {
                _count = value;                
            }
        }

        public int PartCount
        {
            get { return _partCount; }
            set
            {
                _partCount = value;                
            }
        }

        [Field("Количество")]
        public decimal DecimalCount
        {
            get { return _decimalCount; }
            set
            {
                _decimalCount = value;                
            }
        }

        [Field("Дозировка")]
        public string DrugDosage
        {
            get { return _drugDosage; }
            set
            {
                _drugDosage = value;                
            }
        }

        public int? WarehouseDivision_ID
        {
            get { return _warehouseDivision_ID; }
            set
            {
                _warehouseDivision_ID = value;                
            }
        }

        [Field("Склад")]
        public string WarehouseDivisionName
        {
            get { return _warehouseDivisionName; }
            set
            {
                _warehouseDivisionName = value;                
            }
        }

        public Guid? OrganizationId
        {
            get { return _organizationId; }
            set
            {
                _organizationId = value;                
            }
        }

        public Guid? OrganizationTypeId
        {
            get { return _organizationTypeId; }
            set
            {
                _organizationTypeId = value;                
            }
        }

        [Field("Организация")]
        public string OrganizationName
        {
            get { return _organizationName; }
            set
            {
                _organizationName = value;                
            }
        }

        public byte DrugItemState
        {
            get { return _drugItemState; }
            set
            {
                _drugItemState = value;                
            }
        }

        public byte? Budget
        {
            get { return _budget; }
            set
            {
                _budget = value;                
            }
        }

        /// <summary>
        /// Getter only, so the reason can be filled only through the protected field, by mapping,
        /// deserialization or a subclass.
        /// </summary>
        public string Comment
        {
            get
            {
                // Position state 3 hides the reason stored in the column and shows an empty
                // string.
                if (this._invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Active)
                {
                    return "";
                }
                else
                {
                    return _comment;
                }
            }
        }

        /// <summary>
        /// Город поставщика
        /// </summary>
        public string ContractorCity
        {
            // Read-only; it is also the city that FullContractorName inserts after the contractor.
            get { return _contractorCity; }
        }

        /// <summary>
        /// Информация о периоде закупки
        /// </summary>
        public string Purchase
        {
            get
            {
                // Empty string with no purchase year, even if a period is set; otherwise e.g.
                // period "II квартал", year 2020 gives "II квартал 2020 года".
                if (_purchaseYear != null)
                {
                    return _purchasePeriod + " " + _purchaseYear.ToString() + " года";
                }
                else
                {
                    return "";
                }                
            }
        }

        /// <summary>
        /// Stored only on the local object; no method in this class reads it, so converting the row
        /// to a write-off position ignores it.
        /// </summary>
        public decimal? CountToReplace
        {
            get { return _countToReplace; }
            set { _countToReplace = value; }
        }

        public string FullDrugName
        {
            get
            {
                // .Value throws InvalidOperationException when the expiration date is null, so use
                // this only on rows that carry one.
                return (this._drugName + ", " + this._producer + ", серт: " + this._certificateNumber + 
                    ", годен до " + this._expirationDate.Value.ToString("dd.MM.yyyy"));
            }
        }

        /// <summary>
        /// For example, contractor "A" with an empty city and input document "15" gives "A,
        /// счет-фактура № 15 от " and then the invoice date; with city "B" it gives "A, B,
        /// счет-фактура № 15 от ...".
        /// </summary>
        public string FullContractorName
        {
            get
            {
                // The comma before the city is added only when a city is present; the date shown
                // is the warehouse invoice date, while the number is the input document's.
                return (this._contractor + 
                    (string.IsNullOrEmpty(this._contractorCity) ? "" : ", ") + this._contractorCity +
                    ", счет-фактура № " + this._inputDocumentNumber + " от " + this._invoiceCreatedDate.ToString("dd.MM.yyyy"));
            }
        }

        public Guid? LpuId
        {
            get { return _lpuId; }
            set { _lpuId = value; }
        }

        /// <summary>
        /// Getter only, like ContractorCity; the value comes solely from the Lpu column.
        /// </summary>
        [Field("Для ЛПУ:")]
        public string LpuName
        {
            get { return _lpuName; }
        }

        /// <summary>
        /// Hands the given proxy to the base class; the parameterless form below passes null
        /// instead.
        /// </summary>
        public WarehouseDrugs(IBenefitProxy proxy) : base(proxy)
        {
        }

        public WarehouseDrugs()
            : base(null)
        {
        }

        //-------------------------------
        // Преобразовать в обобщение для списания
        //-------------------------------
        public WriteOffPosition ConvertToWriteOffPosition()
        {
            // Only count, invoice position and division are carried over; everything else stays at
            // its default in the write-off position.
            WriteOffPosition position = new WriteOffPosition();

            // Copies the integer Count, so a fractional DecimalCount or a CountToReplace set on
            // the row does not reach the position.
            position.Count = this.Count;
            position.InvoicePositionId = this.InvoicePositionId;
            // The division id may be null, and the position receives it as is.
            position.WarehouseDivisionId = this.WarehouseDivision_ID;

            // Only value-type fields were copied, so later edits to this row do not change the
            // returned position.
            return position;
        }
    }

    /// <summary>
    /// Представление о найденном экземпляре
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_PrescriptionDrugs]")]
    public class PrescriptionDrugs : Directory<PrescriptionDrugs>
    {
        [DataMember]
        [FieldMap("AvgPrice")]
        protected decimal _avgPrice;
        [DataMember]
        [FieldMap("SumPrice")]
        protected decimal _sumPrice;
        /// <summary>
        /// Count is a string in this view, unlike the numeric counts of WarehouseDrugs.
        /// </summary>
        [DataMember]
        [FieldMap("Count")]
        protected string _count;
        /// <summary>
        /// Like every field of this class, it has no public setter, so values reach it only through
        /// mapping, deserialization or a subclass.
        /// </summary>
        [DataMember]
        [FieldMap("DrugMeasureUnit")]
        protected string _drugMeasureUnit;
        [DataMember]
        [FieldMap("DrugCode")]
        protected string _drugCode;
        [DataMember]
        [FieldMap("DrugName")]
        protected string _drugName;
        [DataMember]
        [FieldMap("DrugLatinName")]
        protected string _drugLatinName;
        /// <summary>
        /// A plain int, so the DrugId property can never return null here, unlike
        /// WarehouseDrugs.DrugId.
        /// </summary>
        [DataMember]
        [FieldMap("Drug_ID")]
        protected int _drugId;
        [DataMember]
        [FieldMap("DrugDosage")]
        protected string _drugDosage;
        /// <summary>
        /// The prescription this drug row belongs to; the only link back to its parent, since
        /// Identifier is null.
        /// </summary>
        [DataMember]
        [FieldMap("Prescription_ID")]
        protected int _prescriptionId;

        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public override object Identifier
        {
            // The view has no key, so rows cannot be told apart by identifier.
            get { return null; }
        }

        /// <summary>
        /// All PrescriptionDrugs properties are getters over the protected fields; nothing in this
        /// class changes them after loading.
        /// </summary>
        [Field("AvgPrice")]
        public decimal AvgPrice
        {
            get { return _avgPrice; }
        }
        
        [Field("SumPrice")]
        public decimal SumPrice
        {
            get { return _sumPrice; }
        }

        [Field("Count")]
        public string Count
        {
            get { return _count; }
        }

        [Field("Ед. изм.")]
        public string DrugMeasureUnit
        {
            get { return _drugMeasureUnit; }
        }

        [Field("Код")]
        public string DrugCode
        {
            get { return _drugCode; }
        }

        [Field("Наименование")]
        public string DrugName
        {
            get { return _drugName; }
        }

        /// <summary>
        /// Shares the caption "Наименование" with DrugName.
        /// </summary>
        [Field("Наименование")]
        public string DrugLatinName
        {
            get { return _drugLatinName; }
        }

        /// <summary>
        /// No Field attribute on DrugId or PrescriptionId, unlike the descriptive properties around
        /// them.
        /// </summary>
        public int DrugId
        {
            get { return _drugId; }
        }

        [Field("Дозировка")]
        public string DrugDosage
        {
            get { return _drugDosage; }
        }

        public int PrescriptionId
        {
            get { return _prescriptionId; }
        }

        /// <summary>
        /// Passes the proxy to the base class; the parameterless constructor below passes null.
        /// </summary>
        public PrescriptionDrugs(IBenefitProxy proxy) : base(proxy)
        {
        }

        public PrescriptionDrugs()
            : base(null)
        {
        }
    }

    /// <summary>
    /// Has no state; its one method is static and touches only the list it is given.
    /// </summary>
    public class DrugHelper
    {
        /// <summary>
        /// Отфильтровать дубли в списке DrugView (в случае, если включен фармакологический справочник Минсоцразвития).
        /// Используется для списка найденных препаратов.
        /// </summary>
        public static List<DrugView> GetDrugViewGroups(List<DrugView> drugs)
        {
            // A new list is returned, so the caller's input list is left unchanged.
            List<DrugView> drugViewGroupsList = new List<DrugView>();

            //удаляем повторения по группам
            Dictionary<int, DrugView> drugViewGroupsDict = new Dictionary<int, DrugView>();
            // drugs must not be null, because foreach over null throws NullReferenceException.
            foreach (DrugView drug in drugs)
            {
                // The first drug seen for each GroupId is kept and later ones are dropped; for
                // groups 5, 7, 5 the result holds the first group-5 drug and the group-7 drug.
                if (!drugViewGroupsDict.ContainsKey(drug.GroupId))
                {
                    drugViewGroupsDict.Add(drug.GroupId, drug);
                }
            }            
            // Output order follows the dictionary's enumeration, which .NET does not promise to
            // match input order.
            foreach (DrugView groupDrug in drugViewGroupsDict.Values)
            {
                // Each kept item is the same DrugView object as in the input, not a copy.
                drugViewGroupsList.Add(groupDrug);
            }

            // An empty input gives an empty list, never null.
            return drugViewGroupsList;
        }
    }
}
