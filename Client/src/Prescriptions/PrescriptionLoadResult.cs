/*
 * Plain data holder that carries a prescription together with three related lists, in public,
 * settable fields.
 */
using System.Collections.Generic;

namespace Client {
	using GALBERIX.DrugBenefit.Entities;
	internal class PrescriptionLoadResult {

		public Prescription Prescription;

		public List<DrugNameWithCount> dnwc;

		public List<DoctorPermission> Employees;

		public List<PackingName> PackingNames;
	}
}
