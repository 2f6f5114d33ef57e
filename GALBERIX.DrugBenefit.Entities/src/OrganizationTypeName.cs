/*
 * Cacheable directory entry from dbo.[Виды организаций], holding a nullable Guid id and a name.
 * Identifier returns the id, and changing the name marks the entry unsaved.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    using System.Runtime.Serialization;

    [DataContract]

    [CacheableDirectory(Int32.MaxValue)]
    [TableMap("dbo.[Виды организаций]")]
    public class OrganizationTypeName : Directory<OrganizationTypeName>
    {
        [DataMember]
        [FieldMap("Id", true, true)]
        protected Guid? _id;
        [DataMember]
        [FieldMap("Наименование")]
        protected String _name;

        public OrganizationTypeName(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        public OrganizationTypeName() : base(null){}

        public Guid? Id
        {
            get { return _id; }
        }

        public String Name
        {
            get { return _name; }
            set
            {
                this._name = value;
                // Every assignment sets Saved to false, even when the new name equals the old one.
                Saved = false;
            }
        }

        /// <summary>
        /// Boxing a Guid? with no value yields null, so an entry without an id has a null
        /// Identifier.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
    }
}
