/*
 * Models a warehouse write-off document that carries its own list of drug positions and a reason
 * code. Setters flag the document as unsaved, and changing the reason to anything other than
 * DeductionReason.Other empties the free-text reason comment. Save validates the "User" ruleset,
 * hands the header and positions to DataProxy.SaveWriteOff, and on a first save reads the row back
 * to pick up the stored document number. DeleteDocument requires a saved document, then checks the
 * current user's rights and division before calling DataProxy.DeleteWriteOff.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Накладная на списание
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[WriteOff]")]
    public class DeductionInvoice : WarehouseDocument
    {
        /// <summary>
        /// УИД причины списания
        /// </summary>
        [DataMember]
        [FieldMap("WriteOffReason_ID")]
        private byte _deductionReasonId;
        /// <summary>
        /// УИД проведенной ведомости
        /// </summary>
        [DataMember]
        [FieldMap("Инвентаризация_ID")]
        private int? _inventoryId;

        /// <summary>
        /// Первичный ключ
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        /// <summary>
        /// УИД отдела склада
        /// </summary>
        [FieldMap("WarehouseDivision_ID")]
        [DataMember]
        private int? _warehouseDivisionId = null;
        /// <summary>
        /// Основание у причины "4" - другое
        /// </summary>
        [FieldMap("WriteOffReasonComment")]
        [DataMember]
        private string _writeOffReasonComment = "";
        /// <summary>
        /// Позиции накладной
        /// </summary>
        private List<WarehouseDrugs> _writeOffPositions = new List<WarehouseDrugs>();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="proxy"></param>
        public DeductionInvoice(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeductionInvoice()
            : base(null)
        {
        }

        /// <summary>
        /// УИД отдела склада
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указан отдел склада", Ruleset = "User")]
        public int? WarehouseDivisionId
        {
            get
            {
                return this._warehouseDivisionId;
            }
            set
            {
                // Saved is cleared only when the value actually changes, so assigning the same
                // division again leaves a saved document marked saved.
                if (this._warehouseDivisionId != value)
                {
                    this._warehouseDivisionId = value;
                    this.Saved = false;
                }
            }
        }
        /// <summary>
        /// Код причины списания
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указана причина списания.", Ruleset = "User")]
        public byte DeductionReasonId
        {
            get
            {
                return _deductionReasonId;
            }
            set
            {
                _deductionReasonId = value;
                // The comment is kept only for the Other reason; for example, switching from Other
                // to another code erases the text, and switching back does not restore it.
                if (_deductionReasonId != (byte)DeductionReason.Other)
                    _writeOffReasonComment = string.Empty;
                Saved = false;
            }
        }
        /// <summary>
        /// Основание списания, строковое значение причины списания с кодом "4"
        /// </summary>
        public string WriteOffReasonComment
        {
            get
            {
                return _writeOffReasonComment;
            }
            set
            {
                _writeOffReasonComment = value;
                Saved = false;
            }
        }
        /// <summary>
        /// УИД проведенной ведомости
        /// </summary>
        public int? InventoryId
        {
            get
            {
                return this._inventoryId;
            }
            set
            {
                _inventoryId = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Позиции
        /// </summary>
        public List<WarehouseDrugs> WriteOffPositions
        {
            // The same list instance is handed out, so edits made by callers go straight into what
            // Save sends; setting the list does not clear Saved.
            get { return _writeOffPositions; }
            set { _writeOffPositions = value; }
        }

        /// <summary>
        /// Сохранить документ
        /// </summary>
        public void Save()
        {
            // Validation uses the "User" ruleset, so only attributes tagged with that ruleset,
            // such as the division check, run here; any failure stops the save before the proxy is
            // called.
            ValidationResults results = Validation.Validate(this, "User");

            if (!results.IsValid)
            {
                throw new BusinessLogicException(results);
            }
            //Сохранить в хранилище
            if (!_id.HasValue)
            {
                // A new document gets its key from the proxy; the save returns only that key, so
                // the row is read back by it to fetch the document number.
                this._id = DataProxy.SaveWriteOff(this, this._writeOffPositions, User.Instance.UserId);
                List<DeductionInvoice> updatedInstance = Get<DeductionInvoice>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);
                // Any count other than exactly one, including zero, throws, leaving _id set but
                // Saved unchanged.
                if (updatedInstance.Count == 1)
                    this._docNumber = updatedInstance[0]._docNumber;
                else
                    throw new Exception("По одному идентификатору найдено более одной накладной");
            }
            else
                DataProxy.SaveWriteOff(this, this._writeOffPositions, User.Instance.UserId);
            // Reached only when the proxy call and, for a new document, the read-back both
            // succeed.
            Saved = true;
        }

        /// <summary>
        /// Удалить накладную
        /// </summary>
        public override void DeleteDocument()
        {
            // Проверка наличия документа на сервере
            ValidationResults results = new ValidationResults();
            // An unsaved document is rejected first, before any rights check, and the results
            // collection is then replaced so later messages start empty.
            if (!_id.HasValue)
            {
                ValidationResult result = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                results.AddResult(result);
            }
            if (!results.IsValid)
                throw new BusinessLogicException(results);
            // Проверка прав пользователя
            results = new ValidationResults();

            // Действия
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                // The three checks form one else-if chain, so at most one message is added:
                // missing delete right, then a non-warehouse organization type, then division
                // membership.
                ValidationResult result = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                results.AddResult(result);
            }
            // Проверки не влияющие на выполнение запроса
            else if (User.Instance.OrganizationTypeId != OrganizationType.Warehouse)
            {
                ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный чужой организацией либо чужим отделом", this, null, null, null);
                results.AddResult(result);
            }
            else if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
            {
                //если нет прав на работу во всех отделах склада, проверим принадлежность к отделу склада
                LogicalOperation oper = new LogicalOperation(LogicalOperationType.And);
                // Division membership is tested by querying warehouse divisions that both belong
                // to the user's subdivision and have this document's division key; for example, a
                // document in division 7 passes only if division 7 lies in the user's subdivision.
                // Users with the all-divisions right skip this query.
                oper.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                oper.Conditions.Add(new Condition("_id", Comparison.Equal, WarehouseDivisionId));
                List<WarehouseDivision> wd = WarehouseDivision.Get(DataProxy, oper);
                if (wd.Count == 0)
                {
                    ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный другим отделом", this, null, null, null);
                    results.AddResult(result);
                }
            }
            // Удалить
            if (!results.IsValid)
                throw new BusinessLogicException(results);
            // Deletion runs only when no check added a message; the current user's id goes with
            // the request.
            DataProxy.DeleteWriteOff(this, User.Instance.UserId);
        }
    }
}
