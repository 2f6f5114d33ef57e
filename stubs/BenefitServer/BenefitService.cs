// Stand-in for the program's server (not part of this code): IBenefitProxy and IBasicProxy over the
// in-memory store; operations of areas not yet brought in answer with a fault that names them.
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
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class BenefitService : IBenefitProxy, IBasicProxy
    {
        static readonly string UpdateStore = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates");
        static readonly HashSet<string> _deletedFiles = new HashSet<string>();

        static FaultException NotAvailable([CallerMemberName] string operation = null)
        {
            return new FaultException(operation + ": not available in the server stand-in");
        }

        static T Find<T>(Func<T, bool> where) where T : Directory
        {
            return Store.Query(typeof(T), null, 0).Cast<T>().FirstOrDefault(where);
        }

        #region IBasicProxy

        /// <summary>The four ids the client's silent start takes: user, organization, subdivision, organization type.</summary>
        public List<Guid> Authenticate(string name, string password)
        {
            Account account = Find<Account>(a => !(bool)Store.Get(a, "_deleted")
                && string.Equals((string)Store.Get(a, "_userLogin"), name, StringComparison.OrdinalIgnoreCase)
                && (string)Store.Get(a, "_password") == password);
            if (account == null)
            {
                const string message = "Неверное имя пользователя или пароль";
                throw new FaultException<AuthenticationException>(new AuthenticationException(message), message);
            }
            Employee employee = Find<Employee>(e => e.Id.Equals(Store.Get(account, "_employeeID")));
            Guid organizationId = (Guid)Store.Get(employee, "_organizationId");
            Organization organization = Find<Organization>(o => organizationId.Equals(o.Id));
            return new List<Guid> { account.Id.Value, organizationId, (Guid)Store.Get(employee, "_subdivisionId"), (Guid)Store.Get(organization, "_organizationType") };
        }

        static string FullPath(string name)
        {
            return Path.Combine(UpdateStore, name.Replace('\\', '/'));
        }

        public List<FileEntity> GetFiles(string path, Guid userId)
        {
            System.IO.Directory.CreateDirectory(UpdateStore);
            var files = System.IO.Directory.GetFiles(UpdateStore, "*", SearchOption.AllDirectories)
                .Select(f => new { Name = f.Substring(UpdateStore.Length + 1).Replace('/', '\\'), Version = FileEntity.GetFileHash(f), Deleted = false })
                .Concat(_deletedFiles.Select(n => new { Name = n, Version = (string)null, Deleted = true }));
            List<FileEntity> result = new List<FileEntity>();
            foreach (var f in files.Where(f => path == null || f.Name == path.Replace('/', '\\')))
            {
                FileEntity file = new FileEntity();
                Store.Field(typeof(FileEntity), "_name").SetValue(file, f.Name);
                Store.Field(typeof(FileEntity), "_fileVersion").SetValue(file, f.Version);
                Store.Field(typeof(FileEntity), "_deleted").SetValue(file, f.Deleted);
                result.Add(file);
            }
            return result;
        }

        public void UpdateFile(string path, bool deleted, byte[] body, Guid userId)
        {
            string name = path.Replace('/', '\\');
            lock (_deletedFiles)
            {
                if (deleted)
                {
                    File.Delete(FullPath(name));
                    _deletedFiles.Add(name);
                    return;
                }
                _deletedFiles.Remove(name);
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(FullPath(name)));
                File.WriteAllBytes(FullPath(name), body);
            }
        }

        public byte[] GetFile(string path, Guid userId)
        {
            return File.ReadAllBytes(FullPath(path));
        }

        public byte[] GetFileCompressed(string path, Guid userId)
        {
            return CompressHelper.Compress(GetFile(path, userId));
        }

        #endregion

        #region Directories

        public List<ActionCode> GetUserActions(Guid userId)
        {
            List<ActionCode> actions;
            lock (Store.Sync)
                return Store.Actions.TryGetValue(userId, out actions) ? actions : new List<ActionCode>();
        }

        public List<string> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId)
        {
            return Store.Changes(directory.GetType(), clientRevision);
        }

        public List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId)
        {
            return Store.Query(entity.GetType(), condition, maxCount);
        }

        public byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId)
        {
            Type type = Type.GetType(entityName, true);
            return CompressHelper.CompressList(Store.Query(type, condition, maxCount), new[] { type });
        }

        public List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId)
        {
            return drugNames.Select(d => (int)Store.Save(d)).ToList();
        }

        public int SaveDrugName(DrugName drugName, Guid userId) { return (int)Store.Save(drugName); }
        public int SaveDrug(Drug drug, Guid userId) { return (int)Store.Save(drug); }
        public int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid guid) { return (int)Store.Save(pharmacologicalGroup); }
        public int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid guid) { return (int)Store.Save(pharmacologicalGroup); }
        public Guid SaveBenefitCategory(BenefitCategory category, Guid userId) { return (Guid)Store.Save(category); }
        public int? SaveMeasureUnit(MeasureUnit measureUnit, Guid guid) { return (int)Store.Save(measureUnit); }
        public int? SaveDosageForm(DosageForm dosageForm, Guid guid) { return (int)Store.Save(dosageForm); }
        public int? SavePackingName(PackingName packingName, Guid guid) { return (int)Store.Save(packingName); }
        public Guid SaveDisease(Disease disease, Guid userId) { return (Guid)Store.Save(disease); }
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid) { return (int)Store.Save(purchaseType); }
        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId) { return (int)Store.Save(drugGroup); }
        public int SaveRole(Role role, Guid userId) { return (int)Store.Save(role); }
        public void DeleteRole(Role role, Guid userId) { Store.Delete(typeof(Role), role.Id); }
        public void DeleteAccount(Account account, Guid userId) { Store.Delete(typeof(Account), account.Id); }
        public void DeleteOrganization(Guid organizationId, Guid userId) { Store.Delete(typeof(Organization), organizationId); }

        public Guid SaveAccount(Account account, Guid userId)
        {
            Guid id = (Guid)Store.Save(account);
            lock (Store.Sync)
                if (!Store.Actions.ContainsKey(id)) Store.Actions[id] = new List<ActionCode>();
            return id;
        }

        /// <summary>The organization's legal and postal addresses are kept as Address rows of it, where the client looks them up.</summary>
        public Guid SaveOrganization(Organization organization, Guid userId)
        {
            Guid id = (Guid)Store.Save(organization);
            foreach (string name in new[] { "_legalAddress", "_postalAddress" })
            {
                Address address = (Address)Store.Get(organization, name);
                if (address == null) continue;
                Store.Field(typeof(Address), "_organizationId").SetValue(address, id);
                Store.Save(address);
            }
            return id;
        }

        public void AddClientActivityInfo(string type, string message, string version, Guid userId)
        {
            Logger.Write(new LogEntry { Message = string.Format("{0} (client {1}, user {2}): {3}", type, version, userId, message) });
        }

        #endregion

        #region Operations of the other areas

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
        public int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId) { throw NotAvailable(); }
        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { throw NotAvailable(); }
        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { throw NotAvailable(); }
        public int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId) { throw NotAvailable(); }
        public int SaveWriteOff(DeductionInvoice deductionInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId) { throw NotAvailable(); }
        public int SaveWriteOffInPharmacy(WriteOffInPharmacy document, List<WarehouseDrugs> writeOffPositions, Guid userId) { throw NotAvailable(); }
        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId) { throw NotAvailable(); }
        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId) { throw NotAvailable(); }
        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId) { throw NotAvailable(); }
        public void SaveAcceptedDate(WarehouseDocument document, Guid userId) { throw NotAvailable(); }
        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId) { throw NotAvailable(); }
        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId) { throw NotAvailable(); }
        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId) { throw NotAvailable(); }
        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId) { throw NotAvailable(); }
        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId) { throw NotAvailable(); }
        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId) { throw NotAvailable(); }
        public void DeleteInventory(InventoryDocument document, Guid userId) { throw NotAvailable(); }
        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId) { throw NotAvailable(); }
        public void DeleteDocument(WarehouseDocument document, Guid userId) { throw NotAvailable(); }
        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId) { throw NotAvailable(); }
        public void DeleteWriteOff(DeductionInvoice invoice, Guid userId) { throw NotAvailable(); }
        public void DeleteWriteOffInPharmacy(WriteOffInPharmacy document, Guid userId) { throw NotAvailable(); }
        public int SaveInvoicePLPU(InvoiceDocumentPLPU invoice, List<WarehouseDrugs> drugItems, Guid userId) { throw NotAvailable(); }
        public List<Action> GetActionsForRole(Role role, Guid userId) { throw NotAvailable(); }
        public void AddActionToRole(Role role, Action action, Guid userId) { throw NotAvailable(); }
        public void RemoveActionFromRole(Role role, Action action, Guid userId) { throw NotAvailable(); }
        public List<Role> GetAccountRoles(Account account, Guid userId) { throw NotAvailable(); }
        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId) { throw NotAvailable(); }
        public List<Role> GetEmployeeRoles(Employee employee, Guid userId) { throw NotAvailable(); }
        public int SaveCertificate(Certificate certificate, Guid userId) { throw NotAvailable(); }
        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId) { throw NotAvailable(); }
        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId) { throw NotAvailable(); }
        public OrderTemplate GetOrderTemplate(int id, Guid userId) { throw NotAvailable(); }
        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId) { throw NotAvailable(); }
        public void ChangeOrderState(Order order, OrderState state, Guid userId) { throw NotAvailable(); }
        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId) { throw NotAvailable(); }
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
        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId) { throw NotAvailable(); }
        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId) { throw NotAvailable(); }
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { throw NotAvailable(); }
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { throw NotAvailable(); }
        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public SavePurchaseResult SavePurchase(Purchase Purchase, List<PurchasePosition> positions, Guid userId) { throw NotAvailable(); }
        public System.Data.DataSet GetLpuPharmacyReference(Guid userId) { throw NotAvailable(); }
        public void ClearRecusantAttribute(Guid userId) { throw NotAvailable(); }
        public object[] WriteOutPrescription(Prescription prescription, Guid userId) { throw NotAvailable(); }

        #endregion
    }
}
