using System;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Единица измерения ЛС
    /// </summary>
    [TableMap("[dbo].[Единицы измерения]")]
    [Cacheable]
    [DataContract]
    public class DrugMeasure : Directory<DrugMeasure>
    {
        /// <summary>
        /// Первичный ключ
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected Guid _id;
        /// <summary>
        /// Наименование
        /// </summary>
        [FieldMap("Наименование")]
        [DataMember]
        protected string _name;

        /// <summary>
        /// Первичный ключ
        /// </summary>
        public override object Identifier
        {
            // The Guid key is boxed, so Identifier is never null. An unloaded instance reports
            // Guid.Empty.
            get { return _id; }
        }
        /// <summary>
        /// Read-only. Units come only from the cached directory table.
        /// </summary>
        public Guid Id
        {
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// Наим. единицы измерения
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
        /// Конструктор
        /// </summary>
        /// <param name="proxy"></param>
        public DrugMeasure(IBenefitProxy proxy)
            : base(proxy)
        {
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        public DrugMeasure()
        {
        }
    }
}
