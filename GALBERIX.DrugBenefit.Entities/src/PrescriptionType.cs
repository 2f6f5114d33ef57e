/*
 * Prescription kinds backed by int, unlike the byte-sized state enums; Regional is the default.
 */
namespace GALBERIX.DrugBenefit.Entities
{
	public enum PrescriptionType
	{
		Regional = 0,
		Federal = 1,
		SevenNosology = 2,
		Union = 3
	}
}
