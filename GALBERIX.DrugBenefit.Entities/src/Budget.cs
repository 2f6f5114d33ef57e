
/*
 * Kinds of budget stored in one byte, with NotSet as zero.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Вид бюджета
    /// </summary>
    public enum Budget : byte
    {
        NotSet = 0,
        Regional = 1,
        Federal = 2,
        All = 3
    }
}
