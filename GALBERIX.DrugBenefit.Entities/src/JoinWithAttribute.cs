/*
 * Attribute holding two names, IdField and ValueField, which are set once in the constructor and
 * then exposed read-only. It applies to fields only, allows at most one per field, and is not
 * inherited.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    internal class JoinWithAttribute : Attribute
    {
        private String _idField;
        private String _valueField;

        public String IdField
        {
            get { return _idField; }
        }

        public String ValueField
        {
            get { return _valueField; }
        }

        public JoinWithAttribute(String idField, String valueField)
        {
            _idField = idField;
            _valueField = valueField;
        }
    }
}
