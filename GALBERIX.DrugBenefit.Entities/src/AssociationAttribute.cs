/*
 * Marks a property as a link to another entity, storing that entity's type and the name of its id
 * field. Both values are fixed by the constructor and are read-only afterwards; each property can
 * carry the attribute only once, and subclasses do not inherit it.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Определяет классом атрибут являющийся связью
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    class AssociationAttribute : Attribute
    {
        private Type _entityType;
        public Type EntityType
        {
            get { return _entityType; }
        }

        private string _idField;
        public string IdField
        {
            get { return _idField; }
        }

        public AssociationAttribute(Type entityType, string idField)
        {
            _entityType = entityType;
            _idField = idField;
        }
    }
}
