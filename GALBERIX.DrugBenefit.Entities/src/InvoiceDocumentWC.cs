/*
 * Holds an internal-transfer warehouse document stored in the InvoiceWC table, with the sending
 * warehouse division, the sending contractor and its drug lines. Save checks the User rule set,
 * sends the document and its lines to DataProxy.SaveInvoiceWC, and for a new document reloads it
 * to pick up its number. DeleteDocument refuses an unsaved document first, then checks the current
 * user's rights and division, and only then asks DataProxy to delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Неопикхованные документы на внутреннее перемещение
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[InvoiceWC]")]
    public class InvoiceDocumentWC : WarehouseDocument
    {
        /// <summary>
        /// Отдел склада - отправитель
        /// </summary>
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private int? _warehouseDivisionId = null;

        /// <summary>
        /// Поставщик - отправитель
        /// </summary>
        [DataMember]
        [FieldMap("Contractor_ID")]
        private Guid? _contractorId = null;
        
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Starts as an empty list. The property getter also replaces null, while Save passes this
        /// field itself to the proxy.
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        #region Конструктор

        public InvoiceDocumentWC(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public InvoiceDocumentWC()
            : base(null)
        {
        }

        #endregion

        #region Свойства
        /// <summary>
        /// Отдел склада - отправитель
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public int? WarehouseDivisionId
        {
            // The not-null rule above belongs to the User rule set, so it is checked only when
            // validation names that rule set, as Save does. This setter leaves Saved unchanged.
            get { return _warehouseDivisionId; }
            set
            {
                _warehouseDivisionId = value;
            }
        }

        /// <summary>
        /// Поставщик - отправитель
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан поставщик")]
        public Guid? ContractorId
        {
            get { return _contractorId; }
            set
            {
                _contractorId = value;
            }
        }

        /// <summary>
        /// Позиции справочника Лекарственные препараты
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            get
            {
                if (_warehouseDrugs == null)
                {
                    _warehouseDrugs = new List<WarehouseDrugs>();
                }
                return _warehouseDrugs;
            }
            set { _warehouseDrugs = value; }
        }

        public List<WarehouseDivision> WarehouseDivisions
        {
            get
            {
                // Calls WarehouseDivision.Get with no condition on every read, keeping nothing, so
                // each access returns a fresh list.
                return WarehouseDivision.Get(DataProxy);
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Сохранить документ на внутреннее перемещение
        /// </summary>
        public void Save()
        {
            // Uses the User rule set, to which both not-null rules declared in this class belong.
            ValidationResults validationResults = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate<InvoiceDocumentWC>(this, "User");

            if (!validationResults.IsValid) { throw new BusinessLogicException(validationResults); }

            if (!this._id.HasValue)
            {
                // A new document gets its id from the proxy, and its drug lines are sent in the
                // same call.
                this._id = DataProxy.SaveInvoiceWC(this, this._warehouseDrugs, User.Instance.UserId);

                // Reloads the stored document by id so that the number it received in storage is
                // copied back; only _docNumber is taken from the reloaded copy.
                List<InvoiceDocumentWC> invoices = Directory<InvoiceDocumentWC>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
                if (invoices.Count == 1)
                {
                    this._docNumber = invoices[0]._docNumber;
                }
                else
                {
                    // Reached for any count other than one, including no match, after the document
                    // has already been stored.
                    throw new Exception("По одному идентификатору найдено более одной накладной");
                }
            }
            else
            {
                DataProxy.SaveInvoiceWC(this, this._warehouseDrugs, User.Instance.UserId);
            }
            // Set only when every step above has returned without throwing.
            Saved = true;
        }

        /// <summary>
        /// Удалить документ на внутреннее перемещение
        /// </summary>
        public override void DeleteDocument()
        {
            ValidationResults validationResults = new ValidationResults();

            // An unsaved document has nothing to delete, so this check throws on its own before
            // any rights are looked at.
            if (!this._id.HasValue)
            {
                ValidationResult vResult = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                validationResults.AddResult(vResult);
            }

            if (!validationResults.IsValid) { throw new BusinessLogicException(validationResults); }

            // A fresh list for the rights checks; the earlier list held no errors if execution got
            // here.
            validationResults = new ValidationResults();

            // Without the general delete right the request fails here, and the division checks
            // below are skipped.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult vResult = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                validationResults.AddResult(vResult);
            }
            else
            // Попытка отменить вооще не свой документ
            if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
            {
                // A warehouse user without the all-divisions right may delete only when the
                // sending division belongs to the user's subdivision. For example, if
                // WarehouseDivisionId is 5 and division 5 lies in another subdivision, the
                // combined condition finds no rows and the delete is refused.
                if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                {
                    LogicalOperation operation = new LogicalOperation(LogicalOperationType.And);
                    operation.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                    operation.Conditions.Add(new Condition("_id", Comparison.Equal, WarehouseDivisionId));

                    var wFrom = WarehouseDivision.Get(DataProxy, operation);

                    if (wFrom.Count <= 0)
                    {
                        ValidationResult vResult = new ValidationResult("Нельзя отменять документ, созданный другим отделом", this, null, null, null);
                        validationResults.AddResult(vResult);
                    }
                }
            }
            else
            {
                // Users of any other organization type also need the right to manage all
                // organizations.
                if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    ValidationResult vResult = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                    validationResults.AddResult(vResult);
                }

            }

            if (!validationResults.IsValid) { throw new BusinessLogicException(validationResults); }

            // Reached only when no error has been collected by either group of checks.
            DataProxy.DeleteDocument(this, User.Instance.UserId);
            Saved = true;
        }
        #endregion
    }
}
