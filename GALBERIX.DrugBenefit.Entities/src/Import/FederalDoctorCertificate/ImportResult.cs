/*
 * Uint outcome codes for a federal doctor certificate import; OK is zero, so it is the default.
 */
namespace GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate
{
	public enum ImportResult : uint
	{
		OK = 0u,
		EmployeeNotFound = 1u,
		EmployeeJobNotFound = 2u,
		TooManyEmployeesFound = 3u,
		HcuNotFound = 4u,
		NotActual = 5u,
		Other = 6u,
		IdenticalCertificateExists = 7u
	}
}
