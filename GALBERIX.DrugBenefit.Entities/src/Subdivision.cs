/*
 * Maps a Cacheable, data-contract directory entry for a subdivision belonging to an organization
 * onto the dbo.Подразделения table. Its id and organization id are read-only, and only its name
 * can be edited.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [Cacheable]
    [DataContract]
    [TableMap("dbo.Подразделения")]
    public class Subdivision : Directory<Subdivision>
    {
        [FieldMap("Id")]
        [DataMember]
        protected Guid? _id;

        [DataMember]
        [FieldMap("Наименование")]
        protected string _name;

        [FieldMap("Организации ID")]
        [DataMember]
        protected Guid _organizationId;

        public override object Identifier
        {
            get { return _id; }
        }

        public Subdivision() : base(null) { }

        public Guid? Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
            // Saved is cleared on every set, even when the new name equals the old one.
            set
            {
                _name = value;
                Saved = false;
            }
        }

        public Guid OrganizationId
        {
            get { return _organizationId; }
        }
    }
}
