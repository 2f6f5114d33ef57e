using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Drug or INN entry carrying its remaining quantities; it has no table mapping, so it is
    /// filled by code and not read from a table.
    /// </summary>
    [DataContract]
    public class DrugNameWithCount : Directory<DrugNameWithCount>
    {
        #region Поля

        [DataMember]
        private int? _id = null;
        [DataMember]
        private int _groupId;
        [DataMember]
        private string _name = null;
        [DataMember]
        private string _latinName = null;
        [DataMember]
        private bool _isMnn;
        [DataMember]
        private int? _mnnId;
        /// <summary>
        /// Not a DataMember, so both quantities are lost when the entry is serialized.
        /// </summary>
        private decimal? _federalCount;
        private decimal? _regionalCount;
        #endregion

        #region Свойства
        /// <summary>
        /// Boxed nullable id; null until it is assigned.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        /// <summary>
        /// Возвращает или задает идентификатор ЛС
        /// </summary>
        public int? Id 
        { 
            get { return _id; } 
            set { _id = value; }
        }
        /// <summary>
        /// Возвращает или задает идентификатор группы
        /// </summary>
        public int GroupId 
        { 
            get { return _groupId; } 
            set { _groupId = value; }
        }
        /// <summary>
        /// Возвращает или задает название препарата
        /// </summary>
        public string Name 
        { 
            get { return _name; } 
            set { _name = value; }
        }
        /// <summary>
        /// Возвращает или задает код МНН по латыни
        /// </summary>
        public string LatinName 
        { 
            get { return _latinName; } 
            set { _latinName = value; }
        }
        /// <summary>
        /// Признак того, является ли данный элемент МНН или торговым наименованием
        /// </summary>
        public bool IsMnn 
        { 
            get { return _isMnn; } 
            set { _isMnn = value; }
        }
        /// <summary>
        /// Идентификатор МНН
        /// </summary>
        public int? MnnId 
        { 
            get { return _mnnId; } 
            set { _mnnId = value; }
        }

        /// <summary>
        /// Возвращает или задает остаток в федеральной закупке
        /// </summary>
        public decimal? FederalCount 
        { 
            get { return _federalCount; } 
            set{ _federalCount = value;}
        }

        /// <summary>
        /// Возвращает или задает остаток в областной закупке
        /// </summary>
        public decimal? RegionalCount 
        {
            get { return _regionalCount; }
            set { _regionalCount = value; }
        }
        #endregion

        #region Конструкторы
        /// <summary>
        /// Создает новый экземпляр класса DrugNameWithCount
        /// </summary>
        /// <param name="proxy">прокси для соединения с БД</param>
        public DrugNameWithCount(IBenefitProxy proxy) 
            : base(proxy)
        {
        }

        /// <summary>
        /// Parameterless constructor for deserialization; no proxy is set.
        /// </summary>
        public DrugNameWithCount()
        { }

        #endregion
    }

}
