// Stand-in for the program's server (not part of this code): operations of the prescriptions area.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Action = GALBERIX.DrugBenefit.Entities.Action;
using Directory = GALBERIX.DrugBenefit.Entities.Directory;

namespace BenefitServer
{
    public partial class BenefitService
    {
        public void ReleasePrescription(Prescription prescription, List<DrugsToRelease> drugs, Guid userId) { throw NotAvailable(); }
        public void EditPrescription(Prescription prescription, Guid userId) { throw NotAvailable(); }
        public void DeferPrescription(Prescription prescription, Guid userId) { throw NotAvailable(); }
        public void CancelPrescription(Prescription prescription, Guid userId) { throw NotAvailable(); }
        public void RestoreStatePrescription(Prescription prescription, Guid userId, PrescriptionState state) { throw NotAvailable(); }
        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId) { throw NotAvailable(); }
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId) { throw NotAvailable(); }
        public Guid AddBenefit(Benefit benefit, Guid userId) { throw NotAvailable(); }
        public void RemoveBenefit(Benefit benefit, Guid userId) { throw NotAvailable(); }
        public Patient SavePatient(Patient patient, Guid userId) { throw NotAvailable(); }
        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId) { throw NotAvailable(); }
        public void ClearRecusantAttribute(Guid userId) { throw NotAvailable(); }
        public object[] WriteOutPrescription(Prescription prescription, Guid userId) { throw NotAvailable(); }
    }
}
