/*
 * Holds one pharmacological group record: a name, a deleted flag and a nullable key. The Name and
 * Deleted setters mark the record unsaved when they change it, and Save checks the name, writes
 * the record through DataProxy, and then marks it saved again.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Pharmacological group list, cached for 3600 seconds; a null Id marks a record not yet saved.
    /// </summary>
    [DataContract]
    [TableMap("gtbenefit.Фармакологическая_группа")]
    [CacheableDirectory(3600)]
    public class PharmacologicalGroup : Directory<PharmacologicalGroup>
    {
        [DataMember]
        [FieldMap("id", true, true)]
        private Int32? _id;
        [DataMember]
        [FieldMap("Наименование")]
        private String _name;
        [FieldMap("deleted")]
        [DataMember]
        private bool _deleted;

        public override object Identifier
        {
            get { return _id; }
        }

        public Int32? Id
        {
            get { return _id; }
            // Unlike Name and Deleted, assigning Id does not clear Saved.
            set { _id = value; }
        }

        public String Name
        {
            get { return _name; }
            set
            {
                // Assigning the current value again leaves Saved as it is.
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        public PharmacologicalGroup(IBenefitProxy proxy)
            : base(proxy)
        { }
        public PharmacologicalGroup() { }

        /// <summary>
        /// Rejects an empty name; on the first save, the id returned by the data service becomes
        /// this record's Id.
        /// </summary>
        public void Save()
        {
            // A null or empty name throws before any call to DataProxy, so Saved keeps its
            // previous value.
            if (string.IsNullOrEmpty(_name))
                throw new BusinessLogicException("Не задано наименование");

            if (!_id.HasValue)
                _id = DataProxy.SavePharmacologicalGroup(this, DrugBenefit.Entities.User.Instance.UserId);
            else
                DataProxy.SavePharmacologicalGroup(this, DrugBenefit.Entities.User.Instance.UserId);

            // This line runs only if the proxy call above returned without throwing.
            Saved = true;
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
    }
}
