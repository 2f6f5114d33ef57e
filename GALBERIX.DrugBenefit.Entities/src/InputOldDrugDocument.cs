/*
 * Represents a warehouse document that enters existing drug stock balances. Its header fields map
 * to table columns, and its line items are kept in a separate in-memory list. Save gathers
 * validation results from the header, the item list, the budget of the linked purchase and each
 * item, then throws one BusinessLogicException carrying all of them; if there are none, it stores
 * the header and items in a single proxy call. DeleteDocument first needs a stored id, then checks
 * the current user's delete right and ownership scope before asking the proxy to delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    [TableMap("[gtbenefit].[Ввод_остатков]")]
    public class InputOldDrugDocument : WarehouseDocument
    {
        [DataMember]
        [FieldMap("Номер_счет_фактуры")]
        private String _inputDocNum;

        /// <summary>
        /// This validator belongs to the "User" ruleset, so it only fires through the Validate call
        /// in Save that names that ruleset.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указана организация, в которой вводятся остатки", Ruleset = "User")]
        public Guid? OrganizationId
        {
            get { return _organizationId; }
            // Unlike OrderId and WarehouseDivisionId, this setter marks the document unsaved even
            // when the same value is assigned again.
            set { _organizationId = value; Saved = false; }
        }

        public int? OrderId
        {
            get { return _orderId; }
            set
            {
                int? tmpV = _orderId;
                int? tmpVal = value;

                // Comparing both the value and HasValue catches a change between null and zero.
                // For example, with an old null and a new 0, GetValueOrDefault gives 0 for both,
                // but HasValue differs, so Saved becomes false.
                if (tmpV.GetValueOrDefault() != tmpVal.GetValueOrDefault() || tmpV.HasValue != tmpVal.HasValue)
                {
                    _orderId = value;
                    Saved = false;
                }
            }
        }

        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set
            {
                int? tmpVal = _warehouseDivisionId;
                int? val = value;
                if (tmpVal.GetValueOrDefault() != val.GetValueOrDefault() || tmpVal.HasValue != val.HasValue)
                {
                    _warehouseDivisionId = value;
                    Saved = false;
                }
            }
        }

        public Guid? ContractorId
        {
            get { return _contractorId; }
            set { _contractorId = value; Saved = false; }
        }

        public DateTime? InputDocDate
        {
            get { return _inputDocDate; }
            set { _inputDocDate = value; Saved = false; }
        }

        public String InputDocNum
        {
            get { return _inputDocNum; }
            set { _inputDocNum = value; Saved = false; }
        }

        public override object Identifier
        {
            get { return _id; }
        }

        [DataMember]
        [FieldMap("Организация_ID")]
        private Guid? _organizationId = null;
        [FieldMap("Закупка_ID")]
        [DataMember]
        private Int32? _orderId = null;
        [DataMember]
        [FieldMap("Отдел_склада_ID")]
        private Int32? _warehouseDivisionId = null;
        [DataMember]
        [FieldMap("Поставщик_ID")]
        private Guid? _contractorId = null;
        [FieldMap("Дата_счет_фактуры")]
        [DataMember]
        private DateTime? _inputDocDate = null;

        /// <summary>
        /// The items carry no DataMember or FieldMap attributes, so they are not stored as document
        /// columns; Save passes them to the proxy as a separate argument.
        /// </summary>
        private List<InvoiceCWDrugItem> _documentDrugItems = new List<InvoiceCWDrugItem>();

        public InputOldDrugDocument(IBenefitProxy proxy) : base(proxy) { }
        public InputOldDrugDocument() : base(null) { }

        public List<InvoiceCWDrugItem> DocumentDrugItems
        {
            get { return this._documentDrugItems; }
            set { this._documentDrugItems = value; }
        }

        public void Save()
        {
            ValidationResults values = Validation.Validate<InputOldDrugDocument>(this, "User");

            // An empty item list is added as one more validation result rather than thrown at
            // once, so it is reported together with any header errors.
            if (DocumentDrugItems.Count == 0)
            {
                ValidationResult itemResult = new ValidationResult("Нельзя сохранить документ без позиций.", this, "_documentDrugItems", null, null);
                values.AddResult(itemResult);
            }

            if (_orderId.HasValue)
            {
                // Indexing [0] assumes the purchase id exists; an empty result throws instead of
                // adding a validation message.
                Purchase purchase = Directory<Purchase>.Get(DataProxy, new Condition("_id", Comparison.Equal, _orderId))[0];
                // _budget is inherited, and the document must use the same budget as the purchase
                // it is linked to.
                if (_budget != purchase.Budget)
                {
                    ValidationResult budget = new ValidationResult("Бюджет документа не совпадает с бюджетом закупки.", this, null, null, null);
                    values.AddResult(budget);
                }
            }

            foreach (InvoiceCWDrugItem item in DocumentDrugItems)
            {
                // Each item gets the document's proxy and date before validation, so its
                // validators can query data and check dates against the document date.
                item.DataProxy = DataProxy;
                item.DocumentDate = _docDate;
                values.AddAllResults(Validation.Validate<InvoiceCWDrugItem>(item));
                // Every item is checked twice: once with its default rules and once with the
                // additional named ruleset.
                values.AddAllResults(Validation.Validate<InvoiceCWDrugItem>(item, "Ввод_товара"));
            }

            if (!values.IsValid)
            {
                throw new BusinessLogicException(values);
            }
            else
            {
                if (!_id.HasValue)
                {
                    // After inserting, the document is reloaded by its new id because the document
                    // number is only known once storage has assigned it.
                    _id = DataProxy.SaveInputOldDrugDocument(this, DocumentDrugItems, User.Instance.UserId);

                    List<InputOldDrugDocument> documents = Directory<InputOldDrugDocument>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
                    // Any count other than one throws here, including zero.
                    if (documents.Count == 1)
                    {
                        _docNumber = documents[0]._docNumber;
                    }
                    else { throw new Exception("По одному идентификатору найдено более одной накладной"); }
                }
                else
                {
                    DataProxy.SaveInputOldDrugDocument(this, DocumentDrugItems, User.Instance.UserId);
                }
            }
        }

        public override void DeleteDocument()
        {
            ValidationResults values = new ValidationResults();

            // An unsaved document has no storage row, so it is rejected before any permission
            // checks run.
            if (!_id.HasValue)
            {
                ValidationResult newResult = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                values.AddResult(newResult);
            }

            if (!values.IsValid)
            {
                throw new BusinessLogicException(values);
            }
            else
            {
                // The results are reset so the permission checks below start from an empty list.
                values = new ValidationResults();


                if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
                {
                    ValidationResult result = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                    values.AddResult(result);
                }
                else
                {
                    // Warehouse users without the all-divisions right may only delete documents
                    // whose warehouse division belongs to their own subdivision; the lookup
                    // matches the division id and the subdivision id together.
                    if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
                    {
                        if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                        {
                            LogicalOperation logicOper = new LogicalOperation(LogicalOperationType.And);
                            logicOper.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                            logicOper.Conditions.Add(new Condition("_id", Comparison.Equal, WarehouseDivisionId));

                            List<WarehouseDivision> depOwn = Directory<WarehouseDivision>.Get(DataProxy, logicOper);
                            if (depOwn.Count == 0)
                            {
                                ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный другим отделом", this, null, null, null);
                                values.AddResult(result);
                            }
                        }
                    }
                    else
                    {
                        // Other users without the manage-all-organizations right must belong to
                        // the same organization as the document.
                        if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                        {
                            if (User.Instance.OrganizationId != OrganizationId)
                            {
                                ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный другой организацией", this, null, null, null);
                                values.AddResult(result);
                            }
                        }
                    }
                }
                // Permission failures are collected and thrown together, so the proxy delete only
                // runs when every check has passed.
                if (!values.IsValid)
                    throw new BusinessLogicException(values);

                DataProxy.DeleteDocument(this, User.Instance.UserId);
            }
        }
    }
}
