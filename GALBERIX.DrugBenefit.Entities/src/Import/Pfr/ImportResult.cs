/*
 * Uint outcome codes for a Pfr import; OK is zero and the default.
 */
namespace GALBERIX.DrugBenefit.Entities.Import.Pfr
{
	public enum ImportResult : uint
	{
		OK = 0u,
		Other = 1u,
		DoublePersons = 2u,
		BenefitNotFound = 3u,
		HcuNotFound = 4u,
		PersonNotFound = 5u
	}
}
