/*
 * Inventory entities: a stocktaking document with its positions, each comparing an expected with a
 * counted quantity for one incoming-invoice position. The document's positions are loaded lazily
 * from the data proxy and enriched with drug, producer and expiry data taken from the matching
 * invoice drug items. Property setters mark the document unsaved. Save runs two validation passes
 * before handing the document and its positions to the proxy, and adopts the id and number
 * returned for a new document. Delete checks that the document was saved and that the current
 * user's rights and organization allow the removal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// One row of an inventory document, linked to its document by _inventoryId and to an
    /// incoming-invoice position by _invoicePositionId. ExpirationDate, DrugId and ProducerId carry
    /// no mapping attributes; the document's InventoryPositions getter fills them in.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[Позиция_инвентаризации]")]
    public class InventoryPosition : Directory<InventoryPosition>
    {
        #region Поля
        /// <summary>
        /// Внутренний Id позиции
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected int _id;
        /// <summary>
        /// Id документа
        /// </summary>
        [DataMember]
        [FieldMap("Инвентаризация_ID")]
        protected int _inventoryId;
        /// <summary>
        /// Id позиции накладной
        /// </summary>
        [DataMember]
        [FieldMap("Позиция_приходной_накладной_ID")]
        protected int _invoicePositionId;
        /// <summary>
        /// Ожидаемое количество
        /// </summary>
        [DataMember]
        [FieldMap("Ожидаемое_количество")]
        private decimal _expectedCount;		
        /// <summary>
        /// Реальное количество
        /// </summary>
        [DataMember]
        [FieldMap("Реальное_количество")]
        private decimal _realCount;		
        #endregion

        #region Свойства
        /// <summary>
        /// Внутренний Id позиции
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Id документа
        /// </summary>
        public int InventoryId
        {
            get { return _inventoryId; }
            set { _inventoryId = value; }
        }
        /// <summary>
        /// Id позиции накладной
        /// </summary>
        public int InvoicePositionId
        {
            get { return _invoicePositionId; }
            set { _invoicePositionId = value; }
        }
        /// <summary>
        /// Ожидаемое количество
        /// </summary>
        public decimal ExpectedCount
        {
            get { return _expectedCount; }
            set { _expectedCount = value; }
        }
        /// <summary>
        /// Реальное количество
        /// </summary>
        public decimal RealCount
        {
            get { return _realCount; }
            set { _realCount = value; }
        }
        /// <summary>
        /// Разница между реальным и ожидаемым количеством
        /// </summary>
        public decimal Difference
        {
            // Counted minus expected, with no rounding. Expected 10 and real 7 give -3, meaning
            // fewer units were found; expected 5 and real 8 give +3.
            get { return _realCount - _expectedCount; }
        }
        /// <summary>
        /// Срок годности
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Id препарата
        /// </summary>
        public int? DrugId { get; set; }
        /// <summary>
        /// Id производителя
        /// </summary>
        public Guid? ProducerId { get; set; }
        #endregion

        /// <summary>
        /// The positive integer key _id, boxed; it is 0 until a value is assigned.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
    }

    /// <summary>
    /// Header of an inventory document. The _id field is nullable, and a null _id marks a document
    /// not yet stored, which both Save and Delete test.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[Инвентаризация]")]
    [Cacheable(60)]
    public class InventoryDocument : Directory<InventoryDocument>
    {
        #region Поля
        /// <summary>
        /// Id отдела склада
        /// </summary>
        [DataMember]
        [FieldMap("Отдел_склада_ID")]
        private int? _warehouseDivisionId;		
        /// <summary>
        /// Id организации
        /// </summary>
        [DataMember]
        [FieldMap("Организация_ID")]
        private Guid? _organizationId;		
        /// <summary>
        /// Номер позиции
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected int? _id;		
        /// <summary>
        /// Номер документа
        /// </summary>
        [DataMember]
        [FieldMap("Номер_документа")]
        protected string _docNumber;		
        /// <summary>
        /// Дата документа
        /// </summary>
        [DataMember]
        [FieldMap("Дата_создания")]
        protected DateTime _docDate = DateTime.Today;		
        /// <summary>
        /// Источник финансирования
        /// </summary>
        [DataMember]
        [FieldMap("Бюджет")]
        protected byte _budget;		
        /// <summary>
        /// Введены ли позиции для списания излишков
        /// </summary>
        [DataMember]
        [FieldMap("Излишки_введены")]
        protected bool _surplusTransacted;		
        /// <summary>
        /// Введены ли позиции для списания недостачи
        /// </summary>
        [DataMember]
        [FieldMap("Недостача_введена")]
        protected bool _deficitTransacted;		

        /// <summary>
        /// Starts empty rather than null, so a new document can collect positions before it is
        /// saved; the lazy load in InventoryPositions runs only after null has been assigned
        /// through the setter.
        /// </summary>
        private List<InventoryPosition> _inventoryPositions = new List<InventoryPosition>();
        #endregion

        #region Конструкторы
        public InventoryDocument(IBenefitProxy proxy) : base(proxy) {}
        /// <summary>
        /// With no proxy, every member that goes through DataProxy (loading positions, Save,
        /// Delete, WarehouseDivisions) has no data source.
        /// </summary>
        public InventoryDocument() : base(null) {}
        #endregion

        #region Свойства
        /// <summary>
        /// Id отдела склада
        /// </summary>
        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set
            {
                // Marks the document unsaved only on a real change; assigning the same division id
                // again keeps Saved as it is.
                if (_warehouseDivisionId != value)
                {
                    _warehouseDivisionId = value;
                    Saved = false;
                }
            }
        }
        /// <summary>
        /// Id органихации
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задана организация")]
        public Guid? OrganizationId
        {
            get { return _organizationId; }
            // Unlike most other setters, this one and the Id setter leave Saved untouched. The
            // NotNullValidator has no Ruleset, so Save checks it in its first, default-ruleset
            // pass.
            set { _organizationId = value; }
        }
        /// <summary>
        /// Номер документа
        /// </summary>
        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Номер приходной накладной
        /// </summary>
        public string DocNumber
        {
            get { return _docNumber; }
            // DocNumber, DocDate, Budget and the two transaction flags always clear Saved, even
            // when the new value equals the old one.
            set { _docNumber = value; Saved = false; }
        }
        /// <summary>
        /// Дата создания документа
        /// </summary>
        [DateTimeBelowEqualsTodayValidator(Ruleset = "User", MessageTemplate = "Дата инвентаризации больше сегодняшней")]
        public DateTime DocDate
        {
            get { return _docDate; }
            set { _docDate = value; Saved = false; }
        }
        /// <summary>
        /// Источник финансирования
        /// </summary>
        [RangeValidator(typeof(byte), "1", RangeBoundaryType.Inclusive, "2", RangeBoundaryType.Inclusive, Ruleset = "User", MessageTemplate = "Не задан бюджет")]
        public byte Budget
        {
            // The RangeValidator in the "User" ruleset accepts only 1 or 2 inclusive, so the
            // default 0 makes Save throw a BusinessLogicException.
            get { return _budget; }
            set { _budget = value; Saved = false; }
        }
        /// <summary>
        /// Введены ли позиции для списания излишков
        /// </summary>
        public bool SurplusTransacted
        {
            get { return _surplusTransacted; }
            set { _surplusTransacted = value; Saved = false; }
        }
        /// <summary>
        /// Введены ли позиции для списания недостачи
        /// </summary>
        public bool DeficitTransacted
        {
            get { return _deficitTransacted; }
            set { _deficitTransacted = value; Saved = false; }
        }
        public List<InventoryPosition> InventoryPositions
        {
            get 
            {
                // Loads only when the list is null, a proxy is set and the document has an id;
                // otherwise the current list, possibly null, is returned unchanged.
                if (_inventoryPositions == null && DataProxy != null && _id.HasValue)
                {
                    // Fetches every position whose _inventoryId equals this document's Id.
                    _inventoryPositions = Directory<InventoryPosition>.Get(DataProxy, new Condition("_inventoryId", Comparison.Equal, Id));
                    if (_inventoryPositions.Count > 0)
                    {
                        // Gathers the invoice position id of each loaded position, so that one
                        // query with an In condition can fetch all matching invoice drug items.
                        List<Int32> invoicePositionIds = new List<Int32>();
                        _inventoryPositions.ForEach(delegate(InventoryPosition inventoryPos)
                        {
                            invoicePositionIds.Add(inventoryPos.InvoicePositionId);
                        });
                        List<InvoiceCWDrugItem> invoiceDrugPositions = Directory<InvoiceCWDrugItem>.Get(DataProxy, new Condition("_invoicePositionId", Comparison.In, invoicePositionIds));
                        foreach (InventoryPosition inventoryPosition in _inventoryPositions)
                        {
                            // Matches each inventory position to its invoice drug item by invoice
                            // position id and takes the first match.
                            InvoiceCWDrugItem drugPos = invoiceDrugPositions.Find(delegate(InvoiceCWDrugItem pos)
                            {
                                return pos.InvoicePositionId == inventoryPosition.InvoicePositionId;
                            });
                            inventoryPosition.DrugId = drugPos.DrugId;
                            // Runs a separate Drug query for each position and takes the producer
                            // of the first drug returned for the drug id; a list with n positions
                            // therefore costs n extra queries.
                            inventoryPosition.ProducerId = Directory<Drug>.Get(DataProxy, new Condition("_id", Comparison.Equal, (Int32)(drugPos.DrugId)))[0].ProducerId;
                            inventoryPosition.ExpirationDate = drugPos.ExpirationDate;
                        }
                    }
                }
                return _inventoryPositions; 
            }
            set 
            { 
                _inventoryPositions = value; 
            }
        }
        public List<WarehouseDivision> WarehouseDivisions
        {
            // Queries the proxy on every read and is never cached, so each access returns a fresh
            // list of all warehouse divisions.
            get { return Directory<WarehouseDivision>.Get(DataProxy); }
        }
        #endregion

        public override object Identifier
        {
            // Boxes the nullable id, so an unsaved document has a null identifier.
            get { return _id; }
        }

        public void Save()
        {
            // The first pass uses the default ruleset (the organization must be set); failing it
            // counts as a program error and raises ProgramLogicException.
            ValidationResults validationResults = Validation.Validate(this);
            if (!validationResults.IsValid)
                throw new ProgramLogicException(validationResults);

            // The second pass uses the "User" ruleset: the date must not be after today and the
            // budget must be 1 or 2. Failures are user-facing and raise BusinessLogicException.
            // Nothing is written unless both passes succeed.
            validationResults = Validation.Validate(this, "User");
            if (!validationResults.IsValid)
                throw new BusinessLogicException(validationResults);
            
            // For a new document, the proxy returns the stored copy; its id and its number are
            // taken over, because the number is assigned by the store. For an existing document,
            // the returned value is not used.
            if (!_id.HasValue)
            {
                InventoryDocument inventoryDocument = DataProxy.SaveInventory(this, _inventoryPositions, User.Instance.UserId);
                _id = inventoryDocument.Id;
                _docNumber = inventoryDocument.DocNumber;
            }
            else
            {
                DataProxy.SaveInventory(this, _inventoryPositions, User.Instance.UserId);
            }
            // Reached only after the proxy call returns without throwing, so Saved stays false if
            // storing fails.
            Saved = true;
        }

        public void Delete()
        {
            ValidationResults results = new ValidationResults();
            // Deleting needs a stored document; without an id the method throws before any
            // permission check.
            if (! _id.HasValue)
            {
                ValidationResult validationResult = new ValidationResult("Нельзя удалять несохраненный документ", this, null, null, null);
                results.AddResult(validationResult);
            }
            if (!results.IsValid) throw new BusinessLogicException(results);
            
            results = new ValidationResults();
            // Only one branch applies. Without the general delete right the other checks are
            // skipped; with it, the rule depends on the user's organization type.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                results.AddResult(new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null));
            }
            else
            {
                if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
                {
                    // Warehouse users without the all-divisions right may delete only documents of
                    // a division that belongs to their own subdivision.
                    if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                    {
                        LogicalOperation conditions = new LogicalOperation(LogicalOperationType.And);
                        conditions.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                        conditions.Conditions.Add(new Condition("_id", Comparison.Equal, WarehouseDivisionId));
                        // An And of two conditions: the division must have this document's
                        // WarehouseDivisionId and the user's SubdivisionId. An empty result means
                        // the division is not the user's.
                        List<WarehouseDivision> divBySubdivision = Directory<WarehouseDivision>.Get(DataProxy, conditions);
                        if (divBySubdivision.Count == 0)
                            results.AddResult(new ValidationResult("Нельзя отменять документ, созданный другим отделом", this, null, null, null));
                    }
                }
                else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    // A pharmacy user may delete only documents of the user's own organization.
                    if (User.Instance.OrganizationId != OrganizationId)
                        results.AddResult(new ValidationResult("Нельзя отменять документ, созданный другой организацией", this, null, null, null));
                }
                else
                {
                    // Users of any other organization type also need the right to manage all
                    // organizations.
                    if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    {
                        results.AddResult(new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null));
                    }
                }
            }
            if (!results.IsValid) throw new BusinessLogicException(results);
            
            // Reached only when every check above added no error; the current user id is passed
            // along with the document.
            DataProxy.DeleteInventory(this, User.Instance.UserId);
        }
    }
}
