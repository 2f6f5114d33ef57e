/*
 * A country directory entry mapped to table dbo.Страны. It holds a nullable Guid key and a name,
 * is serialized as a data contract, and is tagged CacheableDirectory with Int32.MaxValue.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    [TableMap("dbo.Страны")]
    [CacheableDirectory(Int32.MaxValue)]
    public class Country : Directory<Country>
    {   
        [DataMember]
        [FieldMap("id", true, true)]
        private Guid? _id;

        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        /// <summary>
        /// Returns the same `_id` that `Id` exposes, boxed as an object, so it is null while no id
        /// has been assigned.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        public Guid? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Country(IBenefitProxy proxy) : base(proxy)
        { }

        public Country()
        {}
    }
}
