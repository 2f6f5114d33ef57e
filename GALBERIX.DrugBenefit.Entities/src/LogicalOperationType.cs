/*
 * Byte-sized codes for the logical operators And, Or and Not.
 */
namespace GALBERIX.DrugBenefit.Entities
{
	public enum LogicalOperationType : byte
	{
		And = 0,
		Or = 1,
		Not = 2
	}
}
