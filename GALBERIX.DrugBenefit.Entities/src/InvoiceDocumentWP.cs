/*
 * Drives a warehouse-to-pharmacy invoice through the data service: Save creates or updates it with
 * its drug lines, Accept marks it received, and DeleteDocument removes it after rights checks.
 * Each method checks local state and the current User.Instance before calling DataProxy, and
 * reports problems as a BusinessLogicException carrying ValidationResults. The shared _accepted
 * flag decides which path each method takes. AcceptDate has to be set before Accept, and after
 * Accept a later Save writes only the date.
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
    /// <summary>
    /// Warehouse-to-pharmacy invoice. Once it is accepted, Save only records the accept date, and
    /// the invoice can no longer be deleted.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[InvoiceWP]")]
    public class InvoiceDocumentWP : WarehouseDocument
    {
        /// <summary>
        /// Set locally by Accept once the service call succeeds, or directly through the Accepted
        /// setter; Save and DeleteDocument both branch on it.
        /// </summary>
        [DataMember]
        [FieldMap("Accepted")]
        private Boolean _accepted;
        /// <summary>
        /// Accept refuses to run while this is null and never fills it in itself, so the caller
        /// sets it first.
        /// </summary>
        [FieldMap("AcceptDate")]
        [DataMember]
        private DateTime? _acceptDate;
        [FieldMap("Comment")]
        [DataMember]
        private string _comment;

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Null until set; the "User" ruleset run in Save and Accept rejects a null value, and
        /// DeleteDocument uses it for the ownership query.
        /// </summary>
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private Int32? _warehouseDivisionId = null;
        [DataMember]
        [FieldMap("Pharmacy_ID")]
        private Guid? _pharmacyId = null;
        /// <summary>
        /// Not marked DataMember, so the data contract does not carry it; Save passes it to
        /// SaveInvoiceWP as the invoice's lines.
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        public InvoiceDocumentWP(IBenefitProxy proxy) : base(proxy) { }
        public InvoiceDocumentWP() : base(null) { }
        /// <summary>
        /// These setters do not clear Saved, unlike Comment.
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public Int32? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set { _warehouseDivisionId = value; }
        }
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана аптека - получатель")]
        public Guid? PharmacyId
        {
            get { return _pharmacyId; }
            set { _pharmacyId = value; }
        }

        /// <summary>
        /// Setting this to true directly, without Accept, sends the next Save down the
        /// accept-date-only path and blocks deletion.
        /// </summary>
        public Boolean Accepted
        {
            get { return _accepted; }
            set { _accepted = value; }
        }

        public DateTime? AcceptDate
        {
            get { return _acceptDate; }
            set { _acceptDate = value; }
        }

        public string Comment
        {
            get { return this._comment; }
            set { this._comment = value; this.Saved = false; }
        }

        /// <summary>
        /// Replaces a null list with an empty one on read, so a null from assignment or
        /// deserialization never reaches callers.
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            get { if (this._warehouseDrugs == null) { _warehouseDrugs = new List<WarehouseDrugs>(); } return this._warehouseDrugs; }
            set { this._warehouseDrugs = value; }
        }

        /// <summary>
        /// Queries the data service on every read; no result is kept in this object.
        /// </summary>
        public List<WarehouseDivision> WarehouseDivisions
        {
            get
            {
                // Returns every division the proxy yields, with no condition, not only the one in
                // WarehouseDivisionId.
                return Directory<WarehouseDivision>.Get(DataProxy);
            }
        }

        public void Save()
        {
            ValidationResults values = new ValidationResults();

            // An accepted invoice skips validation and the item save; only its accept date is
            // written.
            if (_accepted)
            {
                // No "User" rules run on this path, and _warehouseDrugs is not sent.
                DataProxy.SaveAcceptedDate(this, User.Instance.UserId);
            }
            else
            {
                // Always passes, because values is still empty at this point.
                if (!values.IsValid)
                    throw new BusinessLogicException(values);

                // Replaces the empty results with the "User" ruleset output, which includes the
                // NotNull rules on WarehouseDivisionId and PharmacyId.
                values = Validation.Validate<InvoiceDocumentWP>(this, "User");

                if (!values.IsValid)
                {
                    throw new BusinessLogicException(values);
                }
                else
                {
                    // A new invoice gets its id and then its data-assigned number by reading the
                    // row back; any count other than one throws.
                    if (!_id.HasValue)
                    {
                        // SaveInvoiceWP returns the new id; the invoice and its lines go to the
                        // service in one call.
                        _id = DataProxy.SaveInvoiceWP(this, _warehouseDrugs, User.Instance.UserId);

                        // Example: if the service returns id 42, the query filters _id = 42 and a
                        // single match supplies _docNumber, while the rest of this object keeps
                        // its local values.
                        List<InvoiceDocumentWP> docs = Directory<InvoiceDocumentWP>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
                        if (docs.Count == 1)
                        {
                            _docNumber = docs[0]._docNumber;
                        }
                        else { throw new Exception("По одному идентификатору найдено более одной накладной"); }
                    }
                    else
                    {
                        // An existing id means an update; the returned value is discarded, so _id
                        // and _docNumber stay as they are.
                        DataProxy.SaveInvoiceWP(this, _warehouseDrugs, User.Instance.UserId);
                    }
                }
            }
            // Reached only after either branch succeeds; any throw above leaves Saved unchanged.
            Saved = true;
        }

        /// <summary>
        /// Accepts only a not-yet-accepted invoice with an accept date set and passing the "User"
        /// rules; the local flag is set only after the data service call succeeds.
        /// </summary>
        public void Accept()
        {
            ValidationResults values = new ValidationResults();

            // Both local checks are gathered before throwing, so an already-accepted invoice with
            // no date reports two messages at once.
            if (_accepted)
            {
                ValidationResult res = new ValidationResult("Нельзя принять накладную, т.к. приемка уже оформлена", this, "_accepted", null, null);
                values.AddResult(res);
            }

            if (!_acceptDate.HasValue)
            {
                ValidationResult res = new ValidationResult("Дата приема должна быть задана", this, "_acceptDate", null, null);
                values.AddResult(res);
            }

            if (!values.IsValid)
                throw new BusinessLogicException(values);

            // Runs only after the local checks pass, so ruleset messages are never mixed with
            // them.
            values = Validation.Validate<InvoiceDocumentWP>(this, "User");

            if (!values.IsValid)
                throw new BusinessLogicException(values);

            // If this call throws, _accepted stays false and Saved is unchanged, so Accept can be
            // retried.
            DataProxy.AcceptInvoiceWP(this, User.Instance.UserId);

            _accepted = true;
            Saved = true;
        }

        public override void DeleteDocument()
        {
            ValidationResults values = new ValidationResults();

            // Problems with the object's state are collected first; rights are checked only once
            // both pass, so a user sees state errors before permission errors.
            if (_accepted)
            {
                ValidationResult result = new ValidationResult("Нельзя удалить накладную, т.к. товар уже принят", this, "_accepted", null, null);
                values.AddResult(result);
            }

            if (!_id.HasValue)
            {
                ValidationResult newResult = new ValidationResult("Нельзя удалить накладную, т.к. она еще не сохранена в системе", this, "_id", null, null);
                values.AddResult(newResult);
            }

            if (!values.IsValid)
            {
                throw new BusinessLogicException(values);
            }
            else
            {
                values = new ValidationResults();


                if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
                {
                    ValidationResult result = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                    values.AddResult(result);
                }
                else
                {
                    // Warehouse users may delete only from their own division unless they may edit
                    // all divisions. Pharmacy users may never delete, and other users need
                    // ManageAllOrganizations.
                    if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
                    {
                        if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                        {
                            // Example: a user in subdivision 7 deleting an invoice from division
                            // 12 passes only if a division with id 12 and subdivision 7 exists.
                            LogicalOperation logicOper = new LogicalOperation(LogicalOperationType.And);
                            logicOper.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                            logicOper.Conditions.Add(new Condition("_id", Comparison.Equal, WarehouseDivisionId));

                            List<WarehouseDivision> depOwn = Directory<WarehouseDivision>.Get(base.DataProxy, logicOper);
                            if (depOwn.Count == 0)
                            {
                                ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный другим отделом", this, null, null, null);
                                values.AddResult(result);
                            }
                        }
                    }
                    else
                    {
                        if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                        {
                            ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный другой организацией", this, null, null, null);
                            values.AddResult(result);
                        }
                        else
                        {
                            if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                            {
                                ValidationResult result = new ValidationResult("У вас нет прав на отмену этого документа", this, null, null, null);
                                values.AddResult(result);
                            }
                        }
                    }
                }
                if (!values.IsValid)
                    throw new BusinessLogicException(values);

                // Saved is set true only after the service call succeeds, so a failed delete
                // leaves the flag as it was.
                DataProxy.DeleteDocument(this, User.Instance.UserId);

                Saved = true;
            }
        }
    }
}
