/*
 * Models one drug entry of the gtbenefit.ЛС table and carries it over a data contract. Each mapped
 * field is filled from the column named in its FieldMap, and most property setters clear Saved so
 * the object is known to differ from storage. Save checks the attribute rules first. It then hands
 * the object to DataProxy.SaveDrug with the current user's id, keeps the id returned for a new
 * record, and sets Saved back to true. The class is marked as a cacheable directory with a timeout
 * of 600.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// ЛС
    /// </summary>
    [TableMap("gtbenefit.ЛС")]
    [CacheableDirectory(timeout: 600)]
    [DataContract]
    public class Drug : Directory<Drug>
    {
        #region поля

        [DataMember]
        [FieldMap("id", true, true)]
        private int? _id;

        [DataMember]
        [FieldMap("Наименование_ЛС_ID")]
        private int _nameId;

        [DataMember]
        [FieldMap("Группа_ЛС_ID")]
        private int _groupId;

        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        /// <summary>
        /// Код ЛС
        /// </summary>
        [DataMember]
        [FieldMap("Код")]
        private string _code = "0";

        [DataMember]
        [FieldMap("Дозировка")]
        private string _dosage;

        /// <summary>
        /// Фасовка
        /// </summary>
        [DataMember]
        [FieldMap("Фасовка")]
        private int _packing = 1;

        [DataMember]
        [FieldMap("Наименование_упаковки_ID")]
        private int? _packingNameId;

        /// <summary>
        /// Protected rather than private, so a derived class can write it directly, which leaves
        /// Saved as it is, unlike going through PartCount.
        /// </summary>
        [DataMember]
        [FieldMap("Количество_частей")]
        protected int? _partCount;

        [DataMember]
        [FieldMap("Фармакологическая_группа_ID")]
        private int? _pharmacologicalGroupId;

        [DataMember]
        [FieldMap("Лекарственная_форма_ID")]
        private int? _dosageFormId;

        [DataMember]
        [FieldMap("Производитель_ID")]
        private Guid? _producerId;

        [DataMember]
        [FieldMap("Страна_ID")]
        private Guid? _countryId;

        /// <summary>
        /// Has no FieldMap and no DataMember, so it is not part of the serialized contract.
        /// JoinWith names CountryId and Name as the source of its value, which is read back through
        /// the setter-less CountryName.
        /// </summary>
        [JoinWith("CountryId", "Name")]
        public string _countryName;

        /// <summary>
        /// Defaults to 1. The byte type itself does not restrict it to the values listed in the
        /// Type summary.
        /// </summary>
        [DataMember]
        [FieldMap("Список")]
        private byte _type = 1;

        [DataMember]
        [FieldMap("isEssential")]
        private bool _isEssential;

        [DataMember]
        [FieldMap("PurchaseGroupId")]
        private int _purchaseGroupId;

        [DataMember]
        [FieldMap("PharmGroup665Id")]
        private int? _pharmGroup665Id;

        [DataMember]
        [FieldMap("Удален")]
        private bool _deleted;

        #endregion

        #region защищенные члены

        /// <summary>
        /// Boxes the nullable id, so a drug that has never been saved reports a null identifier.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        #endregion

        #region свойства

        public int? Id
        {
            get { return _id; }
            // Unlike the other setters, this one leaves Saved untouched. Save also writes this
            // field itself when it inserts a new drug.
            set { _id = value; }
        }

        /// <summary>
        /// Наименование ЛС
        /// </summary>
        public int NameId
        {
            get { return _nameId; }
            set
            {
                _nameId = value;
                // Clearing Saved marks the object as changed since the last Save, which sets it
                // back to true. The other mapped setters follow the same pattern.
                Saved = false;
            }
        }

        /// <summary>
        /// Группа ЛС
        /// </summary>
        public int GroupId
        {
            get { return _groupId; }
            set
            {
                _groupId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Наименование и дозировка
        /// </summary>
        public string NameWithDosage
        {
            // Joins name and dosage. For example, Name "Парацетамол" and Dosage "500 мг" give
            // "Парацетамол (500 мг)". A null dosage still leaves the brackets: "Парацетамол ()".
            get { return _name + " (" + _dosage + ")"; }
        }

        /// <summary>
        /// Код
        /// </summary>
        public string Code
        {
            get { return _code; }
            set
            {
                _code = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Дозировка
        /// </summary>
        public string Dosage
        {
            get { return _dosage; }
            set
            {
                _dosage = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Фасовка
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Exclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Фасовка должна быть больше 0")]
        public int Packing
        {
            // The field starts at 1, so a new drug passes the range rule that Save checks. The
            // lower bound 0 is exclusive and the upper bound is ignored, so 0 or any negative
            // value fails and any value from 1 up passes.
            get { return _packing; }
            set
            {
                _packing = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Идентификатор наименования упаковки
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задано наименование упаковки")]
        public int? PackingNameId
        {
            get { return _packingNameId; }
            set
            {
                _packingNameId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Количество частей
        /// </summary>
        [Field("Кол-во частей")]
        public int? PartCount
        {
            get { return _partCount; }
            set
            {
                _partCount = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Идентификатор фармакологической группы
        /// </summary>
        public int? PharmacologicalGroupId
        {
            get { return _pharmacologicalGroupId; }
            set
            {
                _pharmacologicalGroupId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Идентификатор лекарственной фармы
        /// </summary>
        public int? DosageFormID
        {
            get { return _dosageFormId; }
            set
            {
                _dosageFormId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Идентификатор производителя
        /// </summary>
        public Guid? ProducerId
        {
            get { return _producerId; }
            set
            {
                _producerId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Идентификатор страны
        /// </summary>
        [Association(typeof(Country), "Id")]
        public Guid? CountryId
        {
            get { return _countryId; }
            set
            {
                _countryId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Наименование страны
        /// </summary>
        public string CountryName
        {
            // Read-only: the value comes from the joined country row, and setting CountryId does
            // not change it.
            get { return _countryName; }
        }

        /// <summary>
        /// Список в котором участвует данный ЛС (1 - основной список, 2 - дополнительный)
        /// </summary>
        public byte Type
        {
            get { return _type; }
            set
            {
                _type = value;
                Saved = false;
            }
        }

        public bool IsEssential
        {
            get { return _isEssential; }
            set
            {
                _isEssential = value;
                Saved = false;
            }
        }

        public int PurchaseGroupId
        {
            get { return _purchaseGroupId; }
            set
            {
                _purchaseGroupId = value;
                Saved = false;
            }
        }

        public int? PharmGroup665Id
        {
            get { return _pharmGroup665Id; }
            set
            {
                _pharmGroup665Id = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Информация об удалении
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                // Unlike the other mapped setters, this one leaves Saved unchanged.
                _deleted = value;
            }
        }

        #endregion

        public Drug(IBenefitProxy proxy)
            : base(proxy)
        { }

        public Drug()
        { }

        /// <summary>
        /// Сохранить данный объект в хранилище
        /// </summary>
        public void Save()
        {
            // Runs the default rule set, which covers the Packing range and the PackingNameId
            // not-null rules. Rules tied to a named rule set are not checked here.
            ValidationResults validationResults = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate<Drug>(this);
            // Any failure stops the save before the proxy is called, and the exception carries all
            // the validation results.
            if (!validationResults.IsValid) { throw new BusinessLogicException(validationResults); }
            // A null id means the drug has not been stored yet, so the id returned by SaveDrug is
            // kept. For a drug that already has an id, the return value is ignored.
            if (!this._id.HasValue)
            {
                this._id = DataProxy.SaveDrug(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveDrug(this, User.Instance.UserId);
            }
            // Set only after the proxy call returns, so a save that throws leaves Saved as it was.
            Saved = true;
        }
    }
}
