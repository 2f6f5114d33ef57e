/*
 * Holds a directory entry for a pharmacological group, with a name, an order number and a deletion
 * mark. The Name, Number and Deleted setters clear Saved only when the value really changes. Save
 * checks the name, then inserts or updates through the data proxy and marks the entry as saved.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    //Новая фарминтернациональная классификация (ATC) 665
    [CacheableDirectory(3600)]
    [TableMap("gtbenefit.PharmacologicalGroup_665")]
    [DataContract]
    public class PharmacologicalGroup665: Directory<PharmacologicalGroup665>
    {
        /// <summary>
        /// Stays null until the first Save stores the key returned by the proxy.
        /// </summary>
        [FieldMap("id", true, true)]
        [DataMember]
        private Int32? _id;

        [DataMember]
        [FieldMap("name")]
        private string _name;

        [DataMember]
        [FieldMap("number")]
        private Int32 _number;

        [FieldMap("deleted")]
        [DataMember]
        private Boolean _deleted;

        /// <summary>
        /// Возвращает идентификатор сущности
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

       /// <summary>
        /// Идентификатор 
       /// </summary>
        public Int32? Id
        {
            get { return _id; }
            set { 
                _id = value;
               }
        }
        
        /// <summary>
        /// Наименование группы
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Assigning the same name again leaves Saved unchanged.
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        ///  Номер по порядку
        /// </summary>
        public Int32 Number
        {
            get { return _number; }
            set{
                if (_number != value)
                {
                    _number = value;
                    Saved = false;
                }
               }
        }
		
          public PharmacologicalGroup665(IBenefitProxy proxy) : base(proxy) { }

        public PharmacologicalGroup665()
        { }

        public void Save()
        {
            // Throws before any proxy call, so a nameless group is never sent for saving.
            if (string.IsNullOrEmpty(_name))
            {
                throw new GALBERIX.ValidationErrors.BusinessLogicException("Не задано наименование");
            }

            // With no id, the proxy's return value becomes the id. With an id, the same proxy call
            // is made and its result is ignored.
            if (!_id.HasValue)
            {
                _id = DataProxy.SavePharmacologicalGroup665(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SavePharmacologicalGroup665(this, User.Instance.UserId);
            }

            // Reached only if the proxy call did not throw, so Saved = true follows a completed
            // call.
            Saved = true;
        }

        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                 // Saved is cleared only on an actual change. The Id setter never
                 // clears it.
                 if (_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }
        }
    }
}
