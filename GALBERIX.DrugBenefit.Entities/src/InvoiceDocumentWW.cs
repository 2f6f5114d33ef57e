/*
 * Models an invoice that moves drugs from one warehouse division to another, with saving and
 * deletion run through the data proxy. Save validates the "User" ruleset, which requires both
 * division ids, then inserts or updates the invoice with its drug lines. A newly inserted row is
 * read back to obtain its document number. DeleteDocument refuses an unsaved invoice, then applies
 * rights that depend on the current user's organization type. Warehouse users are limited to
 * sending divisions of their own subdivision unless granted all divisions, while other users need
 * ManageAllOrganizations. There is no acceptance state, so deletion is never blocked by one.
 */
using System;
using System.Collections.Generic;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[InvoiceWW]")]
    [DataContract]
    public class InvoiceDocumentWW : WarehouseDocument
    {
        /// <summary>
        /// Sending division, required by the "User" ruleset. When a warehouse user without
        /// all-division rights deletes the invoice, it is matched against the divisions of that
        /// user's subdivision.
        /// </summary>
        [FieldMap("SourceWarehouseDivision_ID")]
        [DataMember]
        private int? _warehouseDivisionFromId = null;
        [FieldMap("DestinationWarehouseDivision_ID")]
        [DataMember]
        private int? _warehouseDivisionToId = null;
        [FieldMap("ReleaseEmployee_ID")]
        [DataMember]
        private Guid? _releaseEmployee_ID = null;
        /// <summary>
        /// Not mapped to a column or data member; SaveInvoiceWW receives it as a separate argument.
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        /// <summary>
        /// Возвращает объект, уникальный в рамках таблицы в БД
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Конструктор для запуска на клиенте
        /// </summary>
        public InvoiceDocumentWW(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        /// <summary>
        /// Конструктор для запуска на сервере
        /// </summary>
        public InvoiceDocumentWW()
            : this(null)
        {
        }

        /// <summary>
        /// Возвращает или задает склад-отправитель
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public int? WarehouseDivisionFromId
        {
            get { return _warehouseDivisionFromId; }
            set { _warehouseDivisionFromId = value; }
        }

        /// <summary>
        /// Возвращает или задает склад - получатель
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - получатель")]
        public int? WarehouseDivisionToId
        {
            get { return _warehouseDivisionToId; }
            set { _warehouseDivisionToId = value; }
        }

        /// <summary>
        /// Возвращает или задает сотрудника, отправившего препарат
        /// </summary>
        public Guid? ReleaseEmployee_ID
        {
            get { return _releaseEmployee_ID; }
            set { _releaseEmployee_ID = value; }
        }

        /// <summary>
        /// Коллекция препаратов в накладной
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            get
            {
                // Replaces a null list with an empty one, so the getter never returns null.
                if (_warehouseDrugs == null)
                {
                    _warehouseDrugs = new List<WarehouseDrugs>();
                }
                return _warehouseDrugs;
            }
            set { _warehouseDrugs = value; }
        }
               
        /// <summary>
        /// Сохраняет накладную
        /// </summary>
        public void Save()
        {
            ValidationResults valResults = new ValidationResults();
            // Only the attribute rules run here. Any failure aborts before the proxy is called, so
            // nothing is written.
            valResults.AddAllResults(Validation.Validate<InvoiceDocumentWW>(this, "User"));
            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);

            // A null id marks a new invoice: the proxy inserts it and returns the id. Otherwise
            // the same call updates the existing row.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveInvoiceWW(this, _warehouseDrugs, User.Instance.UserId);
                // Reads the new row back by id to copy its document number, because the insert
                // call returns only the id.
                List<InvoiceDocumentWW> lst = InvoiceDocumentWW.Get<InvoiceDocumentWW>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);

                if (lst.Count == 1)
                {
                    _docNumber = lst[0]._docNumber;
                }
                else
                    throw new Exception("По одному идентификатору найдено более одной накладной");
            }
            else
                DataProxy.SaveInvoiceWW(this, _warehouseDrugs, User.Instance.UserId);

            // Set only after the proxy call returns without throwing.
            Saved = true;
        }

        /// <summary>
        /// Удаляет накладную
        /// </summary>
        public override void DeleteDocument()
        {
            ValidationResults valResults = new ValidationResults();
            if (!_id.HasValue)
            {
                ValidationResult vResult = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                valResults.AddResult(vResult);
            }

            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);

            // Rights are checked only after the invoice is known to be saved; their errors go into
            // a fresh result set.
            valResults = new ValidationResults();

            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult vResult = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                valResults.AddResult(vResult);
            }
            else
                if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
                {
                    if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                    {
                        // Looks for a division that is both the invoice's sending division and
                        // part of the user's subdivision; an empty result means another department
                        // sent the invoice. Example: the user is in subdivision 3 and the invoice
                        // came from division 12, which belongs to subdivision 5. No row matches,
                        // so deletion is refused.
                        LogicalOperation lOp = new LogicalOperation(LogicalOperationType.And);
                        lOp.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                        lOp.Conditions.Add(new Condition("_id", Comparison.Equal, _warehouseDivisionFromId));

                        List<WarehouseDivision> lst = WarehouseDivision.Get(DataProxy, lOp);

                        if (lst.Count == 0)
                        {
                            ValidationResult vResult = new ValidationResult("Нельзя отменять документ, созданный другим отделом", this, null, null, null);
                            valResults.AddResult(vResult);
                        }
                    }
                }
                else
                    if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    {
                        // Reached by users outside a warehouse organization who hold
                        // DeleteDocuments but not ManageAllOrganizations.
                        ValidationResult vResult = new ValidationResult("У вас нет прав на отмену этого документа", this, null, null, null);
                        valResults.AddResult(vResult);
                    }


            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);
            
            // Called only when no check above recorded a result.
            DataProxy.DeleteDocument(this, User.Instance.UserId);
        }
    }
}
