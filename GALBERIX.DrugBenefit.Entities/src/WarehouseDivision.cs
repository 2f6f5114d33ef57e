/*
 * Declares two types: the CacheableDirectory attribute and the warehouse division entity. The
 * attribute stores a timeout of 10 by default, or the value given. The entity maps a named
 * division belonging to a subdivision, with a deletion flag. Only Name is writable, and every
 * assignment to it clears Saved, even when the value is unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Internal to this assembly; PharmTerGroup applies it with 3600.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    internal class CacheableDirectoryAttribute : Attribute
    {
        private int _timeout;
        public CacheableDirectoryAttribute() : this(10) { }
        public CacheableDirectoryAttribute(int timeout)
        {
            _timeout = timeout;
        }
        public int TimeOut
        {
            get { return _timeout; }
        }
    }

    /// <summary>
    /// Отделение склада.
    /// </summary>
    [Cacheable]
    [DataContract]
    [TableMap("[synoro].[Отдел_склада]")]
    public class WarehouseDivision : Directory<WarehouseDivision> 
    {
        [DataMember] [FieldMap("Id", true, true)]
        protected int? _id;
        [DataMember] [FieldMap("Наименование")]
        protected string _name;
        [DataMember] [FieldMap("Подразделение_ID")]
        protected Guid _subdivisionId;
        [DataMember] [FieldMap("Удален")]
        protected bool _deleted;

        /// <summary>
        /// конструктор         
        /// </summary>
        public WarehouseDivision() : base(null) { }

        public override object Identifier { get { return _id; } }

        public int? Id { get { return _id; } }
        public string Name { get { return _name; } set { _name = value; Saved = false; } }
        public Guid SubdivisionId { get { return _subdivisionId; } }
        public bool Deleted { get { return _deleted; } }

    }
}
