/*
 * Decides whether two `Query` objects are the same. They match when `Type` and `MaxCount` are
 * equal and their `Condition`s are both null or equal by `Condition.Equals`. The hash uses only
 * `Type`, which stays consistent because equal queries always share a `Type`.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace GALBERIX.DrugBenefit.Entities
{
    class QueryEqualityComparer : IEqualityComparer<Query>
    {
        #region IEqualityComparer<Query> Members

        public bool Equals(Query x, Query y)
        {
            if (x.Type != y.Type)
            {
                return false;
            }
            if (x.MaxCount != y.MaxCount)
            {
                return false;
            }
            // The both-null case is settled first, so the next two checks only have to catch
            // exactly one null. After them, both conditions are non-null and can be compared.
            if (x.Condition == null && y.Condition == null)
            {
                return true;
            }
            if (x.Condition == null && y.Condition != null)
            {
                return false;
            }
            if (x.Condition != null && y.Condition == null)
            {
                return false;
            }
            if (!x.Condition.Equals(y.Condition))
            {
                return false;
            }
            return true;
        }

        public int GetHashCode(Query obj)
        {
            return obj.Type.GetHashCode();
        }

        #endregion
    }
}
