/*
 * Models an invoice that moves drugs between pharmacies, with optional sending and receiving
 * healthcare units, and runs its lifecycle through the data proxy. If the invoice is already
 * marked accepted, Save writes only its acceptance date. Otherwise Save validates the "User"
 * ruleset and inserts or updates the invoice together with its drug lines, and a first insert then
 * re-reads the row to pick up its document number. Accept is a separate step: it requires an
 * accept date and an invoice not yet accepted, and then sets the accepted flag. DeleteDocument
 * refuses unsaved or accepted invoices, then checks the current user's rights and organization
 * before asking the proxy to delete.
 */
using System;
using System.Collections.Generic;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[InvoicePP]")]
    [DataContract]
    public class InvoiceDocumentPP : WarehouseDocument
    {
        /// <summary>
        /// Set to true by Accept after the proxy call succeeds, or through the setter. Once true,
        /// Save takes the acceptance-date path and DeleteDocument refuses the invoice.
        /// </summary>
        [FieldMap("Accepted")]
        [DataMember]
        private bool _accepted = false;
        /// <summary>
        /// Required by Accept. When the invoice is already accepted, Save sends only this date back
        /// through SaveAcceptedDate.
        /// </summary>
        [FieldMap("AcceptDate")]
        [DataMember]
        private DateTime? _acceptDate;
        /// <summary>
        /// The "User" ruleset requires this to be non-null, and DeleteDocument compares it with the
        /// current user's organization to decide who may delete.
        /// </summary>
        [FieldMap("SourcePharmacy_ID")]
        [DataMember]
        private Guid? _sourcePharmacyId = null;
        [FieldMap("DestinationPharmacy_ID")]
        [DataMember]
        private Guid? _destinationPharmacyId = null;
        [FieldMap("SourceHcu_ID")]
        [DataMember]
        private Guid? _sourceHcuId = null;
        [FieldMap("DestinationHcu_ID")]
        [DataMember]
        private Guid? _destinationHcuId = null;
        [FieldMap("ReleaseEmployee_ID")]
        [DataMember]
        private Guid? _releaseEmployee_ID = null;
        [FieldMap("AcceptedEmployee_ID")]
        [DataMember]
        private Guid? _acceptedEmployee_ID = null;
        /// <summary>
        /// Drug lines have no column or data-member mapping. They reach the store only as the
        /// separate argument passed to SaveInvoicePP.
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        /// <summary>
        /// Возвращает объект, уникальный в рамках таблицы в БД
        /// </summary>
        public override object Identifier
        {
            // Null until the first Save stores the invoice and receives its id from the proxy.
            get { return _id; }
        }

        /// <summary>
        /// Конструктор для запуска на клиенте
        /// </summary>
        public InvoiceDocumentPP(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        /// <summary>
        /// Конструктор для запуска на сервере
        /// </summary>
        public InvoiceDocumentPP()
            : this(null)
        {
        }

        /// <summary>
        /// Возвращает или задает аптеку, отправившую препарат
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана аптека - отправитель")]
        public Guid? SourcePharmacyId
        {
            get { return _sourcePharmacyId; }
            set { _sourcePharmacyId = value; }
        }

        /// <summary>
        /// Возвращает или задает аптеку, принявшую препарат
        /// </summary>

        [NotNullValidator(Ruleset="User", MessageTemplate="Не указана аптека - получатель")]
        public Guid? DestinationPharmacyId
        {
            // Checked for non-null by the same "User" ruleset that Save and Accept run before
            // contacting the proxy.
            get { return _destinationPharmacyId; }
            set { _destinationPharmacyId = value; }
        }

        /// <summary>
        /// Возвращает или задает идентификатор ЛПУ-отправителя
        /// </summary>
        public Guid? SourceHcuId
        {
            get { return _sourceHcuId; }
            set { _sourceHcuId = value; }
        }

        /// <summary>
        /// Возвращает или задает идентификатор ЛПУ-получателя
        /// </summary>
        public Guid? DestinationHcuId
        {
            get { return _destinationHcuId; }
            set { _destinationHcuId = value; }
        }

        /// <summary>
        /// Возвращает или задает признак, что накладная принята
        /// </summary>
        public bool Accepted
        {
            get { return _accepted; }
            set { _accepted = value; }
        }

        /// <summary>
        /// Возвращает или задает дату приема препарата
        /// </summary>
        public DateTime? AcceptDate
        {
            get { return _acceptDate; }
            set { _acceptDate = value; }
        }

        /// <summary>
        /// Возвращает или задает сотрудника, отправившего препарат
        /// </summary>
        public Guid? ReleaseEmployee_ID
        {
            get { return _releaseEmployee_ID; }
            set { _releaseEmployee_ID = value; }
        }

        public Guid? AcceptedEmployee_ID
        {
            get { return _acceptedEmployee_ID; }
            set { _acceptedEmployee_ID = value; }
        }

        /// <summary>
        /// Коллекция препаратов в накладной
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            get
            {
                // Recreates an empty list if the setter was given null, so callers of the getter
                // can add lines without a null check.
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
            // An accepted invoice skips validation and the full save; only its acceptance date is
            // written.
            if (_accepted)
            {
                DataProxy.SaveAcceptedDate(this, User.Instance.UserId);
            }
            else
            {
                if (!valResults.IsValid)
                    throw new BusinessLogicException(valResults);

                // Runs the attribute-declared "User" rules, such as both pharmacy ids being set.
                // Any failure aborts before the proxy is called, so nothing is written.
                valResults = Validation.Validate<InvoiceDocumentPP>(this, "User");
                if (!valResults.IsValid)
                    throw new BusinessLogicException(valResults);

                // A null id means a new invoice: the proxy call inserts it and returns the
                // generated id. An existing id makes the same call update the row instead.
                if (!_id.HasValue)
                {
                    _id = DataProxy.SaveInvoicePP(this, _warehouseDrugs, User.Instance.UserId);
                    // The insert returns only the id, so the stored invoice is read back by that
                    // id and its document number copied into _docNumber; the caller then sees the
                    // number without reloading.
                    List<InvoiceDocumentPP> lst = InvoiceDocumentPP.Get<InvoiceDocumentPP>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);

                    if (lst.Count == 1)
                    {
                        _docNumber = lst[0]._docNumber;
                    }
                    else
                        throw new Exception("По одному идентификатору найдено более одной накладной");
                }
                else
                    DataProxy.SaveInvoicePP(this, _warehouseDrugs, User.Instance.UserId);
            }

            // Reached on either branch only after the proxy calls return without throwing.
            Saved = true;
        }

        /// <summary>
        /// Принимает накладную
        /// </summary>
        public void Accept()
        {
            ValidationResults valResults = new ValidationResults();
            // Both precondition failures are gathered before throwing, so an accepted invoice that
            // also lacks a date reports both messages at once.
            if (_accepted)
            {
                ValidationResult vResult = new ValidationResult("Нельзя принять накладную, т.к. приемка уже оформлена", this, "_accepted", null, null);
                valResults.AddResult(vResult);
            }

            if (!_acceptDate.HasValue)
            {
                ValidationResult vResult = new ValidationResult("Дата приема должна быть задана", this, "_acceptDate", null, null);
                valResults.AddResult(vResult);
            }

            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);

            // The "User" ruleset runs only after the acceptance checks pass, so pharmacy errors
            // surface only for an otherwise acceptable invoice.
            valResults = Validation.Validate<InvoiceDocumentPP>(this, "User");
            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);

            DataProxy.AcceptInvoicePP(this, User.Instance.UserId);
            // Local state changes only after AcceptInvoicePP returns. If the proxy throws, the
            // invoice stays unaccepted and unsaved.
            _accepted = true;
            this.Saved = true;
        }

        /// <summary>
        /// Удаляет накладную
        /// </summary>
        public override void DeleteDocument()
        {
            ValidationResults valResults = new ValidationResults();
            // The unsaved check and the accepted check are collected into one exception, so both
            // problems are reported together.
            if (!_id.HasValue)
            {
                ValidationResult vResult = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                valResults.AddResult(vResult);
            }

            if (_accepted)
            {
                ValidationResult vResult = new ValidationResult("Нельзя удалить принятый документ", this, "_accepted", null, null);
                valResults.AddResult(vResult);
            }


            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);

            valResults = new ValidationResults();

            // Deleting requires the DeleteDocuments right. In addition, the user must belong to the
            // sending pharmacy or have ManageAllOrganizations.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult vResult = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                valResults.AddResult(vResult);
            }
            else
                if ((User.Instance.OrganizationTypeId != OrganizationType.Pharmacy || User.Instance.OrganizationId != _sourcePharmacyId) && (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)))
                {
                    // Example: a pharmacy user holding DeleteDocuments but not
                    // ManageAllOrganizations, whose organization is not the sending pharmacy,
                    // lands here. So does any user from a non-pharmacy organization who lacks
                    // ManageAllOrganizations.
                    ValidationResult vResult = new ValidationResult("Нельзя отменять документ, созданный другой организацией либо другим отделом.", this, null, null, null);
                    valResults.AddResult(vResult);
                }

            if (!valResults.IsValid)
                throw new BusinessLogicException(valResults);

            // Reached only when neither the state checks nor the rights checks recorded a result.
            DataProxy.DeleteDocument(this, User.Instance.UserId);
        }
    }
}
