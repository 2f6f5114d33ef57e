// Stand-in for the program's server (not part of this code): operations of the documents area.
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
    }
}
