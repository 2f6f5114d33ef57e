/*
 * Cacheable directory entry for a purchase type with a name, a price range and a deleted flag.
 * Each setter marks the object unsaved only when the value really changes. Save checks the name,
 * writes through DataProxy on behalf of the current user, and marks the object saved again. The id
 * is set once, by the first save.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Класс: вид закупки
    /// </summary>
    [TableMap("[gtbenefit].[Вид_закупки]")]
    [Cacheable(10000)]
    [DataContract]
    public class PurchaseType : Directory<PurchaseType>
    {
        #region Fileds
        /// <summary>
        /// Null until the first successful Save assigns the id returned by the proxy. Identifier
        /// and Id both read this value.
        /// </summary>
        [DataMember]
        [FieldMap("id", true, true)]
        protected int? _id;
        [FieldMap("Наименование")]
        [DataMember]
        protected string _name;

        [FieldMap("MinPrice")]
        [DataMember]
        protected decimal _minPrice;

        [FieldMap("MaxPrice")]
        [DataMember]
        protected decimal _maxPrice;

        [FieldMap("deleted")]
        [DataMember]
        private bool _deleted;

        #endregion

        #region Propreties
        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Comparing first means that assigning the same name again does not flag a pending
                // change. The price and Deleted setters follow the same pattern.
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        public Decimal MinPrice
        {
            get { return _minPrice; }
            set
            {
                if (_minPrice != value)
                {
                    _minPrice = value;
                    Saved = false;
                }
            }

        }

        public Decimal MaxPrice
        {
            get { return _maxPrice; }
            set
            {
                if (_maxPrice != value)
                {
                    _maxPrice = value;
                    Saved = false;
                }
            }
        }

        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                if (_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }
        }
        #endregion
        public void Save()
        {
            // A null or empty name stops the save before any proxy call. A name made only of
            // spaces passes this check.
            if (string.IsNullOrEmpty(_name)) throw new BusinessLogicException("Не задано наименование");

            // A new record takes the id returned by SavePurchaseType. An existing record calls the
            // same method and ignores its result.
            if (!_id.HasValue) _id = DataProxy.SavePurchaseType(this, User.Instance.UserId);
            else DataProxy.SavePurchaseType(this, User.Instance.UserId);
            // Reached only if the proxy call did not throw, so a failed save leaves Saved as it
            // was.
            Saved = true;
        }
    }
}
