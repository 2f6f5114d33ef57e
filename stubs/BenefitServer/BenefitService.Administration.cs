// Stand-in for the program's server (not part of this code): operations of the administration area.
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
        public List<Action> GetActionsForRole(Role role, Guid userId) { throw NotAvailable(); }
        public void AddActionToRole(Role role, Action action, Guid userId) { throw NotAvailable(); }
        public void RemoveActionFromRole(Role role, Action action, Guid userId) { throw NotAvailable(); }
        public List<Role> GetAccountRoles(Account account, Guid userId) { throw NotAvailable(); }
        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId) { throw NotAvailable(); }
        public List<Role> GetEmployeeRoles(Employee employee, Guid userId) { throw NotAvailable(); }
        public List<GALBERIX.DrugBenefit.Entities.Import.Foms.ImportResult> AddFomsPolicies(List<GALBERIX.DrugBenefit.Entities.Import.Foms.Record> records, Guid userId) { throw NotAvailable(); }
        public List<GALBERIX.DrugBenefit.Entities.Import.Foms.ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId) { throw NotAvailable(); }
        public void InitFomsImport(Guid userId) { throw NotAvailable(); }
        public void FinishFomsImport(Guid userId) { throw NotAvailable(); }
        public List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.Record> records, Guid userId) { throw NotAvailable(); }
        public void DoctorsImport(Guid userId) { throw NotAvailable(); }
        public List<GALBERIX.DrugBenefit.Entities.Import.Pfr.ImportResult> AddPfrData(List<Person> persons, Guid userId) { throw NotAvailable(); }
        public void InitPfrImport(Guid userId) { throw NotAvailable(); }
        public void FinishPfrImport(Guid userId) { throw NotAvailable(); }
        public List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.ImportResult> AddEfarmaPrescriptions(List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.Prescription> records, Guid userId) { throw NotAvailable(); }
        public void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId) { throw NotAvailable(); }
        public void ImportSevenNosology(string fio, DateTime birthDay, string pNumber, bool isFirst, Guid userId) { throw NotAvailable(); }
    }
}
