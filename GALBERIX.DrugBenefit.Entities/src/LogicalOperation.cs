/*
 * Combines child conditions under one operation type (And, Or or Not) into a tree that can be
 * cloned, compared and printed. The type is fixed by the constructor. Children are appended
 * through the Conditions list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Реализация сложного условия соединением условий логическими операциями И, ИЛИ и Не
    /// </summary>
    [DataContract]
    public class LogicalOperation : ICondition, ICloneable
    {                                   
        [DataMember] private LogicalOperationType _type;

        /// <summary>
        /// Тип операции
        /// </summary>
        public LogicalOperationType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Набор условий
        /// </summary>
        public List<ICondition> Conditions
        {
            get { return _conditions; }
        }

        [DataMember] private List<ICondition> _conditions = new List<ICondition>();

        /// <summary>
        /// Конструктор сложного условия без набора условий
        /// </summary>
        public LogicalOperation(LogicalOperationType type)
        {
            _type = type;
        }
        /// <summary> Копирует отношение </summary>
        public object Clone()
        {
            // Each child is copied through its own Clone, so nested operations are copied to any
            // depth and changing the copy leaves the original alone.
            LogicalOperation lo = new LogicalOperation(_type);
            foreach (ICondition condition in _conditions)
            {
                lo.Conditions.Add((ICondition)condition.Clone());
            }
            return lo;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // A one-child operation of any type except Not counts as equal to that single
            // Condition, by delegating to the child's Equals.
            if (obj is Condition)
            {
                return _conditions != null && _conditions.Count == 1 && _type != LogicalOperationType.Not && _conditions[0].Equals(obj);
            }
            if (obj.GetType() != GetType()) return false;
            LogicalOperation lo = (LogicalOperation)obj;
            
            if (_conditions == null && lo.Conditions == null) return true;
            if (_conditions == null && lo.Conditions != null) return false;
            if (_conditions != null && lo.Conditions == null) return false;
            if (_conditions.Count != lo.Conditions.Count) return false;
            // Order is ignored, so [a, b] equals [b, a]. Both sides must have the same count and
            // every element must find a match on the other side. Matches are not used up, so [a,
            // a, b] and [a, b, b] also compare equal.
            foreach (ICondition condition in _conditions)
            {
                bool hasEqual = false;
                foreach (ICondition condition1 in lo.Conditions)
                {
                    if (condition.Equals(condition1))
                    {
                        hasEqual = true;
                        break;
                    }
                }
                if (!hasEqual) return false;
            }

            foreach (ICondition condition in lo.Conditions)
            {
                bool hasEqual = false;
                foreach (ICondition condition1 in _conditions)
                {
                    if (condition1.Equals(condition))
                    {
                        hasEqual = true;
                        break;
                    }
                }
                if (!hasEqual) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Вывод строкового значения условия
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (_conditions != null && _conditions.Count > 0)
            {
                // Nesting is shown by replacing each newline in a child's text with newline plus
                // tab. For an And holding a and an Or of x, the child text "Or:\n\tx\n" becomes
                // "\tOr:\n\t\tx\n\t\n". The cleanup below then turns the stray "\t\n" and the
                // blank line it leaves into a single newline.
                string result = _type + ":\n";
                foreach (ICondition condition in _conditions)
                {
                    result += "\t" + condition.ToString().Replace("\n", "\n\t") + "\n";
                }
                result = result.Replace("\t\n", "\n").Replace("\n\n", "\n").Replace("\n\n", "\n");     
                return result;
            }
            // With no conditions the result is an empty string, not the operation type's name.
            return string.Empty;
        }
    }
}
