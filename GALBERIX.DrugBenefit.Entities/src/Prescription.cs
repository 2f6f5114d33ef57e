/*
 * Models a preferential drug prescription as a persisted entity and moves it through its life
 * cycle: write-out, defer, release, cancel, restore and edit. Each state-changing method first
 * collects validation results and throws before any data call, then hands the object to DataProxy
 * with the current user id and updates the in-memory state last, except Defer, which sets the
 * state before its call. Checks run in two stages: the default rule set raises
 * ProgramLogicException, while the "User", "Number" and "Release" rule sets and hand-written
 * checks raise BusinessLogicException. State and the written-out quantity are loaded as raw column
 * values and converted to their typed fields on first read.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;
using System.Runtime.Serialization;
using System.IO;
using System.Xml.Serialization;
using System.ServiceModel;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Fields with FieldMap are bound to columns of the mapped table, and DataMember fields travel
    /// in the data contract; fields with neither, such as _benefit and _drugsToRelease, exist only
    /// in the local object.
    /// </summary>
    [DataContract]
    [TableMap("[dbo].[Льготные рецепты]")]
    public class Prescription : Directory<Prescription>
    {
        [DataMember, FieldMap("id")]
        protected Guid? _id;
        [DataMember, FieldMap("Документ_ID")]
        protected int? _documentId;
        /// <summary>
        /// Set only by the State setter; Save refuses to persist once it is true, so state changes
        /// must go through the dedicated life-cycle methods, which assign _state directly and leave
        /// this flag untouched.
        /// </summary>
        [DataMember]
        protected bool _stateChanged;
        /// <summary>
        /// Not mapped to a column; it is filled from _stateText by the State getter, or assigned by
        /// the life-cycle methods.
        /// </summary>
        [DataMember]
        protected PrescriptionState _state;
        [DataMember, FieldMap("Статус")]
        protected string _stateText;
        [DataMember, FieldMap("Льготы ID")]
        protected Guid? _benefitId;
        /// <summary>
        /// Cached benefit object; the Benefit property loads it lazily from _benefitId.
        /// </summary>
        protected Benefit _benefit;
        /// <summary>
        /// List of stock lines to release, supplied by the caller through DrugsToRelease; Release
        /// removes entries whose counts are all zero before validating.
        /// </summary>
        protected List<DrugsToRelease> _drugsToRelease;
        [FieldMap("Бюджет"), DataMember]
        protected byte _financeSource;
        [FieldMap("Ручной ввод"), DataMember]
        protected bool _manualNumberInput;
        [FieldMap("Отпущен_без_товара"), DataMember]
        protected bool _noGoods;
        [DataMember, FieldMap("Номер")]
        protected string _prescriptionNumber;
        [DataMember, FieldMap("Серия")]
        protected string _prescriptionSeries;
        [FieldMap("Дата отпуска рецепта"), DataMember]
        protected DateTime? _releaseDate;
        [DataMember, FieldMap("Выписал врач ID")]
        protected Guid _writeOutDoctorId;
        [FieldMap("Учреждение ID"), DataMember]
        protected Guid _writeOutInstitutionId;
        [FieldMap("Аптека ID"), DataMember]
        protected Guid? _pharmacyId;
        [DataMember, FieldMap("Отпустил сотрудник ID")]
        protected Guid? _releaseEmployeeId;
        [DataMember, FieldMap("Способ применения")]
        protected string _applicationMethod;
        [DataMember, FieldMap("Способ применения отпущенного средства")]
        protected string _releaseApplicationMethod;
        [FieldMap("Код диагноза ID"), DataMember]
        protected Guid _diseaseId;
        [FieldMap("Страховой полис ID"), DataMember]
        protected Guid _insurancePolicyId;
        [FieldMap("Выписанное_ЛС_ID"), DataMember]
        protected int? _writeOutDrugId;
        /// <summary>
        /// Initialised to an empty list and exposed without a setter, so callers fill it in place.
        /// </summary>
        protected List<DrugItem> _drugItems = new List<DrugItem>();
        [FieldMap("Отпущенное_ЛС_ID"), DataMember]
        protected int? _releaseDrugId;
        [DataMember, FieldMap("Цена")]
        protected decimal _releasePrice;
        [DataMember, FieldMap("Отпущенное количество")]
        protected decimal _releaseСount;
        /// <summary>
        /// Defaults to the moment of construction; Release derives the expiry date and the earliest
        /// allowed release date from it.
        /// </summary>
        [FieldMap("Дата выписки рецепта"), DataMember]
        protected DateTime _writeOutDate = DateTime.Now;
        [FieldMap("Дата_ввода_отпуска_оператором"), DataMember]
        protected DateTime? _releaseInputDate;
        [FieldMap("Выписанное_наименование_ЛС_ID"), DataMember]
        protected int? _writeOutDrugNameId;
        [FieldMap("Дозировка"), DataMember]
        protected string _dosage;
        [DataMember, FieldMap("Фасовка")]
        protected int? _packing;
        /// <summary>
        /// Raw quantity loaded from the column; the WriteOutDrugCount getter moves it into
        /// _writeOutDrugCount on first read and then clears it.
        /// </summary>
        [FieldMap("Количество"), DataMember]
        protected decimal? _writeOutDrugCountDecimal;
        /// <summary>
        /// Working quantity, not mapped to a column; see WriteOutDrugCount for how it is
        /// synchronised with the loaded value.
        /// </summary>
        [DataMember]
        protected decimal _writeOutDrugCount;
        [FieldMap("Выписанное_количество_частей"), DataMember]
        protected int _writeOutPartCount;
        [DataMember, FieldMap("Срок действия ID")]
        protected Guid _expirationDateId;
        [DataMember, FieldMap("Семь_нозологий")]
        protected bool _isSevenNosology;

        #region Конструкторы
        public Prescription(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public Prescription()
            : base(null)
        {
        }

        public Prescription(Guid benefitId, IBenefitProxy proxy)
            : base(proxy)
        {
            _benefitId = benefitId;
        }

        public Prescription(Benefit benefit, IBenefitProxy proxy)
            : base(proxy)
        {
            // The null cast selects the (message, innerException) overload, so the Russian text
            // becomes the exception message rather than the parameter name.
            if (benefit == null)
                throw new ArgumentNullException("Экземпляр benefit не создан", (Exception)null);
            _benefit = benefit;
            _benefitId = benefit.Id;
            // Registers the prescription in the benefit's collection, so the two objects reference
            // each other from construction on.
            _benefit.Prescriptions.Add(this);
        }

        protected override void OnDataProxySet()
        {
            // Propagates a newly set proxy to the attached benefit so that its later loads and
            // saves use the same data source as this prescription.
            base.OnDataProxySet();
            if (_benefit != null && _benefit.DataProxy != DataProxy)
                _benefit.DataProxy = DataProxy;
        }
        #endregion

        public override object Identifier
        {
            // Null until WriteOut stores the id returned by the data call, or until Id is set or
            // the object is loaded.
            get { return _id; }
        }

        public static Prescription Load(IBenefitProxy proxy, Guid id)
        {
            // Queries by the mapped _id field; any result count other than exactly one, including
            // zero, is reported as a single generic exception.
            Condition cond = new Condition("_id", Comparison.Equal, id);
            List<Prescription> l = Prescription.Get(proxy, cond);
            if (l.Count != 1)
                throw new Exception("Рецепт не найден или найдено более одного рецепта");
            return l[0];
        }

        public static List<DrugsToRelease> GetDrugsToRelease(IBenefitProxy proxy, Guid prescriptionId, int drugId, byte budget, Guid pharmacyId, Guid hcuId)
        {
            // The proxy takes its arguments in a different order (pharmacy, institution,
            // prescription, drug, budget, user), and the current user's id is added here.
            List<DrugsToRelease> drugsToRelease = proxy.GetDrugsToRelease(pharmacyId, hcuId, prescriptionId, drugId, budget, User.Instance.UserId);
            return drugsToRelease;
        }

        /// <summary>
        /// Устанавливает отпущенному или отмененному рецепту указанное состояние
        /// </summary>
        public void RestoreState(PrescriptionState state)
        {
            // All failed preconditions are gathered first and thrown together, so the caller sees
            // every problem at once and the data call is skipped.
            ValidationResults results = new ValidationResults();
            if (!_id.HasValue)
            {
                ValidationResult result = new ValidationResult("Рецепт еще не сохранен.", this, "_id", null, null);
                results.AddResult(result);
            }
            // Reads State rather than _state so that a status loaded as text is converted before
            // the comparison.
            if (State != PrescriptionState.Released && State != PrescriptionState.Canceled)
            {
                ValidationResult result = new ValidationResult("Можно изменить состояние только отпущенного или отмененного рецепта", this, "_state", null, null);
                results.AddResult(result);
            }

            // User.Instance is checked before Actions because the else branch dereferences it; a
            // null user would otherwise fail inside the check itself.
            if (User.Instance == null)
            {
                ValidationResult result = new ValidationResult("User.Instance == null", this, "_state", null, null);
                results.AddResult(result);
            }
            else if (User.Instance.Actions == null)
            {
                ValidationResult result = new ValidationResult("User.Instance.Actions == null", this, "_state", null, null);
                results.AddResult(result);
            }

            if (!results.IsValid)
                throw new BusinessLogicException(results);

            // The in-memory state is assigned only after the proxy call returns, so a throwing
            // call leaves the old state; assigning _state directly avoids setting _stateChanged.
            DataProxy.RestoreStatePrescription(this, User.Instance.UserId, state);
            _state = state;
        }

        public void WriteOut()
        {
            // Copies the insurance policy from the patient of an already attached benefit; the
            // field is used directly, so no benefit is loaded here.
            if (_benefit != null && _benefit.Patient != null)
            {
                _insurancePolicyId = _benefit.Patient.InsurancePolicyId;
            }

            ValidationResults results = new ValidationResults();
            if (_state != PrescriptionState.Created)
            {
                ValidationResult result = new ValidationResult("Нельзя сохранить рецепт, состояние которого не \"создан\"", this, "_state", null, null);
                results.AddResult(result);
            }
            if (_writeOutInstitutionId == Guid.Empty)
            {
                ValidationResult result = new ValidationResult("ЛПУ не указано", this, "_writeOutInstitutionId", null, null);
                results.AddResult(result);
            }
            // The default rule set includes WriteOutInstitutionId (its validator uses the empty
            // rule set name), so a missing institution can be reported twice here, once by the
            // explicit check and once by the attribute.
            results.AddAllResults(Validation.Validate<Prescription>(this));
            if (!results.IsValid)
                throw new ProgramLogicException(results);

            // results is replaced, not appended to, because reaching this line means the first
            // stage produced no errors.
            results = Validation.Validate<Prescription>(this, "User");
            if (_manualNumberInput)
            {
                results.AddAllResults(Validation.Validate<Prescription>(this, "Number"));
            }
            else
            {
                // With automatic numbering the number is cleared and the value returned by
                // WriteOutPrescription is stored instead.
                _prescriptionNumber = null;
            }
            if (!_writeOutDrugNameId.HasValue && !_writeOutDrugId.HasValue)
            {
                results.AddResult(new ValidationResult("Не выбрано ЛС", this, null, null, null));
            }

            // At least one of whole units or fractional parts must be non-zero; for example a
            // count of 0 with 2 parts passes.
            if (_writeOutDrugCount == 0 && _writeOutPartCount == 0)
            {
                results.AddResult(new ValidationResult("Не указано количество ЛС", this, null, null, null));
            }

            // Only when a concrete drug is chosen without a drug name is the drug loaded, and the
            // part count must stay strictly below its PartCount; with PartCount 4, values 0 to 3
            // pass and 4 fails.
            if (!_writeOutDrugNameId.HasValue && _writeOutDrugId.HasValue)
            {
                Drug drug = Directory<Drug>.Get(DataProxy,
                    new Condition("_id", Comparison.Equal, _writeOutDrugId.Value))[0];
                if (drug.PartCount.HasValue && _writeOutPartCount >= drug.PartCount.Value)
                {
                    results.AddResult(new ValidationResult("Количество дробных частей слишком большое", this, "_writeOutPartCount", null, null));
                }
            }

            // Choosing by drug name requires a package size; both null and 0 are rejected.
            if (_writeOutDrugNameId.HasValue)
            {
                if (!_packing.HasValue || _packing.Value == 0)
                {
                    results.AddResult(new ValidationResult("Фасовка должна быть больше 0", this, "_packing", null, null));
                }
            }

            if (!results.IsValid)
                throw new BusinessLogicException(results);

            // The proxy returns the new id at index 0 and the assigned or confirmed number at
            // index 1; both are copied back before the state becomes Written and the object is
            // marked saved.
            Object[] res = DataProxy.WriteOutPrescription(this, User.Instance.UserId);
            _id = (Guid)res[0];
            _prescriptionNumber = (string)res[1];
            _state = PrescriptionState.Written;
            Saved = true;
        }

        public void Release()
        {
            // Lines whose whole, part and decimal counts are all zero are dropped first, so they
            // are neither validated nor sent to ReleasePrescription.
            if (_drugsToRelease != null)
                _drugsToRelease.RemoveAll(
                    delegate(DrugsToRelease drug) 
                    { 
                        if (drug.ReleaseCount == 0 &&
                            drug.ReleasePartCount == 0 &&
                            drug.ReleaseDecimalCount == 0)
                            return true; 
                        return false; 
                    }
               );

            ValidationResults results = new ValidationResults();

            // State is read first so a text status is converted; the following _state comparisons
            // then see the up-to-date value. Written, Deferred, Released and Expired are accepted,
            // so an already released prescription can be released again.
            if (State != PrescriptionState.Written && _state != PrescriptionState.Deferred
                && _state != PrescriptionState.Released && _state != PrescriptionState.Expired)
            {
                ValidationResult result = new ValidationResult("Нельзя отпустить рецепт, т.к. рецепт отменен.", this, "_state", null, null);
                results.AddResult(result);
            }

            // If the expiration term is the first entry of the ExpirationDate list, the
            // prescription is valid for 1 month after write-out, otherwise for 6 months.
            int dayAdd = ExpirationDateId == ExpirationDate[0].Id ? 1 : 6;

            DateTime expireDate = _writeOutDate.AddMonths(dayAdd);

            // Only for an Expired prescription is the release date compared with the expiry; with
            // a 6-month term, a prescription written on the 10th of a month cannot be released on
            // or after the 10th six months later. A null release date compares as false here.
            if (_state == PrescriptionState.Expired && _releaseDate >= expireDate)
            {
                ValidationResult result = new ValidationResult("Нельзя отпустить рецепт, т.к. дата отпуска больше даты истечения срока действия рецепта.", this, "_state", null, null);
                results.AddResult(result);
            }

            results.AddAllResults(Validation.Validate<Prescription>(this));
            if (!results.IsValid)
                throw new ProgramLogicException(results);

            // The Release rule set requires a release date not later than today, a releasing
            // employee and a release application method of 1 to 255 characters.
            results = Validation.Validate<Prescription>(this, "Release");

            int releaseCount = 0;
            if (_drugsToRelease == null || _drugsToRelease.Count == 0)
            {
                ValidationResult result = new ValidationResult("Необходимо выбрать ЛС из имеющихся в аптеке", this, "_drugsToRelease", null, null);
                results.AddResult(result);
            }
            else
            {
                foreach (DrugsToRelease drug in _drugsToRelease)
                {
                    // The total adds whole units and parts only; for example 2 units plus 1 part
                    // on one line and 1 unit on another give 4. ReleaseDecimalCount is not
                    // included.
                    releaseCount += drug.ReleaseCount + drug.ReleasePartCount;
                    if (drug.ReleaseCount < 0 || drug.ReleasePartCount < 0)
                    {
                        ValidationResult result = new ValidationResult(
                            "Для " + drug.Name + " серия " +
                                drug.Series + " указано отрицательное количество", this, "_drugsToRelease", null, null);
                        results.AddResult(result);
                    }
                    if (drug.Price <= 0)
                    {
                        ValidationResult result = new ValidationResult(
                            "Для " + drug.Name + " серия " +
                                drug.Series + " не задана цена", this, "_drugsToRelease", null, null);
                        results.AddResult(result);
                    }
                }
                if (releaseCount <= 0)
                {
                    ValidationResult result = new ValidationResult(
                                "Необходимо задать ненулевое количество ЛС", this, "_drugsToRelease", null, null);
                    results.AddResult(result);
                }
            }
            // Compared against the date part of the write-out moment, so a release on the same
            // calendar day as write-out passes regardless of time. A null release date compares as
            // false here; the Release rule set reports it instead.
            if (_releaseDate < _writeOutDate.Date)
            {
                ValidationResult result = new ValidationResult("Дата отпуска не должна быть меньше даты выписки рецепта", this, "_releaseDate", null, null);
                results.AddResult(result);
            }
            if (!results.IsValid)
                throw new BusinessLogicException(results);
            DataProxy.ReleasePrescription(this, _drugsToRelease, User.Instance.UserId);
            _state = PrescriptionState.Released;
        }

        public void Defer()
        {
            ValidationResults results = new ValidationResults();
            if (State != PrescriptionState.Written)
            {
                ValidationResult result = new ValidationResult("Нельзя отсрочить рецепт, состояние которого не \"выписан\"", this, "_state", null, null);
                results.AddResult(result);
            }
            results.AddAllResults(Validation.Validate<Prescription>(this, "User"));
            if (!results.IsValid)
                throw new BusinessLogicException(results);

            // Unlike the other transitions, the state is assigned before the proxy call, so if
            // DeferPrescription throws the object already reports Deferred.
            _state = PrescriptionState.Deferred;
            DataProxy.DeferPrescription(this, User.Instance.UserId);
        }

        public void Cancel()
        {
            // Cancel performs no local checks; any refusal must come from the proxy, and the
            // Canceled state is set only after the call returns.
            DataProxy.CancelPrescription(this, User.Instance.UserId);
            _state = PrescriptionState.Canceled;
        }

        public void Save()
        {
            ValidationResults results = new ValidationResults();
            // Any state change made through the State setter makes Save fail; editing is limited
            // to field values.
            if (_stateChanged)
            {
                ValidationResult result = new ValidationResult("Нельзя менять состояние рецепта", this, "_state", null, null);
                results.AddResult(result);
            }

            results.AddAllResults(Validation.Validate<Prescription>(this));
            if (!results.IsValid)
                throw new ProgramLogicException(results);

            results = Validation.Validate<Prescription>(this, "User");

            if (_writeOutDrugNameId.HasValue)
            {
                if (!_packing.HasValue || _packing.Value == 0)
                {
                    results.AddResult(new ValidationResult("Фасовка должна быть больше 0", this, "_packing", null, null));
                }
            }

            // Uses the WriteOutDrugCount property rather than the field so that a quantity loaded
            // from the database is moved into _writeOutDrugCount before the check.
            if (WriteOutDrugCount == 0 && _writeOutPartCount == 0)
            {
                results.AddResult(new ValidationResult("Не указано количество ЛС", this, null, null, null));
            }
            // A released prescription is edited under the release rules as well, so release date,
            // employee and release application method must remain valid.
            if (State == PrescriptionState.Released)
                results.AddAllResults(Validation.Validate<Prescription>(this, "Release"));
            if (!results.IsValid)
                throw new BusinessLogicException(results);

            DataProxy.EditPrescription(this, User.Instance.UserId);
            Saved = true;
        }

        #region Поля
        /// <summary>
        /// Первоначальный номер для авто-нумерации
        /// </summary>
        public static ulong FIRST_AUTOMATIC_NUMBER = 500000;

        /// <summary>
        /// Кол. дней, в течение которых пользователь может 
        /// редактировать рецепт в состоянии "отпущен"
        /// </summary>
        public static int ReleasedEditDays = 3;

        /// <summary>
        /// Идентификатор рецепта
        /// </summary>
        public Guid? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? DocumentId { get { return _documentId; } }

        /// <summary>
        /// Состояние рецепта
        /// </summary>
        public PrescriptionState State
        {
            get
            {
                // On the first read after loading, the status text is mapped to the enum; for
                // example "Отсрочен" becomes Deferred.
                if (!String.IsNullOrEmpty(_stateText))
                {
                    if (_stateText == "Выписан") _state = PrescriptionState.Written;
                    else if (_stateText == "Отпущен") _state = PrescriptionState.Released;
                    else if (_stateText == "Просрочен") _state = PrescriptionState.Expired;
                    else if (_stateText == "Отсрочен") _state = PrescriptionState.Deferred;
                    else if (_stateText == "Удалён") _state = PrescriptionState.Canceled;
                    else _state = PrescriptionState.Written; // Игнорируем остальные статусы
                    // Clearing the text makes the conversion happen once; later reads and the
                    // life-cycle methods then work with _state alone.
                    _stateText = null;
                }
                return _state;
            }
            protected set
            {
                // Assigning the current value is a no-op; a real change discards any pending text
                // and marks the state as changed, which Save then rejects.
                if (_state != value)
                {
                    _stateText = null; _state = value; _stateChanged = true;
                }
            }
        }

        public Patient Patient
        {
            get
            {
                // Goes through the Benefit property, so it may trigger a load and requires a
                // benefit to be present.
                return Benefit.Patient;
            }
        }

        /// <summary>
        /// Льгота ( Для выписки или отпуска рецепта обязательно указание льготы )
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана льгота")]
        public Guid? BenefitId
        {
            get
            {
                return _benefitId;
            }
        }

        public Benefit Benefit
        {
            get
            {
                // Loaded lazily on first access when only the id is known, using the current
                // DataProxy.
                if (_benefit == null && _benefitId.HasValue)
                    _benefit = Benefit.Load(DataProxy, _benefitId.Value);
                return _benefit;
            }
            set
            {
                if (value == null)
                {
                    _benefit = null;
                    _benefitId = null;
                }
                else
                {
                    // Assigning a benefit with the same id as the cached one returns early,
                    // leaving Saved unchanged.
                    if (_benefit != null && _benefit.Id == value.Id)
                        return;
                    _benefit = value;
                    _benefitId = value.Id;
                    // The patient's insurance policy is copied through the InsurancePolicyId
                    // setter, which itself marks the object unsaved when the value differs.
                    if (_benefit.Patient != null)
                    {
                        InsurancePolicyId = _benefit.Patient.InsurancePolicyId;
                    }
                }
                Saved = false;
            }
        }

        public List<DrugItem> DrugItems
        {
            get { return _drugItems; }
        }

        public List<DrugsToRelease> DrugsToRelease
        {
            get { return _drugsToRelease; }
            set { _drugsToRelease = value; }
        }
        /// <summary>
        /// Бюджет
        /// </summary>
        [RangeValidator(typeof(byte), "1", RangeBoundaryType.Inclusive,
        "2", RangeBoundaryType.Inclusive,
        MessageTemplate = "Не задан бюджет", Ruleset = "User")]
        public byte FinanceSource
        {
            // The "User" rule set accepts only 1 or 2, so the default 0 fails validation until a
            // budget is chosen.
            get { return _financeSource; }
            set
            {
                // Unlike most setters here, a change does not clear Saved.
                if (_financeSource == value)
                    return;
                _financeSource = value;
            }
        }
        /// <summary>
        /// Указывает, что номер рецепта был введен вручную, иначе номер будет сгенерирован автоматически
        /// </summary>
        public bool ManualNumberInput
        {
            get { return _manualNumberInput; }
            set
            {
                if (_manualNumberInput == value)
                    return;
                _manualNumberInput = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Указывает, отпущен рецепт без товара или нет.
        /// </summary>
        public bool NoGoods
        {
            get { return _noGoods; }
            set
            {
                if (_noGoods == value)
                    return;
                _noGoods = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Номер рецепта
        /// </summary>
        [StringLengthValidator(6, 6, MessageTemplate = "Номер рецепта должен содержать 6 символов", Ruleset = "Number")]
        public string PrescriptionNumber
        {
            get { return _prescriptionNumber; }
            set
            {
                // The exact 6-character length is checked only under the "Number" rule set, which
                // WriteOut applies only when manual input is on.
                if (_prescriptionNumber == value) return;
                _prescriptionNumber = value; Saved = false;
            }
        }

        /// <summary>
        /// Серия рецепта
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 8, RangeBoundaryType.Inclusive, MessageTemplate = "Серия рецепта должна содержать от 1 до 8 символов", Ruleset = "User")]
        public string PrescriptionSeries
        {
            get { return _prescriptionSeries; }
            set
            {
                if (_prescriptionSeries == value) return;
                _prescriptionSeries = value;
            }
        }

        /// <summary>
        /// Дата выписки рецепта
        /// </summary>
        [DateTimeBelowEqualsTodayValidator(Ruleset="User", MessageTemplate="Дата выписки больше сегодняшней")]
        public DateTime WriteOutDate
        {
            get { return _writeOutDate; }
            set
            {
                if (_writeOutDate == value) return;
                _writeOutDate = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Дата отпуска рецепта
        /// </summary>
        [DateTimeBelowEqualsTodayValidator(Ruleset = "Release", MessageTemplate = "Дата отпуска больше сегодняшней")]
        [NotNullValidator(Ruleset = "Release", MessageTemplate = "Не задана дата отпуска")]
        public DateTime? ReleaseDate
        {
            get { return _releaseDate; }
            set
            {
                // Nullable comparison, so switching between null and a date counts as a change and
                // marks the object unsaved.
                if (_releaseDate != value)
                {
                    _releaseDate = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Выписавший врач
        /// </summary>
        [NotEmptyGuidValidator(Ruleset = "User", MessageTemplate = "Врач не указан")]
        public Guid WriteOutDoctor
        {
            get { return _writeOutDoctorId; }
            set
            {
                if (_writeOutDoctorId == value) return;
                _writeOutDoctorId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Учреждение
        /// </summary>
        [NotEmptyGuidValidator(MessageTemplate = "ЛПУ не указано", Ruleset = "")]
        public Guid WriteOutInstitutionId
        {
            get { return _writeOutInstitutionId; }
            set
            {
                // The validator's empty rule set name places this check in the default rule set,
                // so it runs in every plain Validate call in WriteOut, Release and Save.
                _writeOutInstitutionId = value;
            }
        }

        /// <summary>
        /// Аптека
        /// </summary>
        public Guid? PharmacyId
        {
            get { return _pharmacyId; }
            set
            {
                _pharmacyId = value;
            }
        }

        /// <summary>
        /// Отпустивший сотрудник аптеки
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указан отпустивший сотрудник", Ruleset = "Release")]
        public Guid? ReleaseEmployee
        {
            get { return _releaseEmployeeId; }
            set
            {
                _releaseEmployeeId = value;
            }
        }
        /// <summary>
		/// Способ применения
		/// </summary>
        [Field("Способ применения")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 255, RangeBoundaryType.Inclusive, MessageTemplate = "Способ применения должен содержать от 1 до 255 символов", Ruleset = "User")]
        public string ApplicationMethod
        {
            get
            {
                return _applicationMethod;
            }
            set
            {
                if (_applicationMethod == value) return;
                _applicationMethod = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Способ применения отпущенного средства
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 255, RangeBoundaryType.Inclusive, MessageTemplate = "Способ применения должен содержать от 1 до 255 символов", Ruleset = "Release")]
        public string ReleaseApplicationMethod
        {
            get
            {
                return _releaseApplicationMethod;
            }
            set
            {
                if (_releaseApplicationMethod == value) return;
                _releaseApplicationMethod = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Диагноз ID
        /// </summary>
        [NotEmptyGuidValidator(Ruleset = "User", MessageTemplate = "Диагноз не указан")]
        public Guid DiseaseId
        {
            get { return _diseaseId; }
            set
            {
                if (_diseaseId == value) return;
                _diseaseId = value;
                Saved = false;
            }
        }

        public Guid InsurancePolicyId
        {
            get { return _insurancePolicyId; }
            set
            {
                if (_insurancePolicyId == value) return;
                _insurancePolicyId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Выписанное ЛС ID
        /// </summary>
        public int? WriteOutDrugId
        {
            get { return _writeOutDrugId; }
            set
            {
                // Always marks the object unsaved, even when the same value is assigned again.
                _writeOutDrugId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Отпущенное ЛС ID
        /// </summary>
        public int? ReleaseDrugId
        {
            get
            {
                return _releaseDrugId;
            }
        }

        public decimal ReleasePrice
        {
            get
            {
                return _releasePrice;
            }
        }

        public decimal ReleaseСount
        {
            get
            {
                return _releaseСount;
            }
        }

        public DateTime? ReleaseInputDate
        {
            get
            {
                return _releaseInputDate;
            }
        }

        public int? ExtWriteOutDrugId
        {
            // Write-only alternative that sets the same field as WriteOutDrugId without clearing
            // Saved.
            set { _writeOutDrugId = value; }
        }

        public int? WriteOutDrugNameId
        {
            get { return _writeOutDrugNameId; }
            set
            {
                _writeOutDrugNameId = value;
            }
        }

        /// <summary>
		/// Дозировка
		/// </summary>
        public string Dosage
        {
            get
            {
                return _dosage;
            }
            set
            {
                _dosage = value;
                Saved = false;
            }
        }
        /// <summary>
        /// Фаcовка
        /// </summary>
        public int? Packing
        {
            get
            {
                return _packing;
            }
            set
            {
                _packing = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Выписанное количество
        /// </summary>
        public decimal WriteOutDrugCount
        {
            get
            {
                // The raw value loaded from the column takes precedence once; it is copied into
                // the working field and cleared, so later reads return the working value.
                if (_writeOutDrugCountDecimal != null)
                {
                    _writeOutDrugCount = (decimal)_writeOutDrugCountDecimal;
                    _writeOutDrugCountDecimal = null;
                }
                return _writeOutDrugCount;
            }
            set
            {
                // The pending loaded value is discarded so that a later read cannot overwrite the
                // value assigned here.
                _writeOutDrugCountDecimal = null;
                _writeOutDrugCount = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Выписанное количество дробных частей
        /// </summary>
        public int WriteOutPartCount
        {
            get
            {
                return _writeOutPartCount;
            }
            set
            {
                _writeOutPartCount = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Семь нозологий
        /// </summary>
        public bool IsSevenNosology
        {
            get
            {
                return _isSevenNosology;
            }
            set
            {
                _isSevenNosology = value;
            }
        }

        /// <summary>
        /// Срок действиия
        /// </summary>
        public Guid ExpirationDateId
        {
            get
            {
                // Release compares this id with the first entry of ExpirationDate to pick a
                // 1-month or 6-month term.
                return _expirationDateId;
            }
            set
            {
                _expirationDateId = value;
                Saved = false;
            }
        }

        public List<GuidRef> ExpirationDate
        {
            get
            {
                // Returns the shared list from ConstDirectory.Inst on every call; its first entry
                // selects the 1-month term in Release.
                return ConstDirectory.Inst.ExpirationDate;
            }
        }

        public List<ByteRef> FinanceSourceList
        {
            get
            {
                // Returns the shared list of finance sources from ConstDirectory.Inst.
                return ConstDirectory.Inst.FinSource;
            }
        }
        #endregion

    }
}
