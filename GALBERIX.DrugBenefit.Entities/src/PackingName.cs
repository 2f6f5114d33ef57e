/*
 * Editable directory entry for a packing name, held in the table named in TableMap. The setters of
 * Name and Deleted clear Saved only when the value actually changes. Save checks the name, writes
 * through DataProxy.SavePackingName with the current user's id, and sets Saved back to true. A new
 * entry has a null id until its first Save stores the id the proxy returns.
 */
using System;
using System.Runtime.Serialization;

using GALBERIX.ValidationErrors;
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Cправочник наименований упаковок
    /// </summary>
    /// <seealso cref="GALBERIX.DrugBenefit.Entities.Directory{T}"/>
    [CacheableDirectory(Int32.MaxValue)]
    [DataContract]
    [TableMap("gtbenefit.Наименование_упаковки")]
    public class PackingName : Directory<PackingName>
    {
        [DataMember]
        [FieldMap("id", true, true)]
        private Int32? _id;

        [DataMember]
        [FieldMap("Наименование")]
        private String _name;

        [DataMember]
        [FieldMap("deleted")]
        private Boolean _deleted;

        /// <summary>
        /// Boxes the nullable id, so an entry that has never been saved has a null Identifier.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        public Int32? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Конструктор, который нужен для чтения из базы данных.
        /// </summary>
        /// <param name="proxy"></param>
        public PackingName(IBenefitProxy proxy)
            : base(proxy)
        {
        }


        /// <summary>
        /// Конструктор для нового объекта.
        /// </summary>
        public PackingName()
        {

        }

        public void Save()
        {
            // A null or empty name stops the save before any proxy call, and Saved stays false.
            if (string.IsNullOrEmpty(_name))
            {
                throw new BusinessLogicException("Не задано наименование");
            }
            // Only a first save takes the returned id; later saves ignore the return value and
            // keep the existing id.
            if (!_id.HasValue)
            {
                _id = DataProxy.SavePackingName(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SavePackingName(this, User.Instance.UserId);
            }
            // Reached only when the proxy call returns without throwing.
            Saved = true;
        }

        public Boolean Deleted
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
