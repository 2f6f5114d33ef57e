/*
 * Reasons for a deduction, stored in a byte with Analysis as zero.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    public enum DeductionReason : byte
    {
        Analysis = 0,
        Breakage = 1,
        Defect = 2,
        InvoiceDeficit = 3,
        Other = 4
    }
}
