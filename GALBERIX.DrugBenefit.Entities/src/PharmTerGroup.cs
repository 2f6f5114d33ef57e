/*
 * Represents a group with an id, code and name, read from the table named in TableMap and tagged
 * with CacheableDirectory at 3600. Code and Name clear Saved only when the new value differs, so
 * reassigning the same text leaves the entity saved. Setting Id never touches Saved.
 */
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [CacheableDirectory(3600)]
    [DataContract]
    [TableMap("synoro.pharm_ter_group")]
    public class PharmTerGroup : Directory<PharmTerGroup>
    {
        [DataMember] [FieldMap("id", true, true)]
        private int? _id;
        [DataMember] [FieldMap("code")]
        private string _code;
        [DataMember] [FieldMap("name")]
        private string _name;


        #region properties

        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Code
        {
            get { return _code; }
            set { if (_code != value) { _code = value; Saved = false; } }
        }

        public string Name
        {
            get { return _name; }
            set { if (_name != value) { _name = value; Saved = false; } }
        }

        #endregion
    
        #region ctors

        public PharmTerGroup(IBenefitProxy proxy) : base(proxy) { }

        /// <summary>
        /// Unlike the proxy constructor, this one calls the base class's parameterless constructor
        /// instead of passing a proxy.
        /// </summary>
        public PharmTerGroup() {}

        #endregion
    
    }
}
