/*
 * Byte-sized invoice position states numbered 0 to 3; unset values read as Created.
 */
namespace GALBERIX.DrugBenefit.Entities
{
	public enum InvoicePositionState : byte
	{
		Created = 0,
		Analysing = 1,
		Certified = 2,
		Active = 3
	}
}
