/*
 * Uint outcome codes for a Foms import; OK is zero and the default.
 */
namespace GALBERIX.DrugBenefit.Entities.Import.Foms
{
	public enum ImportResult : uint
	{
		OK = 0u,
		Other = 1u,
		PersonNotFound = 2u,
		DoublePersons = 3u,
		DoublePatients = 4u
	}
}
