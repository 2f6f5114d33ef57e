/*
 * Two WCF client proxies forward calls to the service's basic.svc and benefit.svc endpoints, and
 * the shared IBasicProxy and IBenefitProxy contracts define what those calls are. Each proxy takes
 * a base address in its constructor, either from the "address" app setting or from the caller.
 * When the channel factory opens, a handler appends the service file name to that address and
 * applies KnownTypesBehavior. Every contract member then hands its arguments unchanged to Channel
 * and returns the service's reply as received. The proxies keep no state between calls beyond
 * their ChannelFactory, and they do no validation, caching or exception handling, so service
 * faults and communication errors reach the caller directly.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using System.Data;


namespace GALBERIX.DrugBenefit.ClientProxy
{
    /// <summary>
    /// Proxy for the file and authentication contract. The address it is given is only a base, and
    /// the real endpoint is fixed in ChannelFactory_Opening.
    /// </summary>
    internal class BasicClient : ClientBase<IBasicProxy>, IBasicProxy
    {
        /// <summary>
        /// The parameterless ClientBase constructor takes its binding from the client endpoint
        /// configured for IBasicProxy, and this constructor then replaces only the address. A
        /// missing "address" key yields null, which the EndpointAddress constructor rejects, so the
        /// proxy cannot be built without that setting.
        /// </summary>
        public BasicClient()
        {
            // The stored address must not already end in "/basic.svc", because the Opening handler
            // appends that suffix again. A value ending in ".../app/" becomes ".../app/basic.svc"
            // when the factory opens.
            this.ChannelFactory.Endpoint.Address = new EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["address"]);
            // The suffix is added at Opening instead of here so that both constructors share one
            // rule. That rule runs after any base-class setup and before the first channel is
            // created.
            ChannelFactory.Opening += new EventHandler(ChannelFactory_Opening);
        }

        /// <summary>
        /// The configuration name selects the binding, and remoteAddress is the base address. The
        /// app setting is not read on this path.
        /// </summary>
        public BasicClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
            ChannelFactory.Opening += new EventHandler(ChannelFactory_Opening);
        }

        /// <summary>
        /// Runs while the factory is still in its Opening state, so changes to the endpoint take
        /// effect for every channel this proxy creates. A ChannelFactory cannot be reopened once
        /// closed, so this runs at most once per proxy and the suffix is not stacked.
        /// </summary>
        private void ChannelFactory_Opening(object sender, EventArgs e)
        {
            // AbsoluteUri of a bare host already ends in "/", and TrimEnd removes all trailing
            // slashes. Either form of the base produces exactly one slash before "basic.svc".
            ChannelFactory.Endpoint.Address = new EndpointAddress(ChannelFactory.Endpoint.Address.Uri.AbsoluteUri.TrimEnd('/') + "/basic.svc");
            // Applied before the endpoint is opened because endpoint behaviors are read when the
            // factory opens. Applying it after the first call would have no effect on the channel
            // already built.
            KnownTypesBehavior.Apply(ChannelFactory.Endpoint);
        }

        /// <summary>
        /// Sends the name and password as given and returns the service's list without inspecting
        /// it. An empty list or a fault is left for the caller to interpret.
        /// </summary>
        public List<Guid> Authenticate(string name, string password)
        {
            return Channel.Authenticate(name, password);
        }

        public List<FileEntity> GetFiles(string path, Guid userId)
        {
            return Channel.GetFiles(path, userId);
        }

        /// <summary>
        /// One call carries both the deleted flag and the body. This proxy does not check whether
        /// body is null or empty when deleted is set.
        /// </summary>
        public void UpdateFile(string path, bool deleted, byte[] body, Guid userId)
        {
            Channel.UpdateFile(path, deleted, body, userId);
        }

        /// <summary>
        /// Returns the bytes exactly as received.
        /// </summary>
        public byte[] GetFile(string path, Guid userId)
        {
            return Channel.GetFile(path,userId);
        }

        /// <summary>
        /// The proxy does not decompress the result. The caller must unpack the bytes in whatever
        /// format the service used.
        /// </summary>
        public byte[] GetFileCompressed(string path, Guid userId)
        {
            return Channel.GetFileCompressed(path, userId);
        }
    }

    /// <summary>
    /// Proxy for the main business contract, built the same way as BasicClient but targeting
    /// "benefit.svc". Each operation below is a pass-through to Channel.
    /// </summary>
    internal class Client : ClientBase<IBenefitProxy>, IBenefitProxy
    {
        public Client()
        {
            // Same rule as BasicClient: the "address" setting must hold only the base address,
            // because "/benefit.svc" is appended when the factory opens.
            this.ChannelFactory.Endpoint.Address = new EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["address"]);
            ChannelFactory.Opening += new EventHandler(ChannelFactory_Opening);
        }

        /// <summary>
        /// The binding comes from the named configuration and remoteAddress is the base, with no
        /// app-setting lookup.
        /// </summary>
        public Client(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
            ChannelFactory.Opening += new EventHandler(ChannelFactory_Opening);
        }

        /// <summary>
        /// Fires once, when the factory opens on the first call or on an explicit Open. The
        /// endpoint rewrite and the behavior therefore apply to all later calls through this
        /// instance.
        /// </summary>
        private void ChannelFactory_Opening(object sender, EventArgs e)
        {
            // A base of ".../app" or ".../app/" both yield ".../app/benefit.svc". Passing an
            // address that already ends in "benefit.svc" would produce
            // ".../benefit.svc/benefit.svc".
            ChannelFactory.Endpoint.Address = new EndpointAddress(ChannelFactory.Endpoint.Address.Uri.AbsoluteUri.TrimEnd('/') + "/benefit.svc");
            KnownTypesBehavior.Apply(ChannelFactory.Endpoint);
        }

        //обращения выдачи
        public List<ActionCode> GetUserActions(Guid userId)
        {
            return Channel.GetUserActions(userId);
        }
        /// <summary>
        /// The result is an untyped object array passed through unchanged. Callers must know the
        /// element order and types the service returns.
        /// </summary>
        public object[] WriteOutPrescription(Prescription prescription, Guid userId)
        {
            return Channel.WriteOutPrescription(prescription, userId);
        }
        /// <summary>
        /// The target state is supplied by the caller. The proxy checks no transition rules.
        /// </summary>
        public void RestoreStatePrescription(Prescription prescription, Guid userId, PrescriptionState state)
        {
            Channel.RestoreStatePrescription(prescription, userId, state);
        }
        /// <summary>
        /// The prescription and the list of drugs to release travel in a single call.
        /// </summary>
        public void ReleasePrescription(Prescription prescription, List<DrugsToRelease> drugs, Guid userId)
        {
            Channel.ReleasePrescription(prescription, drugs, userId);
        }
        public void EditPrescription(Prescription prescription, Guid userId)
        {
            Channel.EditPrescription(prescription, userId);
        }
        public void DeferPrescription(Prescription prescription, Guid userId)
        {
            Channel.DeferPrescription(prescription, userId);
        }
        public void CancelPrescription(Prescription prescription, Guid userId)
        {
            Channel.CancelPrescription(prescription, userId);
        }
        public Patient SavePatient(Patient patient, Guid userId)
        {
            return Channel.SavePatient(patient, userId);
        }
        /// <summary>
        /// A null drugId is forwarded as null. The proxy does not interpret drugId or isDrugName.
        /// </summary>
        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId)
        {
            return Channel.GetPharmacyDrugsSummary(pharmacyId, drugId, isDrugName, userId);
        }
        /// <summary>
        /// budget is sent as a byte, so callers convert any wider value before calling.
        /// </summary>
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId)
        {
            return Channel.GetDrugsToRelease(pharmacyId, hcuId, prescriptionId, drugId, budget, userId);
        }
        //End - обращения выдачи
        public List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId)
        {
            return Channel.SaveDrugNameList(drugNames, userId);
        }
        public int SaveDrugName(DrugName drugName, Guid userId)
        {
            return Channel.SaveDrugName(drugName, userId);
        }
        public int SaveDrug(Drug drug, Guid userId)
        {
            return Channel.SaveDrug(drug, userId);
        }
        /// <summary>
        /// The filter values are typed as object, so each runtime value type must be one the
        /// endpoint's serializer can handle. An unknown type fails during serialization on the
        /// client, before the request is sent.
        /// </summary>
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            return Channel.GetRemainsCustomReport(grouping, filters, userId);
        }
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            return Channel.GetPrescriptionCustomReport(grouping, filters, userId);
        }
        public Guid AddBenefit(Benefit benefit, Guid userId)
        {
            return Channel.AddBenefit(benefit, userId);
        }
        public void RemoveBenefit(Benefit benefit, Guid userId)
        {
            Channel.RemoveBenefit(benefit, userId);
        }
        /// <summary>
        /// condition is an interface type, so the same serialization rule as the report filters
        /// applies to its concrete class. maxCount is forwarded as given, including zero or
        /// negative values.
        /// </summary>
        public List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId)
        {
            return Channel.GetDirectory(entity, condition, maxCount, userId);
        }
        /// <summary>
        /// Returns compressed bytes with no decompression here. The entity is named by a string
        /// rather than passed as an object.
        /// </summary>
        public byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId)
        {
            return Channel.GetDirectoryCompressed(entityName, condition, maxCount, userId);
        }
        public Guid SaveOrganization(Organization organization, Guid userId)
        {
            return Channel.SaveOrganization(organization, userId);
        }
        public void DeleteOrganization(Guid organizationId, Guid userId)
        {
            Channel.DeleteOrganization(organizationId, userId);
        }
        public int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceCW(invoice, drugItems, userId);
        }
        /// <summary>
        /// Locking and unlocking are separate service calls, and this proxy keeps no record of
        /// which invoices are locked.
        /// </summary>
        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            Channel.LockInvoiceCW(invoice, userId);
        }
        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            Channel.UnLockInvoiceCW(invoice, userId);
        }
        public int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            return Channel.SaveInputOldDrugDocument(invoice, drugItems, userId);
        }
        public int SaveWriteOff(DeductionInvoice deductionInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            return Channel.SaveWriteOff(deductionInvoice, writeOffPositions, userId);
        }
        public int SaveWriteOffInPharmacy(WriteOffInPharmacy document, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            return Channel.SaveWriteOffInPharmacy(document, writeOffPositions, userId);
        }
        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWW(invoice, drugItems, userId);
        }
        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWP(invoice, drugItems, userId);
        }
        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId)
        {
            Channel.AcceptInvoiceWP(invoice, userId);
        }
        public void SaveAcceptedDate(WarehouseDocument document, Guid userId)
        {
            Channel.SaveAcceptedDate(document, userId);
        }
        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoicePW(invoice, drugItems, userId);
        }
        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId)
        {
            Channel.AcceptInvoicePW(invoice, userId);
        }
        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoicePP(invoice, drugItems, userId);
        }
        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId)
        {
            Channel.AcceptInvoicePP(invoice, userId);
        }
        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWC(invoice, drugItems, userId);
        }
        /// <summary>
        /// Returns the document the service sends back rather than an id. Callers should use the
        /// returned instance, not the one they passed in.
        /// </summary>
        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId)
        {
            return Channel.SaveInventory(inventory, positions, userId);
        }
        /// <summary>
        /// Forwarded as a one-way deletion request with no result.
        /// </summary>
        public void DeleteInventory(InventoryDocument document, Guid userId)
        {
             Channel.DeleteInventory(document, userId);
        }
        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceSurplus(invoice, drugItems, userId);
        }
        public void DeleteDocument(WarehouseDocument document, Guid userId)
        {
            Channel.DeleteDocument(document, userId);
        }
        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWHCU(invoice, drugItems, userId);
        }
        public void DeleteWriteOff(DeductionInvoice invoice, Guid userId)
        {
            Channel.DeleteWriteOff(invoice, userId);
        }
        public void DeleteWriteOffInPharmacy(WriteOffInPharmacy document, Guid userId)
        {
            Channel.DeleteWriteOffInPharmacy(document, userId);
        }
        public int SaveInvoicePLPU(InvoiceDocumentPLPU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoicePLPU(invoice, drugItems, userId);
        }
        public int SaveRole(Role role, Guid userId)
        {
            return Channel.SaveRole(role, userId);
        }
        public void DeleteRole(Role role, Guid userId)
        {
            Channel.DeleteRole(role, userId);
        }
        public List<GALBERIX.DrugBenefit.Entities.Action> GetActionsForRole(Role role, Guid userId)
        {
            return Channel.GetActionsForRole(role, userId);
        }
        public void AddActionToRole(Role role, GALBERIX.DrugBenefit.Entities.Action action, Guid userId)
        {
            Channel.AddActionToRole(role, action, userId);
        }
        public void RemoveActionFromRole(Role role, GALBERIX.DrugBenefit.Entities.Action action, Guid userId)
        {
            Channel.RemoveActionFromRole(role, action, userId);
        }
        public Guid SaveAccount(Account account, Guid userId)
        {
            return Channel.SaveAccount(account, userId);
        }
        public void DeleteAccount(Account account, Guid userId)
        {
            Channel.DeleteAccount(account, userId);
        }
        public List<Role> GetAccountRoles(Account account, Guid userId)
        {
            return Channel.GetAccountRoles(account,userId);
        }
        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId)
        {
            Channel.SetEmployeeRoles(employee, roles, userId);
        }
        public List<GALBERIX.DrugBenefit.Entities.Role> GetEmployeeRoles(Employee employee, Guid userId)
        {
            return Channel.GetEmployeeRoles(employee, userId);
        }
        public int SaveCertificate(Certificate certificate, Guid userId)
        {
            return Channel.SaveCertificate(certificate, userId);
        }
        /// <summary>
        /// The operation name is forwarded exactly as the contract spells it.
        /// </summary>
        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId)
        {
            Channel.UpdateOrderPostitions(order, positions, userId);
        }
        public void ChangeOrderState(Order order, OrderState state, Guid userId)
        {
            Channel.ChangeOrderState(order, state, userId);
        }
        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId)
        {
            return Channel.SaveOrder(order, orderPositions, userId);
        }
        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId)
        {
            return Channel.SaveOrderTemplate(orderTemplate, userId);
        }
        public OrderTemplate GetOrderTemplate(int id, Guid userId)
        {
            return Channel.GetOrderTemplate(id, userId);
        }
        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId)
        {
            return Channel.SaveSummaryOrder(order, orderPositions, userId);
        }
        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId)
        {
            return Channel.SaveDrugGroup(drugGroup, userId);
        }
        /// <summary>
        /// The result object is passed back as received, including any details the service reports
        /// about the save.
        /// </summary>
        public SavePurchaseResult SavePurchase(Purchase purchase, List<PurchasePosition> positions, Guid userId)
        {
            return Channel.SavePurchase(purchase, positions, userId);
        }
        /// <summary>
        /// clientRevision is sent as given so the service can compare it. The proxy keeps no local
        /// revision.
        /// </summary>
        public List<string> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId)
        {
            return Channel.GetDirectoryVersion(directory, clientRevision, userId);
        }
        /// <summary>
        /// type, message and version are plain strings forwarded untouched.
        /// </summary>
        public void AddClientActivityInfo(string type, string message, string version, Guid userId)
        {
            Channel.AddClientActivityInfo(type, message, version, userId);
        }
        public List<GALBERIX.DrugBenefit.Entities.Import.Foms.ImportResult> AddFomsPolicies(List<GALBERIX.DrugBenefit.Entities.Import.Foms.Record> records, Guid userId)
        {
            return Channel.AddFomsPolicies(records, userId);
        }
        /// <summary>
        /// Compressed variant of AddFomsPolicies. Callers pack the records themselves before
        /// calling.
        /// </summary>
        public List<GALBERIX.DrugBenefit.Entities.Import.Foms.ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId)
        {
            return Channel.AddFomsPoliciesCompressed(recordsCompressed, userId);
        }
        /// <summary>
        /// The proxy enforces no order among InitFomsImport, AddFomsPolicies and FinishFomsImport.
        /// Any required sequence must be kept by the caller.
        /// </summary>
        public void InitFomsImport(Guid userId)
        {
            Channel.InitFomsImport(userId);
        }
        public void FinishFomsImport(Guid userId)
        {
            Channel.FinishFomsImport(userId);
        }
        /// <summary>
        /// Takes the records list and userId and forwards both unchanged.
        /// </summary>
        public List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.Record> records,
            Guid userId)
        {
            return Channel.AddFederalDoctorCertificates(records, userId);
        }
        public void DoctorsImport(Guid userId)
        {
            Channel.DoctorsImport(userId);
        }
        public List<GALBERIX.DrugBenefit.Entities.Import.Pfr.ImportResult> AddPfrData(List<GALBERIX.DrugBenefit.Entities.Import.Pfr.Person> persons, Guid userId)
        {
            return Channel.AddPfrData(persons, userId);
        }
        /// <summary>
        /// As with the other import, this proxy does not tie InitPfrImport, AddPfrData and
        /// FinishPfrImport together.
        /// </summary>
        public void InitPfrImport(Guid userId)
        {
            Channel.InitPfrImport(userId);
        }
        public void FinishPfrImport(Guid userId)
        {
            Channel.FinishPfrImport(userId);
        }
        public List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.ImportResult> AddEfarmaPrescriptions(List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.Prescription> records,
            Guid userId)
        {
            return Channel.AddEfarmaPrescriptions(records, userId);
        }
        public void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId)
        {
            Channel.SaveNotImportedPrescription(prescription, userId);
        }
        /// <summary>
        /// Every optional filter that is null is sent as null. The proxy does not check that start
        /// dates precede end dates.
        /// </summary>
        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            return Channel.GetPrReportByBenefit(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, userId);
        }
        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            return Channel.GetPrReportByNosology(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, userId);
        }
        public Guid SaveBenefitCategory(BenefitCategory category, Guid userId)
        {
            return Channel.SaveBenefitCategory(category, userId);
        }
        /// <summary>
        /// Returns a nullable id exactly as the service sends it. A null result is passed on
        /// without interpretation.
        /// </summary>
        public int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid userId)
        {
            return Channel.SavePharmacologicalGroup(pharmacologicalGroup, userId);
        }
        public int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid userId)
        {
            return Channel.SavePharmacologicalGroup665(pharmacologicalGroup, userId);
        }
        public int? SaveMeasureUnit(MeasureUnit unit, Guid userId)
        {
            return Channel.SaveMeasureUnit(unit, userId);
        }
        public int? SaveDosageForm(DosageForm form, Guid userId)
        {
            return Channel.SaveDosageForm(form, userId);
        }
        public int? SavePackingName(PackingName packingName, Guid userId)
        {
            return Channel.SavePackingName(packingName, userId);
        }

        public Guid SaveDisease(Disease disease, Guid userId)
        {
            return Channel.SaveDisease(disease, userId);
        }
        /// <summary>
        /// The second argument, named guid here, is forwarded in the same position that the other
        /// operations use for userId.
        /// </summary>
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid)
        {
            return Channel.SavePurchaseType(purchaseType, guid);
        }

        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetPensionerBenefits(startDate, endDate, userId);
        }

        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetPensionerPrescriptions(startDate, endDate, userId);
        }

        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetDisabledBenefits(startDate, endDate, userId);
        }

        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetDisabledPrescriptions(startDate, endDate, userId);
        }

        /// <summary>
        /// Both patient ids and the integer result are passed through unchanged. The proxy does not
        /// check that the two ids differ.
        /// </summary>
        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId)
        {
            return Channel.MergePatients(patientId, delPatientId, userId);
        }

        /// <summary>
        /// Returns a DataSet, so the reply arrives as tables rather than entity objects.
        /// </summary>
        public DataSet GetLpuPharmacyReference(Guid userId)
        {
            return Channel.GetLpuPharmacyReference(userId);
        }

        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.DrugReportByCat(startDate, endDate, userId);
        }

        /// <summary>
        /// The arguments p, dateTime, p_4 and s are forwarded in this order with no checks.
        /// </summary>
        public void ImportSevenNosology(string p, DateTime dateTime, string p_4, bool s, Guid userId)
        {
            Channel.ImportSevenNosology(p, dateTime, p_4, s, userId);
        }

        /// <summary>
        /// Takes only userId and returns nothing, so success shows only as the absence of an
        /// exception.
        /// </summary>
        public void ClearRecusantAttribute(Guid userId)
        {
            Channel.ClearRecusantAttribute(userId);
        }
    }
}
