/*
 * Invoice entity that links a sending warehouse division to a receiving HCU, with its drug lines,
 * and maps to the InvoiceWHCU table. Save first checks the User validation ruleset. For a new
 * invoice it then inserts through DataProxy and reads the record back by id to get its document
 * number; for an existing one it simply updates. DeleteDocument refuses unsaved invoices, checks
 * the current user's rights by organization type, and only then asks the proxy to delete. Both
 * methods read the shared User.Instance for the user id and rights, and set Saved to true once
 * they succeed.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;



namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Only fields marked DataMember are serialized, so _warehouseDrugs is not part of the data
    /// contract; TableMap ties the class to the named table.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[InvoiceWHCU]")]
    /// <summary>
    /// накладная 
    /// MoH(ЛПУ)-->ЛПУ(склад)
    /// </summary>
    public class InvoiceDocumentWHCU : WarehouseDocument
    {

        #region члены класса

        /// <summary>
        /// FieldMap names the column for each field; a null here means no sending division is
        /// chosen, which the User ruleset rejects on Save.
        /// </summary>
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private int? _warehouseDivisionId = null;

        [FieldMap("HCU_ID")]
        [DataMember]
        private Guid? _hcuId = null;

        /// <summary>
        /// Starts as an empty list, so Save passes an empty collection rather than null unless the
        /// setter assigns null.
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();


        #endregion членов класса

        #region свойства

        /// <summary>
        /// Returns the base _id, which stays null until Save inserts the document.
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// ID отдела склада - отправителя
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set { _warehouseDivisionId = value; }
        }

     
        /// <summary>
        /// ID выбранной ЛПУ в документе
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указано ЛПУ - получатель")]
        public Guid? HcuId
        {
            get { return _hcuId; }
            set { _hcuId = value; }
        }


        /// <summary>
        /// препараты по документу
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            get { return _warehouseDrugs; }
            set { _warehouseDrugs = value; }
        }


   
        /// <summary>
        /// список отделов склада для формы
        /// </summary>
        public List<WarehouseDivision> WarehouseDivisions
        {
            get
            {
                // Queried through the proxy again on every read with a null condition, so the list
                // is not cached here.
                return Directory<WarehouseDivision>.Get(DataProxy, (ICondition)null);
            }
        }

        #endregion свойства   

        #region конструкторы

        public InvoiceDocumentWHCU(IBenefitProxy proxy)
            : base(proxy)
        { 
        }

        public InvoiceDocumentWHCU() :
            base(null)
        { }

        #endregion конструкторы

        #region методы

      

        /// <summary>
        /// Сохранение документа в БД
        /// </summary>
        public void Save()
        {
            var validationContext = new ValidationResults();
            if (!validationContext.IsValid)
                throw new BusinessLogicException(validationContext);

            // Runs the User ruleset, including the NotNull checks on WarehouseDivisionId and
            // HcuId, and throws BusinessLogicException with the failures before anything is saved.
            validationContext = Validation.Validate(this, "User");
            if (!validationContext.IsValid)
                throw new BusinessLogicException(validationContext);

            // A null _id means the invoice has never been saved, so the proxy call inserts it and
            // its return value becomes the new id.
            if (_id == null)
            {
                _id = DataProxy.SaveInvoiceWHCU(this, _warehouseDrugs, User.Instance.UserId);

                // The save call returns no document number, so the new record is read back by id
                // to copy _docNumber into this instance.
                List<InvoiceDocumentWHCU> invoices = Directory<InvoiceDocumentWHCU>.Get(DataProxy,
                    new Condition("_id", Comparison.Equal, _id));

                // Exactly one match is expected; zero matches also fall into the else branch and
                // throw.
                if (invoices.Count == 1)
                {
                    _docNumber = invoices[0]._docNumber;
                }
                else
                {
                    throw new Exception("По одному идентификатору найдено более одной накладной");
                }
            }
            else
            {
                // An existing invoice goes through the same proxy call, and the returned id is
                // ignored because _id is already set.
                DataProxy.SaveInvoiceWHCU(this, _warehouseDrugs, User.Instance.UserId);
            }

            // Saved is set only after validation and the proxy call succeed; any exception above
            // leaves it unchanged.
            Saved = true;
        }


        /// <summary>
        /// Удаление накладной на ЛЛО
        /// </summary>
        public override void DeleteDocument()
        {
            var validationResult = new ValidationResults();

            #region check rule

            // Unsaved invoices cannot be deleted, and this is checked and thrown before any rights
            // check.
            if (_id == null)
            {
                var result = new ValidationResult("Нельзя удалить накладную, т.к. она еще не сохранена в системе",
                    this, "_id", null, null);
                validationResult.AddResult(result);

            }
            if (!validationResult.IsValid)
                throw new BusinessLogicException(validationResult);
            #endregion



            #region roleCheck
            // Fresh results for the rights checks; exactly one branch below runs, chosen first by
            // the DeleteDocuments right and then by the user's organization type.
            validationResult = new ValidationResults();
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                var result = new ValidationResult("Недостаточно прав для удаления документа",
                    this, null, null, null);
                validationResult.AddResult(result);
            }

            else if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
            {
                // Warehouse users without the all-divisions right may delete only if the invoice's
                // sending division belongs to their own subdivision; the query looks for a
                // division whose _subdivisionId is the user's and whose _id is
                // WarehouseDivisionId, and an empty result blocks deletion.
                if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                {
                    var operation = new LogicalOperation(LogicalOperationType.And);

                    operation.Conditions.Add(new Condition(
                                                 "_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                    operation.Conditions.Add(new Condition(
                                                 "_id", Comparison.Equal, this.WarehouseDivisionId));

                    List<WarehouseDivision> warehouseDivisions = Directory<WarehouseDivision>.Get(DataProxy, operation);

                    if (warehouseDivisions.Count == 0)
                    {
                        var result = new ValidationResult("Нельзя отменять документ, созданный другим отделом",
                            this, null, null, null);
                        validationResult.AddResult(result);
                    }
                }
                
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Lpu)
            {
                // LPU-type users are always refused here, even when they hold the DeleteDocuments
                // right.
                var result = new ValidationResult("Нельзя отменять документ, созданный другой организацией",
                    this, null, null, null);
                validationResult.AddResult(result);
            }
            else
            {
                // Any other organization type also needs the ManageAllOrganizations right.
                if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    var result = new ValidationResult("Недостаточно прав для удаления документа",
                        this, null, null, null);
                    validationResult.AddResult(result);
                }
            }



            if (!validationResult.IsValid)
                throw new BusinessLogicException(validationResult);
            #endregion

            // Reached only when every check passed; the proxy receives the whole document and the
            // current user id.
            DataProxy.DeleteDocument(this, User.Instance.UserId);

            #region итоги
            // Saved is set to true after deletion as well.
            Saved = true;
            #endregion
        }

        #endregion методы

    }
}
