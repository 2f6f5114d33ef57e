/*
 * Byte-sized order states; Changed is zero, so it is the default value.
 */
namespace GALBERIX.DrugBenefit.Entities
{
	public enum OrderState : byte
	{
		Changed = 0,
		Accepted = 1,
		Cancelled = 2
	}
}
