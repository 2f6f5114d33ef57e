/*
 * Pharmacy write-off document built on WarehouseDocument: it holds the pharmacy, a write-off
 * reason with an optional comment, and a list of positions. Setters flag the document as unsaved.
 * Save validates with the "User" ruleset, sends the header and positions through DataProxy, and
 * for a new document reads the stored row back to get its document number. DeleteDocument requires
 * a saved document, the delete right, and either rights over all organizations or a matching
 * pharmacy before it calls the proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Накладная расхода аптеких.
    /// Архитектурно: бизнес-класс.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[WriteOffInPharmacy]")]
    public class WriteOffInPharmacy : WarehouseDocument
    {
        #region Fields
        [FieldMap("Pharmacy_ID")]
        [DataMember]
        private Guid? _pharmacyId = null;

        [DataMember]
        [FieldMap("WriteOffReason_ID")]
        private byte _deductionReasonId;

        [DataMember]
        [FieldMap("WriteOffReasonComment")]
        private string _writeOffReasonComment = "";

        /// <summary>
        /// Has no DataMember, so positions do not travel with the serialized document, and Save
        /// passes them to the proxy separately. The list starts empty, but the setter accepts any
        /// list and does not touch Saved.
        /// </summary>
        private List<WarehouseDrugs> _writeOffPositions = new List<WarehouseDrugs>();

        #endregion Fields

        public override object Identifier
        {
            get { return _id; }
        }

        public WriteOffInPharmacy(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public WriteOffInPharmacy()
            : base(null)
        {
        }

        /// <summary>
        /// Checked only under the "User" ruleset that Save runs. A null pharmacy makes Save throw
        /// BusinessLogicException before any proxy call.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указана аптека",Ruleset="User")]
        public Guid? PharmacyId
        {            
            get { return _pharmacyId; }
            set
            {
                // Equals on Guid? treats two nulls as equal, so assigning the same value, null
                // included, leaves Saved alone.
                if (!_pharmacyId.Equals(value))
                {
                    _pharmacyId = value;
                    Saved = false;
                }
            }
        }

        [NotNullValidator(MessageTemplate="Не указана причина списания.",Ruleset="User")]
        public byte DeductionReasonId
        {
            get { return _deductionReasonId; }
            set { 
                _deductionReasonId = value;
                // Any reason other than DeductionReason.Other clears the comment. For example,
                // switching from Other to another reason and back leaves the comment empty.
                if (_deductionReasonId != (byte)DeductionReason.Other)
                {
                    _writeOffReasonComment = string.Empty;
                }
                // Unlike PharmacyId, Saved is cleared even when the same reason is assigned again.
                Saved = false; 
            }
        }

        public string WriteOffReasonComment
        { 
            get{ return _writeOffReasonComment;}
            set { _writeOffReasonComment = value; Saved = false; }
        }

        public List<WarehouseDrugs> WriteOffPositions
        {
            get { return _writeOffPositions; }
            set { _writeOffPositions = value; }
        }

        #region Methods

        public void Save()
        {
            // Validation failures are thrown as one BusinessLogicException holding all results,
            // before anything reaches the proxy.
            ValidationResults vrs = Validation.Validate<WriteOffInPharmacy>(this, "User");
            if (!vrs.IsValid)
                throw new BusinessLogicException(vrs);

            if (!_id.HasValue)
            {
                // The proxy returns the new id. The document number is not yet known locally.
                _id = DataProxy.SaveWriteOffInPharmacy(this, _writeOffPositions, User.Instance.UserId); ;
                // Reads the document back by its new id so the stored document number can be
                // copied onto this instance.
                List<WriteOffInPharmacy> _writeOffs = Get<WriteOffInPharmacy>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);
                // Exactly one match copies the number. Any other count, zero included, throws
                // after the record is already stored, so _id is set but Saved stays false.
                if (_writeOffs.Count == 1)
                    _docNumber = _writeOffs[0]._docNumber;
                else
                    throw new Exception("По одному идентификатору найдено более одной накладной");
            }
            else
            {
                DataProxy.SaveWriteOffInPharmacy(this, _writeOffPositions, User.Instance.UserId);
            }
            // Set only after the proxy call succeeds and, for a new document, after the read-back
            // also succeeds.
            Saved = true; 
        }

        public override void DeleteDocument()
        {
            ValidationResults vrs = new ValidationResults();
            // An unsaved document is rejected with a result tied to "_id" before any rights are
            // checked.
            if (_id == null)
            {
                ValidationResult vr = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                vrs.AddResult(vr);
            }
            if (!vrs.IsValid)
                throw new BusinessLogicException(vrs);
            // Fresh results, so the rights check below reports only its own failure.
            vrs = new ValidationResults();

            // Without the delete right, the organization check is skipped. With it, a user lacking
            // rights over all organizations may delete only when their OrganizationId equals the
            // document's PharmacyId.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult vr = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                vrs.AddResult(vr);
            }
            else if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations) && (User.Instance.OrganizationId != this.PharmacyId))
            {
                ValidationResult vr = new ValidationResult("Нельзя отменять документ, созданный чужой организацией либо чужим отделом", this, null, null, null);
                vrs.AddResult(vr);
            }

            if (!vrs.IsValid)
                throw new BusinessLogicException(vrs);

            // Reached only when both checks pass. Nothing here clears _id or changes Saved
            // afterwards.
            DataProxy.DeleteWriteOffInPharmacy(this, User.Instance.UserId);
        }

        #endregion Methods

    }
}
