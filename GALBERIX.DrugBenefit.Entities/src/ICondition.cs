using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Условие отбора (Condition или LogicalOperation), передаваемое серверу.
    /// </summary>
    public interface ICondition : ICloneable
    {
    }
}
