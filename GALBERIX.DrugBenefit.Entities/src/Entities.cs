/*
 * Defines entity classes for a drug benefit system that are mapped to database tables and views
 * through TableMap and FieldMap attributes and serialized through DataContract and DataMember. The
 * main type is an incoming warehouse invoice. Its setters mark the object unsaved. Save then runs
 * general validation, the "User" rule set with extra manual checks, and per-position validation,
 * in that order. It then works out the all-positions flag and persists the invoice through
 * DataProxy, reloading the number and positions after a first insert. The remaining classes are
 * read-only rows: a per-benefit prescription report, a prescription-by-patient view row, an
 * insurance policy, and a patient view extended with a setup organization and budget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.ServiceModel;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Invoice entity mapped to the incoming invoice table. Members used here but not declared,
    /// such as _id, _docNumber, _docDate, _budget, Saved and DataProxy, come from
    /// WarehouseDocument.
    /// </summary>
    [TableMap("[gtbenefit].[Приходная_накладная]")]
    [DataContract]
    public class InvoiceDocumentCW : WarehouseDocument
    {
        #region Переменные класса
        //Идентификатор закупки
        [DataMember]
        [FieldMap("Закупка_ID")]
        private int? _orderId = null;
        // идентификатор поставщика
        [DataMember]
        [FieldMap("Поставщик_ID")]
        private Guid? _contractorId = null;
        //Идентификатор отдела склада
        [DataMember]
        [FieldMap("Отдел_склада_ID")]
        private int? _warehouseDivisionId = null;
        //Идентификатор вида закупки
        [DataMember]
        [FieldMap("Вид_закупки_ID")]
        private int? _purchaseTypeID;
        //Номер лота
        [DataMember]
        [FieldMap("Номер_лота")]
        private string _auctionLeadAndLin;
        //Признак того, что все позиции накладной выполнены
        [DataMember]
        [FieldMap("Все_позиции_оприходованы")]
        private bool _allPositionCertified;
        // 7 нозологий
        [FieldMap("Семь_нозологий")]
        [DataMember]
        private bool _sevenNosologies;
        // Дата сфактуры
        [DataMember]
        [FieldMap("Дата_счет_фактуры")]
        private DateTime? _inputDocDate = null;
        // Номер сфактуры
        [FieldMap("Номер_счет_фактуры")]
        [DataMember]
        private string _inputDocNum;
        /// <summary>
        /// This field is serialized but has no FieldMap, so it is not a mapped column. In Save,
        /// when it is true, the document number is not required and the "Ввод_товара" and
        /// "Сертификат" rule sets are skipped for each position.
        /// </summary>
        [DataMember]
        private bool _isSaveInDistributionDepartment;

        /// <summary>
        /// The new modifier hides an inherited member of the same name. The list is neither
        /// serialized nor mapped, and Save replaces it with the stored positions after the first
        /// insert.
        /// </summary>
        new List<InvoiceCWDrugItem> _documentDrugItems = new List<InvoiceCWDrugItem>();
        
        /// <summary>
        /// This field is not serialized or mapped. It records only whether this instance called
        /// Lock without a later UnLock.
        /// </summary>
        private bool _isLock;
        #endregion

        #region Конструкторы
        public InvoiceDocumentCW(IBenefitProxy proxy) : base(proxy) { }
        #endregion
        /// <summary>
        /// The parameterless constructor passes a null proxy, so DataProxy must be assigned before
        /// Save, DeleteDocument or Lock can reach storage.
        /// </summary>
        public InvoiceDocumentCW() : base(null) { }

        // Закупка
        public int? OrderId
        {
            get
            {
                return _orderId;
            }
            set
            {
                // The object is marked unsaved only when the value actually changes. ContractorId
                // and WarehouseDivisionId mark it unsaved on every assignment, even with the same
                // value.
                if (_orderId != value)
                {
                    _orderId = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// This attribute belongs to the "User" rule set, so it is checked by the second validation
        /// pass in Save and not by the default pass.
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан поставщик")]
        // Поставщик
        public Guid? ContractorId
        {
            get
            {
                return _contractorId;
            }
            set
            {
                _contractorId = value;
                Saved = false;
            }
        }

        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан отдел склада")]
        // Идентификатор отдела склада
        public int? WarehouseDivisionId
        {
            get
            {
                return _warehouseDivisionId;
            }
            set
            {
                _warehouseDivisionId = value;
                Saved = false;
            }
        }

        // Вид закупки
        public int? PurchaseTypeID
        {
            get
            {
                return _purchaseTypeID;
            }
            set
            {
                // When the value is unchanged, nothing happens, so an existing lot number is kept.
                if (_purchaseTypeID != value)
                {
                    _purchaseTypeID = value;
                    // если нет аукциона, то сбрасываем номер лота
                    if (_purchaseTypeID != 1)
                        _auctionLeadAndLin = "";
                    Saved = false;
                }
            }
        }

        // Номер лота
        public string AuctionLeadAndLin
        {
            get
            {
                return _auctionLeadAndLin;
            }
            set
            {
                if (_auctionLeadAndLin != value)
                {
                    _auctionLeadAndLin = value;
                    Saved = false;
                }
            }
        }

        // Все позиции оприходованы
        [Field("Оприходована")]
        public bool AllPositionCertified
        {
            get
            {
                return _allPositionCertified;
            }
            // This setter does not mark the object unsaved, and Save recomputes the field anyway,
            // so a value set here lasts only until the next Save.
            set
            {
                _allPositionCertified = value;
            }
        }

        // 7 нозологий
        [Field("7 нозологий")]
        public bool SevenNosologies
        {
            get
            {
                return _sevenNosologies;
            }
            set
            {
                _sevenNosologies = value;
                Saved = false;
            }
        }

        // Дата сфактуры
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не задана дата счет-фактуры")]
        public DateTime? InputDocDate
        {
            get
            {
                return _inputDocDate;
            }
            set
            {
                _inputDocDate = value;
                Saved = false;
            }
        }

        // Номер сфактуры
        public string InputDocNum
        {
            get
            {
                return _inputDocNum;
            }
            set
            {
                _inputDocNum = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Changing this flag does not mark the object unsaved. It only affects which checks Save
        /// applies.
        /// </summary>
        public bool IsSaveInDistributionDepartment
        {
            get
            {
                return _isSaveInDistributionDepartment;
            }
            set
            {
                _isSaveInDistributionDepartment = value;
            }
        }

        public new List<InvoiceCWDrugItem> DocumentDrugItems
        {
            get
            {
                return _documentDrugItems;
            }
            set
            {
                _documentDrugItems = value;
            }
        }

        /// <summary>
        /// The identifier is the inherited _id. It stays null until the first successful Save
        /// assigns it.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// The steps run in a fixed order: structural validation, user validation, position
        /// validation, flag calculation, then storage. Each failing stage throws, so nothing is
        /// stored and later stages do not run.
        /// </summary>
        public void Save()
        {
            #region Общая валидация объекта
            ValidationResults vrs = new ValidationResults();
            // Failures in the default rule set throw ProgramLogicException, while the user-facing
            // checks below throw BusinessLogicException.
            vrs.AddAllResults(Validation.Validate(this));
            if (!vrs.IsValid)
                throw new ProgramLogicException(vrs);
            #endregion после проверки общей корректности объекта формируем пользовательские ошибки

            #region Пользовательская валидация
            // The results are replaced rather than appended. The default pass was already valid if
            // execution reached here.
            vrs = Validation.Validate(this, "User");
            // The document number is required unless the invoice is being saved in the
            // distribution department.
            if (!_isSaveInDistributionDepartment && string.IsNullOrEmpty(_docNumber))
            {
                ValidationResult vr = new ValidationResult("Не задан номер документа", this, "_docNumber", null, null);
                vrs.AddResult(vr);
            }
            // The limit is 20 characters: a 20-character number passes and a 21-character one adds
            // an error. Together with the empty check below, an accepted invoice number has 1 to
            // 20 characters.
            if (!string.IsNullOrEmpty(_inputDocNum) && _inputDocNum.Length > 20)
            {
                ValidationResult vr = new ValidationResult("Номер входящего документа должен содержать не более 20 символов", this, "_inputDocNum", null, null);
                vrs.AddResult(vr);
            }
            // проверка бюджета документа
            if (_orderId is int)
            {
                // The linked purchase is loaded by identifier, and the first match is used.
                Purchase purchase = Directory<Purchase>.Get(DataProxy, new Condition("_id", Comparison.Equal, this.OrderId))[0];
                // The invoice budget must equal the budget of its purchase. This check runs only
                // when OrderId has a value.
                if (_budget != purchase.Budget)
                {
                    ValidationResult vr = new ValidationResult("Бюджет документа не совпадает с бюджетом закупки.",
                                                               this, null, null, null);
                    vrs.AddResult(vr);
                }
            }
            if (!string.IsNullOrEmpty(_auctionLeadAndLin) && _auctionLeadAndLin.Length > 20)
            {
                ValidationResult vr = new ValidationResult("Номер лота должен содержать не более 20 символов", this, "_auctionLeadAndLin", null, null);
                vrs.AddResult(vr);
            }
            if (string.IsNullOrEmpty(_inputDocNum))
            {
                ValidationResult vr = new ValidationResult("Не задан номер счет-фактуры", this, "_inputDocNum", null, null);
                vrs.AddResult(vr);
            }
            // An empty position list is rejected here, which the flag loop below relies on.
            if (DocumentDrugItems.Count == 0)
            {
                ValidationResult vr = new ValidationResult("Нельзя сохранить документ без позиций", this, "_documentDrugItems", null, null);
                vrs.AddResult(vr);
            }
            // Throwing before the position loop means positions are neither changed nor validated
            // while the header has errors.
            if (!vrs.IsValid)
                throw new BusinessLogicException(vrs);
            // Each position gets this document's proxy and date before validation, so its
            // validators run with those values. These assignments persist on the positions even if
            // validation then fails.
            foreach (InvoiceCWDrugItem idItem in DocumentDrugItems)
            {
                idItem.DataProxy = DataProxy;
                idItem.DocumentDate = this._docDate;
                // Position results accumulate into the same collection, which holds only valid
                // header results at this point, so any failure comes from a position.
                vrs.AddAllResults(Validation.Validate(idItem));
                if (!_isSaveInDistributionDepartment)
                {
                    vrs.AddAllResults(Validation.Validate(idItem, "Ввод_товара"));
                    vrs.AddAllResults(Validation.Validate(idItem, "Сертификат"));
                }                
            }
            if (!vrs.IsValid)
                throw new BusinessLogicException(vrs);
            // признак того, что все позиции накладной выполнены
            _allPositionCertified = true;
            // The flag stays true only if every position is Certified or Active. The
            // list cannot be empty here, because an empty list was rejected above. Any value set
            // through AllPositionCertified is overwritten.
            foreach (InvoiceCWDrugItem iItem in DocumentDrugItems)
                if (iItem.InvoicePositionState != (byte)InvoicePositionState.Certified && iItem.InvoicePositionState != (byte)InvoicePositionState.Active)
                {
                    _allPositionCertified = false;
                    break;
                }
            #endregion

            #region Сохранение
            // A null _id means the invoice has never been stored, so it is inserted and reloaded.
            // Otherwise the same proxy call updates it.
            if (_id == null)
            {

                // For a new invoice, the proxy call returns the identifier it assigned.
                _id = DataProxy.SaveInvoiceCW(this, DocumentDrugItems, User.Instance.UserId);
                List<InvoiceDocumentCW> retDocumentList = Directory<InvoiceDocumentCW>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
                // The invoice is reread to get the document number the storage side assigned. Any
                // count other than exactly one throws.
                if (retDocumentList.Count == 1)
                    _docNumber = retDocumentList[0]._docNumber;
                else
                    throw new Exception("По одному идентификатору найдено более одной накладной");
                // Positions are reread by document identifier, so the in-memory list matches the
                // stored rows after the insert.
                List<InvoiceCWDrugItem> retInvoiceDrugItemList = Directory<InvoiceCWDrugItem>.Get(DataProxy, new Condition("_documentId", Comparison.Equal, _id));
                // заменяем запись в this.DocumentDrugItems реальными позициями документа, ВКЛВЫВАЯ ГРУППЫ
                DocumentDrugItems = retInvoiceDrugItemList;
                // Returning here keeps the insert path from also running the update call below. On
                // the update path, neither the number nor the positions are reloaded.
                return;
            }
            else
                DataProxy.SaveInvoiceCW(this, DocumentDrugItems, User.Instance.UserId);
            #endregion
        }

        /// <summary>
        /// An unsaved document fails first. Rights are checked only after that, and the proxy
        /// delete runs only when both pass.
        /// </summary>
        public override void DeleteDocument()
        {
            ValidationResults vrs = new ValidationResults();
            if (_id == null)
            {
                ValidationResult vr = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
                vrs.AddResult(vr);
            }
            if (!vrs.IsValid)
                throw new BusinessLogicException(vrs);

            #region Проверка прав
            // Rights errors start from a fresh collection. The previous one was valid.
            vrs = new ValidationResults();

            // пользователь не имеет право удалять документы
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult vr = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                vrs.AddResult(vr);
            }
            else
            {
                // Warehouse users without the all-divisions right may delete only documents whose
                // warehouse division belongs to their own subdivision. The query requires both
                // conditions, so an empty result means the division is another subdivision's or
                // does not exist.
                if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
                {
                    if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                    {
                        LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
                        lo.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
                        lo.Conditions.Add(new Condition("_id", Comparison.Equal, WarehouseDivisionId));
                        List<WarehouseDivision> objectList = Directory<WarehouseDivision>.Get(DataProxy, lo);
                        if (objectList.Count <= 0)
                        {
                            ValidationResult vr = new ValidationResult("Нельзя отменять документ, созданный другим отделом", this, null, null, null);
                            vrs.AddResult(vr);
                        }
                    }
                }
                else
                {
                    // Users of other organization types additionally need the right to manage all
                    // organizations.
                    if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    {
                        ValidationResult vr = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
                        vrs.AddResult(vr);
                    }
                }
            }
            if (!vrs.IsValid)
                throw new BusinessLogicException(vrs);
            #endregion

            #region Удаление документа
            DataProxy.DeleteDocument(this, User.Instance.UserId);
            #endregion
        }

        public bool IsLock { get { return _isLock; } }

        /// <summary>
        /// Locking happens only for a stored invoice that this instance has not already locked, so
        /// repeated calls make one proxy call. The flag is set after the call, so if the proxy
        /// throws, the instance stays unlocked.
        /// </summary>
        public void Lock()
        {
            if (_id != null && _isLock == false)
            {
                DataProxy.LockInvoiceCW(this, User.Instance.UserId);
                _isLock = true;
            }
        }

        /// <summary>
        /// The proxy unlock is called only if this instance locked the invoice. Otherwise the call
        /// does nothing.
        /// </summary>
        public void UnLock()
        {
            if (_isLock)
            {
                DataProxy.UnLockInvoiceCW(this, User.Instance.UserId);
                _isLock = false;
            }
        }
    }
    /// <summary>
    /// Read-only report row with benefit category code, type and patient and prescription counts.
    /// It has no TableMap, and its Identifier is always null, so rows have no key.
    /// </summary>
    [DataContract]
    public class PrReportByBenefit : Directory<PrReportByBenefit>
    {
        public override object Identifier
        {
            get { return null; }
        }

        [FieldMap("benefitCategoryId")]
        [DataMember]
        protected Guid _benefitCategoryId;

        [FieldMap("benefitCode")]
        [DataMember]
        protected string _benefitCode;

        [FieldMap("benefitType")]
        [DataMember]
        protected string _benefitType;

        /// <summary>
        /// The counts are nullable, so a missing value from the source stays null rather than
        /// becoming zero.
        /// </summary>
        [FieldMap("patientCount")]
        [DataMember]
        protected Int32? _patientCount;

        [FieldMap("writeOutPrCount")]
        [DataMember]
        protected Int32? _writeOutPrCount;

        [DataMember]
        [FieldMap("releasedPrCount")]
        protected Int32? _releasedPrCount;


        public Guid BenefitCategoryId { get { return _benefitCategoryId; } }
        public string BenefitCode { get { return _benefitCode; } }
        public string BenefitType { get { return _benefitType; } }
        public Int32? PatientCount { get { return _patientCount; } }
        public Int32? WriteOutPrCount { get { return _writeOutPrCount; } }
        public Int32? ReleasedPrCount { get { return _releasedPrCount; } }

        public PrReportByBenefit() { }
    }
    /// <summary>
    /// Read-only row of the prescription-by-patient view. Its Identifier is always null.
    /// </summary>
    [TableMap("[gtbenefit].[VW_PrescriptionByPatient]")]
    [DataContract]
    public class PrescriptionByPatientView: Directory<PrescriptionByPatientView>
    {
        [DataMember]
        [FieldMap("PrescriptionSeries")]
        private string _prescriptionSeries;
        [DataMember]
        [FieldMap("PrescriptionNumber")]
        private string _prescriptionNumber;
        [DataMember]
        [FieldMap("WriteOutDate")]
        private DateTime _writeOutDate;
        /// <summary>
        /// This column is mapped but not serialized, and no property exposes it.
        /// </summary>
        [FieldMap("Patient_ID")]
        private Guid _patientId;
        [DataMember]
        [FieldMap("Budget")]
        private Budget _financeSource;
        [DataMember]
        [FieldMap("InsurancePolicyNumber")]
        private string _insurancePolicy;
        [DataMember]
        [FieldMap("WriteOutFio")]
        private string _writeOutDoctor;
        [DataMember]
        [FieldMap("Hcu_ID")]
        private Guid _hcuId;
        /// <summary>
        /// This public field is filled through the HcuId property, whose Association points to
        /// Organization. It is named for the FullName column and carries no DataMember.
        /// </summary>
        [JoinWith("HcuId", "FullName")]
        public string _hcuName;
        [FieldMap("BenefitCategoryCode")]
        [DataMember]
        private string _benefitCategoryCode;
        [DataMember]
        [FieldMap("DiseaseCode")]
        private string _diseaseCode;
        [DataMember]
        [FieldMap("DiseaseName")]
        private string _diseaseName;
        [FieldMap("State")]
        [DataMember]
        private PrescriptionState _state;
        [DataMember]
        [FieldMap("WriteOutDrug_ID")]
        private Int32? _writeOutDrugId;
        [DataMember]
        [FieldMap("WriteOutDrugName_ID")]
        private Int32? _writeOutDrugNameId;
        /// <summary>
        /// The three joined names below come from the Drug and DrugName associations of the two
        /// write-out identifiers.
        /// </summary>
        [JoinWith("WriteOutDrugId", "Name")]
        public string _writeOutDrug_RusName;
        [JoinWith("WriteOutDrugNameId", "Name")]
        public string _writeOutDrugName_RusName;
        [JoinWith("WriteOutDrugNameId", "LatinName")]
        public string _writeOutDrugName_LatinName;
        [FieldMap("WriteOutDrugCount")]
        [DataMember]
        protected Decimal _writeOutDrugCount;

        public override object Identifier
        {
            get { return null; }
        }
        [Field("Серия рецепта")]
        public string PrescriptionSeries
        {
            get { return _prescriptionSeries; }
        }
        [Field("Номер рецепта")]
        public string PrescriptionNumber
        {
            get { return _prescriptionNumber; }
        }
        [Field("Дата выписки")] 
        public DateTime WriteOutDate
        {
            get { return _writeOutDate; }
        }
        public string FinanceSource
        {
            // The budget is shown as the enum value's string.
            get { return _financeSource.ToString(); }
        }
        [Field("№ страхового полиса")]
        public string InsurancePolicy
        {
            get { return _insurancePolicy; }
        }
        [Field("Выписал врач")]
        public string WriteOutDoctor
        {
            get { return _writeOutDoctor; }
        }
        [Association(typeof(Organization),"Id")]
        public Guid HcuId
        {
            get { return _hcuId; }
        }
        [Field("ЛПУ")]
        public string HcuName
        {
            get { return _hcuName; }
        }
        [Field("Льготная категория")]
        public string BenefitCategoryCode
        {
            get { return _benefitCategoryCode; }
        }
        [Field("Код диагноза")]
        public string DiseaseCode
        {
            get { return _diseaseCode; }
        }
        [Field("Диагноз")]
        public string DiseaseName
        {
            get { return _diseaseName; }
        }
        public PrescriptionState State
        {
            get { return _state; }
        }
        [Field("Статус")]
        public string StateText
        {
            get
            {
                // The state text is found by a linear search of the PrescriptionStateText list,
                // matching on the byte value of the state. If nothing matches, it is an empty
                // string.
                foreach (ByteRef br in ConstDirectory.Inst.PrescriptionStateText)
                {
                    if (br.Id == (byte)(this._state))
                    {
                        return br.Value;
                    }
                }
                return "";
            }
        }
        [Association(typeof(Drug),"Id")]
        public Int32? WriteOutDrugId
        {
            get { return _writeOutDrugId; }
        }
        [Association(typeof(DrugName), "Id")]
        public Int32? WriteOutDrugNameId
        {
            get { return _writeOutDrugNameId; }
        }
        public string WriteOutDrug_RusName
        {
            get { return _writeOutDrug_RusName; }
        }
        public string WriteOutDrugName_RusName
        {
            get { return _writeOutDrugName_RusName; }
        }
        public string WriteOutDrugName_LatinName
        {
            get { return _writeOutDrugName_LatinName; }
        }
        [Field("Выписанное ЛС")]
        public string WriteOutDrugName
        {
            // The name from WriteOutDrugId is used first, with the name from WriteOutDrugNameId as
            // the fallback. For example, an empty first name and "Аспирин" as the second gives
            // "Аспирин". If both are set, the first wins.
            get { return string.IsNullOrEmpty(_writeOutDrug_RusName) ? _writeOutDrugName_RusName : _writeOutDrug_RusName; }
        }
        [Field("Выписанное кол-во")]
        public Decimal WriteOutDrugCount
        {
            get { return _writeOutDrugCount; }
        }

        public PrescriptionByPatientView(IBenefitProxy proxy) : base(proxy) { }
        public PrescriptionByPatientView() : base(null) { }
    }
    /// <summary>
    /// Insurance policy record keyed by its id column, linked to a patient, and holding only the
    /// policy number.
    /// </summary>
    [DataContract]
    [TableMap("[dbo].[Страховые полисы]")]
    public class InsurancePolicy : Directory<InsurancePolicy>
    {
        [DataMember]
        [FieldMap("id")]
        private Guid _id;
        [DataMember]
        [FieldMap("Пациенты ID")]
        private Guid _patientId;
        [DataMember]
        [FieldMap("Номер")]
        private string _number;

        public override object Identifier
        {
            get { return _id; }
        }

        public Guid Id { get { return _id; } }
        public Guid PatientId { get { return _patientId; } }
        public string Number { get { return _number; } }
    }
    /// <summary>
    /// Extends the patient view with the setup organization and budget, read from a different view.
    /// The Cacheable attribute is given 600.
    /// </summary>
    [Cacheable(600)]
    [TableMap("[gtbenefit].[VW_PatientWithLpu]")]
    [DataContract]
    public class PatientViewWithLpu : PatientView
    {
        /// <summary>
        /// The setup organization is nullable, so a patient without one keeps null.
        /// </summary>
        [DataMember]
        [FieldMap("SetupHcu_ID")]
        protected Guid? _setupLpuId;

        [DataMember]
        [FieldMap("budget")]
        protected Budget _budget;

        public Guid? SetupLpuId { get { return _setupLpuId; } }
        public Budget Budget { get { return _budget; } }

        public PatientViewWithLpu(IBenefitProxy proxy) : base(proxy) { }
        public PatientViewWithLpu() : base(null) { }
    }
}
