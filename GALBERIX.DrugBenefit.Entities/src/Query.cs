/*
 * Holds a query request made of a target type, one condition and a maximum count. All three are
 * set once in a constructor and can only be read after that.
 */
using System;
using System.Collections.Generic;

namespace GALBERIX.DrugBenefit.Entities
{
    public class Query
    {
        private Type _type;
        private ICondition _condition;
        private int _maxCount;

        public Type Type 
        {
            get { return _type; }
        }

        public ICondition Condition
        {
            get { return _condition; }
        }

        public int MaxCount
        {
            get { return _maxCount; }
        }

        public Query(Type type, ICondition condition, int maxCount)
        {
            _type = type;
            _condition = condition;
            _maxCount= maxCount;
        }

        /// <summary>
        /// Wraps the given conditions in one AND operation. A null list leaves Condition null, and
        /// an empty list gives an AND with no conditions.
        /// </summary>
        public Query(Type type, IList<ICondition> conditions, int maxCount)
        {
            _type = type;
            _maxCount = maxCount;
            if (conditions != null)
            {
                _condition = new LogicalOperation(LogicalOperationType.And);
                ((LogicalOperation)_condition).Conditions.AddRange(conditions);
            }
        }

    }
}
