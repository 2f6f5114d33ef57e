/*
 * Uint codes for a prescription import result: Add, Update, a named missing reference, or Other.
 */
namespace GALBERIX.DrugBenefit.Entities.Import.Prescriptions
{
	public enum ImportResult : uint
	{
		Add = 0u,
		Update = 1u,
		DrugNotFound = 2u,
		PersonNotFound = 3u,
		BenefitNotFound = 4u,
		DoctorNotFound = 5u,
		OrganizationNotFound = 6u,
		DiseaseNotFound = 7u,
		Other = 8u,
		BenefitCategoryNotFound = 9u
	}
}
