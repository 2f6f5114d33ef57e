/*
 * Holds an intra-pharmacy transfer invoice: the pharmacy, source and destination ids, and its drug
 * lines, mapped to a table and serialized as a data contract. Save checks the "User" ruleset,
 * sends the document and its lines to the data proxy with the current user's id, and on a first
 * save re-reads the record to copy its document number. DeleteDocument checks three things in
 * order before asking the proxy to delete: that the document is stored, that the user holds the
 * delete right, and that the document belongs to the user's pharmacy unless the user manages all
 * organizations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;

//Накладная на внутренюю передачу ПУ в пределах аптеки
namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[InvoicePLPU]")]
    [DataContract]
    public class InvoiceDocumentPLPU : WarehouseDocument
    {
        /// <summary>
        /// Returns the inherited _id. Save and DeleteDocument treat an id with no value as an
        /// unsaved document.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        [FieldMap("Pharmacy_ID")]
        //Аптека  
        [DataMember]
        private Guid? _pharmacyId = null;

        [FieldMap("SourceHcu_ID")]
        //Источник (ИЛУ)
        [DataMember]
        private Guid? _sourceHcuId = null;

        [DataMember]
        [FieldMap("DestinationHcu_ID")]
        //Получатель (ИЛУ)
        private Guid? _destinationHcuId = null;

        public InvoiceDocumentPLPU(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Passes null to the base as the proxy.
        /// </summary>
        public InvoiceDocumentPLPU()
            : base(null)
        {
        }

        //Аптека  
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана аптека")]
        public Guid? PharmacyId
        {
            // The NotNullValidator on this property is checked by Save under the "User" ruleset,
            // so a null pharmacy blocks saving. DeleteDocument compares this value with the user's
            // organization id.
            get { return _pharmacyId; }
            set { _pharmacyId = value; }
        }

        //Источник (ИЛУ)
        public Guid? SourceHcuId
        {
            get { return _sourceHcuId; }
            set
            {
                _sourceHcuId = value;
            }
        }

        //Получатель (ИЛУ)
        public Guid? DestinationHcuId
        {
            get { return _destinationHcuId; }
            set
            {
                _destinationHcuId = value;
            }
        }		

        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();
        public List<WarehouseDrugs> WarehouseDrugs
        {
            // The getter replaces null with an empty list, so callers never receive null. The
            // field is not a data member, and DataContractSerializer skips field initializers, so
            // a deserialized instance starts with null here.
            get
            {
                if (_warehouseDrugs == null)
                {
                    _warehouseDrugs = new List<WarehouseDrugs>();
                }
                return _warehouseDrugs;
            }

            set
            {
                _warehouseDrugs = value;
            }
        }

        public void Save()
        {
            // Validation runs first, so an invalid document never reaches the proxy.
            ValidationResults results = Validation.Validate<InvoiceDocumentPLPU>(this, "User");
            if (!results.IsValid)
            {
                throw new BusinessLogicException(results);
            }
            
            // No id means a new document. The proxy returns the new id, and the document is then
            // fetched back by that id, because its number is only known after storage.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveInvoicePLPU(this, _warehouseDrugs, User.Instance.UserId);

                List<InvoiceDocumentPLPU> docs = Directory<InvoiceDocumentPLPU>.Get(DataProxy,
                    new Condition("_id", Comparison.Equal, _id));
                // Exactly one match is expected; any other count throws.
                if (docs.Count == 1)
                {
                    _docNumber = docs[0]._docNumber;
                }
                else
                {
                    throw new Exception("По одному идентификатору найдено более одной накладной");
                }
            }
            else
            {
                // An existing document is saved in place, and the proxy's return value is ignored.
                DataProxy.SaveInvoicePLPU(this, _warehouseDrugs, User.Instance.UserId);
            }

            // Saved is set only after the proxy call succeeds; an exception above leaves it
            // unchanged.
            Saved = true;
        }

        public override void DeleteDocument()
        {
            ValidationResults results = new ValidationResults();

            // An unsaved document fails here, and the method throws before the permission checks
            // run.
            if (!_id.HasValue)
            {
                ValidationResult res = new ValidationResult(
                    "Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                results.AddResult(res);
            }
           
            if (!results.IsValid)
            {
                throw new BusinessLogicException(results);
            }

            //Аптека может удалять только свои документы
            results = new ValidationResults();
            // Results are reset so that the permission checks stand on their own. A user without
            // the delete right gets only that error, because the ownership check runs only when
            // the right is present.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult res = new ValidationResult(
                "Недостаточно прав для удаления документа", this, null, null, null);
                results.AddResult(res);

            }else if ((User.Instance.OrganizationTypeId != OrganizationType.Pharmacy || User.Instance.OrganizationId != _pharmacyId) && !User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                // Reached when the user is not a pharmacy, or is a different pharmacy from
                // _pharmacyId, and lacks ManageAllOrganizations. For example, a pharmacy user
                // whose OrganizationId differs from the document's pharmacy is refused, while the
                // same user holding ManageAllOrganizations passes.
                ValidationResult res = new ValidationResult(
                    "Нельзя отменять документ, созданный другой организацией либо другим отделом.", this, null, null, null);
                results.AddResult(res);
            }

            if (!results.IsValid)
            {
                throw new BusinessLogicException(results);
            }


            // Deletion is delegated to the proxy with the current user's id only after both checks
            // pass.
            DataProxy.DeleteDocument(this, User.Instance.UserId);
        }

    }

}
