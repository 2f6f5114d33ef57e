/*
 * Comparison operators used in conditions, stored as short; Equal is 0, so a default-valued
 * Comparison means equality.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Типы операций сравнения для условий
    /// </summary>
    public enum Comparison : short
    {
        Equal                   = 0,
        Greater                 = 1,
        GreaterOrEqual          = 2,
        Less                    = 3,
        LessOrEqual             = 4,
        NotEqual                = 5,
        In                      = 6
    }
}
