/*
 * Total fields a report can show, mostly count and sum-price pairs with explicit int values.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Итоговые поля отчета
    /// </summary>
    public enum CustomReportTotals : int
    {
        /// <summary>
        /// None is 0, so a default CustomReportTotals means no total; values are explicit, so
        /// members can be reordered without renumbering.
        /// </summary>
        None                        = 0,
        StartCount                  = 1,
        StartSumPrice               = 2,
        InputCount                  = 3,
        InputSumPrice               = 4,
        OutputCount                 = 5,
        OutputSumPrice              = 6,
        FinishCount                 = 7,
        FinishSumPrice              = 8,
        DrugCount                   = 9,
        DrugSumPrice                = 10,
        PrescriptionsCount          = 11
    }
}
