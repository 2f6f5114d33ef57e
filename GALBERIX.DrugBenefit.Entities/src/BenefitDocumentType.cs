/*
 * Describes a benefit document type as a read-only entry mapped to the "Виды документов на льготу"
 * table and marked for directory caching with an Int32.MaxValue argument. It exposes a Guid key, a
 * name and a regional-budget availability flag, all through getters only.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Виды документов на льготу
    /// </summary>
    [DataContract]
    [CacheableDirectory(Int32.MaxValue)]
    [TableMap("dbo.[Виды документов на льготу]")]
    public class BenefitDocumentType : Directory<BenefitDocumentType>
    {
        #region поля

        /// <summary>
        /// There is no setter and no public constructor argument, so instances get their values
        /// only through loading.
        /// </summary>
        [DataMember]
        [FieldMap("id", true, true)]
        private Guid _id;

        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        [DataMember]
        [FieldMap("Доступен_для_регионального_бюджета")]
        private bool _availableForRegBudget;

        #endregion

        #region защищенные члены

        /// <summary>
        /// Returns the same _id as Id, boxed as object, so both properties always agree.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        #endregion

        #region свойства

        public Guid Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Mirrors the Доступен_для_регионального_бюджета column and has no setter.
        /// </summary>
        public bool AvailableForRegBudget
        {
            get { return _availableForRegBudget; }
        }

        #endregion

        public BenefitDocumentType(IBenefitProxy proxy)
            : base(proxy)
        { }

        public BenefitDocumentType ()
            : base()
        { }
    }
}
