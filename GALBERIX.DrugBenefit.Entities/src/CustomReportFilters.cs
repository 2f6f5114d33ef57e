/*
 * Filters a user may apply to custom reports, as a byte enum whose members are numbered
 * implicitly.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Перечисление фильтров допустимых для узера
    /// </summary>
    public enum CustomReportFilters : byte
    {
        /// <summary>
        /// No member has an explicit value, so StartDate is 0 and each next member is one higher,
        /// ending with DrugList at 30; inserting or reordering members shifts every later value.
        /// </summary>
        StartDate,
        EndDate,
        OrganizationList,
        WarehouseDivisionList,
        ContractorList,
        Budget,
        MnnList,
        TrnList,
        DrugGroupList,
        PurchaseYear,
        PurchasePeriod,
        ProducerList,
        DocumentTypeList,
        PharmacologicalGroup,
        HcuList,
        PharmacyList,
        DoctorList,
        Patient,
        BenefitCategoryList,
        State,
        //для рецептурного отчета
        WriteOutStartDate,
        WriteOutEndDate,
        ReleaseStartDate,
        ReleaseEndDate,
        SevenNosology,
        DiseaseList,
        NoGoods,
        EssentialDrug,
        //для списка удаленных пациентов
        FederalBenefitsWithRegPrescriptions,
        RegionalBenefitsWithFedPrescriptions,
        DrugList
    }
}
