/*
 * Gives every right that a role can grant its own integer, from 1 through 81 with no gaps or
 * repeats. Each value is set explicitly, so reordering members or inserting new ones leaves the
 * existing numbers unchanged.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Numeric codes must stay stable because user actions are matched against them.
    /// </summary>
    public enum ActionCode : int
    {
        /// <summary>
        /// Numbering starts at 1, so default(ActionCode), which is 0, names no right. Casting an
        /// int outside 1 to 81 gives an unnamed value rather than an error.
        /// </summary>
        WriteOutPrescription = 1,
        ReleasePrescription = 2,
        EditInvoiceCW = 3,
        EditInvoiceCertificates = 4,
        EditCertificate = 5,
        EditUser = 6,
        AddUserRoles = 7,
        RemoveUserRoles = 8,
        AddBenefit = 9,
        RemoveBenefit = 10,
        EditInvoiceWW = 11,
        EditInvoiceWP = 12,
        EditInvoiceWC = 13,
        EditInvoicePP = 14,
        EditInvoicePW = 15,
        EditDeduction = 16,
        ShowWarehouseReports = 17,
        ShowLPUReport = 18,
        ShowCertificateJournal = 19,
        ShowWriteOutPrescriptionJournal = 20,
        ShowReleasePrescriptionJournal = 21,
        ShowDeferPrescriptionJournal = 22,
        ShowPrescriptionJournal = 23,
        ShowPatientJournal = 24,
        ShowDocumentJournal = 25,
        ShowWarehouseDrugJournal = 26,
        ShowPharmacyDrugJournal = 27,
        CreateAndEditOrder = 28,
        AffirmationAndDecliningOrder = 29,
        ShowAllOrders = 30,
        CreateAndEditSummaryOrder = 31,
        ShowDrugsDictionary = 32,
        EditDrugsDictionary = 33,
        ShowOrganizationDictionary = 34,
        EditOrganizationDictionary = 35,
        AddFilesToServer = 36,
        ShowPharmacyReports = 37,
        ShowUzoReports = 38,
        ShowBenefitJournal = 39,
        /// <summary>
        /// Lets a user outside warehouse and healthcare-unit types delete documents.
        /// </summary>
        ManageAllOrganizations = 40,
        ShowDoctorJournal = 41,
        ShowPurchaseJournal = 42,
        EditPurchase = 43,
        InputOldDrugs = 44,
        EditInvoiceInDistributionDepartment = 45,//разнарядка из отдела закупок
        CancelWriteOutPrescription = 46,
        CancelReleasePrescription = 47,
        CancelDeferPrescription = 48,
        /// <summary>
        /// Lets warehouse users delete documents of any warehouse division.
        /// </summary>
        EditDocumentsInAllWarehouseDivisions = 49,
        /// <summary>
        /// Base right required before any organization-type rule for deletion.
        /// </summary>
        DeleteDocuments = 50,
        EditInvoiceWHCU = 51,
        FomsImport = 52,
        PfrImport = 53,
        FederalDoctorCertificateImport = 54,
        ShowAllOrgsReleasePrescriptionJournal = 55,
        SevenNosology = 56,
        EfarmaPrescriptionImport = 57,
        EditPatients = 58,
        AddFedBenefitToAnotherTownPatient = 59,
        EditDirectory = 60,
        EditInvoicePLPU = 61,
        ViewMKB = 62,
        FilterDocumentListByHcu = 63,
        IsPostPriceChange = 64,
        FieldsInvoiceEditingAccess = 65,
        ProductMovingDifferentMIA = 66,
        AddOrderWithAllLpu = 67,
        BudgetDisabled = 68,
        Can_read_reference_table_of_SU_of_LPU = 69,
        ManuallySelectionOrganization = 70,
        ManuallySelectionOrganizationFinanceSource = 71,
        UseFullVersion = 72,
        ReceiptPrescriptionFromAnotherOLPU = 73,
        DictionaryLpuAndPharmacyAccess = 74,
        UpdateDoctorsDoctorSearchPanel = 75,
        WorkWith = 76,
        GetPrescriptions = 77,
        GetImportedPrescriptionsOfOneOrganization = 78,
        DeleteNotImportedPrescriptionOfOneOrganization = 79,
        DeleteImportedPrescriptionOfOneOrganization = 80,
        /// <summary>
        /// A new right needs a number above 81 so that it clashes with none of these. C# accepts a
        /// repeated value without complaint, and that would give two names to one right.
        /// </summary>
        DeleteNoGoodsPrescriptionOfOneOrganization = 81,
    }
}
