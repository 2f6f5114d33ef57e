using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// The KnownType entries let WCF serialize list values, such as the set for an In comparison,
    /// inside the object-typed Value. Other collection types would fail to serialize.
    /// </summary>
    [DataContract]
    [KnownType(typeof(System.Collections.Generic.List<System.Guid>))]
    [KnownType(typeof(System.Collections.Generic.List<int>))]
    [KnownType(typeof(System.Collections.Generic.List<string>))]
    [KnownType(typeof(System.Collections.Generic.List<byte>))]
    public class Condition : ICondition, ICloneable
    {
        [DataMember]
        private string _fieldName;
        [DataMember]
        private Comparison _comparison;
        [DataMember]
        private object _value;

        /// <summary>
        /// Возвращает или задает имя поля в базе данных, по которому будет выполняться сравнение
        /// </summary>
        public string FieldName
        {
            // Holds the entity's field name, such as "_id", not the database column name.
            get { return _fieldName; }
            set
            {
                // An empty or null name is rejected on assignment, so the constructor can never
                // build a condition without a field.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("Не задано имя поля для сравнения", (Exception)null);

                _fieldName = value;
            }
        }

        /// <summary>
        /// Возвращает или задает операцию сравнения
        /// </summary>
        public Comparison Comparison
        {
            get { return _comparison; }
            set
            {
                // Allowed Comparison values run from 0 to 6.
                if ((int)value < 0 || (int)value > 6)
                    throw new ArgumentOutOfRangeException("Указана несуществующая операция сравнения", (Exception)null);

                _comparison = value;
            }
        }

        /// <summary>
        /// Возвращает или задает значение, по которому будет выполняться сравнение
        /// </summary>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }


        /// <summary>
        /// Конструктор на основе имени поля, операции сравнения и значения
        /// </summary>
        /// <param name="fieldName">Имя поля в базе данных</param>
        /// <param name="comparison">Операция сравнения</param>
        /// <param name="value">Значение, по которому будет выполняться сравнение</param>
        public Condition(string fieldName, Comparison comparison, object value)
        {
            // Assigning through the properties applies the setter checks during construction.
            this.FieldName = fieldName;
            this.Comparison = comparison;
            this.Value = value;
        }

        /// <summary>
        /// Сравнивает текущую условие с заданным
        /// </summary>
        /// <param name="obj">Условие, которое будет сравниваться с текущим</param>
        /// <returns>Равны или неравны объекты</returns>
        public override bool Equals(object obj)
        {
            // A LogicalOperation handles the comparison itself, so the decision is handed to its
            // Equals.
            if (obj is LogicalOperation)
            {
                return obj.Equals(this);
            }
            else
            {
                // The exact runtime type must match, so a subclass never equals a base Condition.
                if(!obj.GetType().Equals(this.GetType()))
                    return false;

                Condition cond = (Condition)obj;

                if (_fieldName != cond._fieldName)
                    return false;

                if (_comparison != cond._comparison)
                    return false;

                // Two null values count as equal. When only the other value is null, the check
                // falls through to Equals, which returns false.
                if(_value == null && cond._value != null)
                    return false;
                if(_value == null && cond._value == null)
                    return true;
                if(!_value.Equals(cond._value))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Uses the reference hash, so two equal conditions can have different hash codes. Do not
        /// use Condition as a key in a hash set or dictionary.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Создает глубокую копию класса
        /// </summary>
        /// <returns>Созданный клон</returns>
        public object Clone()
        {
            // Strings are copied one by one. Other values are deep-copied only if they implement
            // ICloneable; otherwise the same instance is shared with the clone.
            if (_value is string)
            {
                return new Condition(string.Copy(_fieldName), _comparison, string.Copy((string)_value));
            }
            else
            {
                if (_value is ICloneable)
                {
                    return new Condition(string.Copy(_fieldName), _comparison, ((ICloneable)_value).Clone());
                }
                else
                {
                    return new Condition(string.Copy(_fieldName), _comparison, _value);
                }
            }
        }

        public override string ToString()
        {
            // Gives a readable form for logging. For example, ("_id", Equal, 5) becomes "_id Equal
            // 5", and a null value is shown as NULL.
            return _fieldName + " " + _comparison.ToString() + " " + (_value != null ? _value.ToString() :"NULL");
        }
    }
}
