using System;
using System.Linq;
using System.IO;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Лекарственное средство для отображения (shema based)
    /// </summary>
    [DataContract]
    [Cacheable(3600)]
    [TableMap("[gtbenefit].[VW_ЛС]")]
    public class DrugView : Directory<DrugView>, IEntityView
    {
        /// <summary>
        /// УИД
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        private int _id;
        /// <summary>
        /// УИД группы
        /// </summary>
        [FieldMap("Группа_ЛС_ID")]
        [DataMember]
        private int _groupId;
        /// <summary>
        /// Код
        /// </summary>
        [DataMember]
        [FieldMap("Код")]
        private string _code;
        /// <summary>
        /// Наименование
        /// </summary>
        [DataMember]
        [FieldMap("Наименование")]
        private string _name;
        /// <summary>
        /// УИД торгового наименования
        /// </summary>
        [DataMember]
        [FieldMap("Наименование_ЛС_ID")]
        private int _drugNameId;
        /// <summary>
        /// Латинское наименование
        /// </summary>
        [JoinWith("DrugNameId", "LatinName")]
        public string _latinName;
        /// <summary>
        /// Концентрация
        /// </summary>
        [DataMember]
        [FieldMap("Дозировка")]
        private string _dosageOnly;
        /// <summary>
        /// Фасовка
        /// </summary>
        [FieldMap("Фасовка")]
        [DataMember]
        private int? _packing;
        /// <summary>
        /// Список БС/РС
        /// </summary>
        [FieldMap("Список")]
        [DataMember]
        private byte _type;
        /// <summary>
        /// Производитель
        /// </summary>
        [JoinWith("ProducerId", "FullName")]
        public string _producer;
        /// <summary>
        /// УИД производителя
        /// </summary>
        [DataMember]
        [FieldMap("Производитель_ID")]
        private Guid? _producerId;
        /// <summary>
        /// Наименование упаковки
        /// </summary>
        [DataMember]
        [FieldMap("Наименование_упаковки")]
        protected string _measureUnit;
        /// <summary>
        /// Количество долей в упаковке лекарственного средства
        /// </summary>
        [DataMember]
        [FieldMap("Количество_частей")]
        protected int? _partCount;
        /// <summary>
        /// ЖВНЛП?
        /// </summary>
        [DataMember]
        [FieldMap("isEssential")]
        private bool _isEssential;
        /// <summary>
        /// Удален?
        /// </summary>
        [DataMember]
        [FieldMap("Удален")]
        private bool _deleted;


        /// <summary>
        /// Первичный ключ
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        /// <summary>
        /// УИД ЛС
        /// </summary>
        public int Id
        {
            get { return _id; }
        }
        /// <summary>
        /// УИД группы ЛС
        /// </summary>
        public int GroupId
        {
            get { return _groupId; }
        }
        public string Code
        {
            get { return _code; }
        }
        [Field("Код")]
        public long NumCode
        {
            // A code that is null, empty or not numeric parses to 0. Otherwise leading zeros are
            // dropped, so "00125" gives 125. The "Код" column is bound here and not to Code, so it
            // sorts numerically.
            get
            {
                long intcode; 
                long.TryParse(_code, out intcode);
                return intcode;
            }
        }
        /// <summary>
        /// Наименование
        /// </summary>
        [Field("Наименование")]
        public string Name
        {
            get
            {
                return _name;
            }
        }
        /// <summary>
        /// УИД торгового наименования
        /// </summary>
        [Association(typeof(DrugName), "Id")]
        public int DrugNameId
        {
            get { return _drugNameId; }
        }
        /// <summary>
        /// Наименование и дозировка
        /// </summary>
        public string NameWithDosage
        {
            // Name, one space, then Dosage. A null name still leaves the leading space.
            get { return _name + " " + Dosage; }
        }
        /// <summary>
        /// Латинское наиминование
        /// </summary>
        [Field("Латинское наименование")]
        public string LatinName
        {
            // _latinName and _producer are filled through JoinWith and have no DataMember. Data
            // contract serialization therefore does not carry them.
            get { return _latinName; }
        }
        /// <summary>
        /// Дозировка/фасовка
        /// </summary>
        [Field("Дозировка/фасовка")]
        public string Dosage
        {
            // The packing is appended only when present. "10 мг" with packing 20 gives "10 мг
            // №20", and with no packing it gives just "10 мг". A null dosage concatenates as
            // empty.
            get { return this._dosageOnly +  (this._packing.HasValue ? " №" + this._packing.ToString() : ""); }
        }
        /// <summary>
        /// Концентрация
        /// </summary>
        public string DosageOnly
        {
            get { return _dosageOnly; }
        }
        /// <summary>
        /// Фасовка
        /// </summary>
        public int? Packing
        {
            get
            {
                return this._packing;
            }
        }
        /// <summary>
        /// Список БС/РС
        /// </summary>
        public byte Type
        {
            get
            {
                return this._type;
            }
        }
        /// <summary>
        /// Наим. бюджета
        /// </summary>
        [Field("Бюджет")]
        public string TypeString
        {
            // Code 1 is regional and 2 is federal. Any other value, including 0, is shown as both
            // lists.
            get
            {
                if (_type == 1)
                    return "Региональный список";
                if (_type == 2)
                    return "Федеральный список";
                return "Оба списка";
            }
        }
        /// <summary>
        /// Производитель
        /// </summary>
        [Field("Производитель")]
        public string Producer
        {
            get
            {
                return this._producer;
            }
        }
        /// <summary>
        /// УИД производителя
        /// </summary>
        [Association(typeof(Organization), "Id")]
        public Guid? ProducerId
        {
            get { return _producerId; }
        }
        /// <summary>
        /// Наименование упаковки
        /// </summary>
        [Field("Наим. упаковки")]
        public string MeasureUnit
        {
            get { return _measureUnit; }
        }
        /// <summary>
        /// Количество долей в упаковке лекарственного средства
        /// </summary>
        [Field("Кол-во частей")]
        public int? PartCount
        {
            get { return _partCount; }
        }
        /// <summary>
        /// ЖВНЛП
        /// </summary>
        [Field("ЖВНЛС")]
        public bool IsEssential
        {
            get { return _isEssential; }
        }
        /// <summary>
        /// Удален?
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="proxy"></param>
        public DrugView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// конструктор
        /// </summary>
        public DrugView()
        {
        }

        /// <summary>
        /// Looks up the full Drug by this id. It returns null unless exactly one row matches.
        /// </summary>
        public Entity GetExtendEntity()
        {
            List<Drug> drug = Drug.Get(this.DataProxy, new Condition("_id", Comparison.Equal, _id));
            return drug.Count == 1 ? drug.ElementAt(0) : null;
        }

        /// <summary>
        /// This must stay in step with the type that GetExtendEntity returns.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(Drug);
        }
    }
}
