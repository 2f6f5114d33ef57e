using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Позиция накладной
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[DrugItem]")]
    public class DrugItem : Entity
    {
        /// <summary>
        /// Первичный ключ
        /// </summary>
        [DataMember]
        private int? _id;
        /// <summary>
        /// ЛС
        /// </summary>
        [FieldMap("ЛС_ID")]
        [DataMember]
        private int? _drugId;
        /// <summary>
        /// Стоимость
        /// </summary>
        [DataMember]
        private decimal _price;
        /// <summary>
        /// УИД накладной
        /// </summary>
        [FieldMap("Document_ID")]
        [DataMember]
        private int? _documentId;
        /// <summary>
        /// УИД контрагента
        /// </summary>
        [FieldMap("Organization_ID")]
        [DataMember]
        private Guid? _organizationId;
        /// <summary>
        /// УИД ЛПУ, куда выписана накладная
        /// </summary>
        [DataMember]
        [FieldMap("Hcu_ID")]
        private Guid? _hcuId;
        /// <summary>
        /// УИД отдела склада, куда выписана накладная
        /// </summary>
        [FieldMap("WarehouseDivision_ID")]
        [DataMember]
        private int? _warehouseDivisionId;
        /// <summary>
        /// Состояние
        /// </summary>
        [DataMember]
        [FieldMap("State")]
        private byte _state;
        /// <summary>
        /// НДС
        /// </summary>
        [DataMember]
        [FieldMap("VAT")]
        private decimal _vat;
        /// <summary>
        /// Серия ЛС
        /// </summary>
        [DataMember]
        [FieldMap("Series")]
        private string _series;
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
/// Ссылка на сертификат
/// </summary>
[DataMember]
[FieldMap("Certificate_ID")]
protected int _certificate_ID;
/// <summary>
/// Кол-во долей в упаковке лекарственного средства
/// </summary>
[FieldMap("RemainsPartCount")]
[DataMember]
protected int? _remainsPartCount;

/// <summary>
/// This field has no DataMember, so it is not carried by data contract serialization. Only
/// _documentId travels.
/// </summary>
private IActDocument _actDocument;
        /// <summary>
        /// УИД позиции
        /// </summary>
        public int? Id
        {
            get { return _id; }
        }
        /// <summary>
        /// УИД ЛС
        /// </summary>
        public int? DrugId
        {
            get { return _drugId; }
            set { _drugId = value; }
        }
        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// УИД документа
        /// </summary>
        public int? DocumentId
        {
            get { return _documentId; }
        }
        /// <summary>
        /// УИД контрагента
        /// </summary>
        public Guid? OrganizationId
        {
            get { return _organizationId; }
        }
        /// <summary>
        /// УИД ЛПУ
        /// </summary>
        public Guid? HcuId
        {
            get { return _hcuId; }
        }
        /// <summary>
        /// ССылка на отдел склада
        /// </summary>
        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
        }
        /// <summary>
        /// Состояние
        /// </summary>
        public byte State
        {
            get { return _state; }
        }
        /// <summary>
        /// НДС
        /// </summary>
        public decimal Vat
        {
            get { return _vat; }
            set { _vat = value; }
        }
        /// <summary>
        /// Серия
        /// </summary>
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }
        /// <summary>
        /// Номер анализа
        /// </summary>
        [Field("AnalysisNumber")]
        public string AnalysisNumber
        {
            get { return _analysisNumber; }
        }
        /// <summary>
        /// Дата анализа
        /// </summary>
        [Field("AnalysisDate")]
        public DateTime AnalysisDate
        {
            get { return _analysisDate; }
        }
        /// <summary>
        /// Ссылка на сертификат
        /// </summary>
        [Field("Certificate_ID")]
        public int Certificate_ID
        {
            get { return _certificate_ID; }
        }
        /// <summary>
        /// Кол-во долей в упаковке лекарственного средства
        /// </summary>
        [Field("RemainsPartCount")]
        public int? RemainsPartCount
        {
            get { return _remainsPartCount; }
        }
        /// <summary>
        /// Акт
        /// </summary>
        public IActDocument ActDocument
        {
            // Assigning an act also rewrites DocumentId to the act's Id. Null is not accepted,
            // because value.Id is read.
            get { return _actDocument; }
            // Unlike the constructor, this setter does not add the item to the act's DrugItems
            // list.
            set 
            {
                _actDocument = value;
                _documentId = value.Id;
            }
        }

        /// <summary>
        /// Ключ
        /// </summary>
        public override object Identifier
        {
            // Null until the item has been stored and given an id.
            get { return _id; }
        }

        #region Constructors

        /// <summary>
        /// The item registers itself in the act's DrugItems list only when an act is given.
        /// _documentId is not set here, unlike in the ActDocument setter.
        /// </summary>
        public DrugItem(IActDocument actDocument, IBenefitProxy proxy)
            : base(proxy)
        {
            if (actDocument != null)
            {
                this._actDocument = actDocument;
                this._actDocument.DrugItems.Add(this);
            }
        }
        
        public DrugItem()
            : base(null)
        {
        }
        #endregion
    }
}
