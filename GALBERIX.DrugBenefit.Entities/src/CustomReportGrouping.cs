/*
 * Lists, as byte codes, the fields a custom report may group its rows by, with a fixed number per
 * member so each code keeps its meaning whatever the listing order.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Какие поля можно группировать в контрагента
    /// </summary>
    public enum CustomReportGrouping : byte
    {
        /// <summary>
        /// None is zero, so an unset grouping means no grouping.
        /// </summary>
        None                        = 0,
        /// <summary>
        /// Codes run without gaps from 1 to 45, so a new member would naturally take 46, well
        /// inside the byte range.
        /// </summary>
        Drug                        = 1,
        Contractor                  = 2,
        DrugSeries                  = 3,
        Producer                    = 4,
        Certificate                 = 5,
        Auction                     = 6,
        ExpDate                     = 7,
        Price                       = 8,
        /// <summary>
        /// Each drug attribute (DrugMnn, DrugText, DrugTrn, DrugCode, DrugForm) has its own code,
        /// separate from Drug itself.
        /// </summary>
        DrugMnn                     = 9,
        DrugText                    = 10,
        DocumentDate                = 11,
        DocumentText                = 12,
        DrugGroup                   = 13,
        WarehouseDivision           = 14,
        Organization                = 15,
        DrugTrn                     = 16,
        DestinationOrganization     = 17,
        SourceOrganization          = 18,
        InputDocNum                 = 19,
        DocumentType                = 20,
        DrugCode                    = 21,
        PurchaseYear                = 22,
        PurchasePeriod              = 23,
        Doctor                      = 24,
        Patient                     = 25,
        Snils                       = 26,
        BirthDate                   = 27,
        HCU                         = 28,
        /// <summary>
        /// Pharmasy is spelled as it stands; renaming it changes the member name other code uses,
        /// though its value 29 stays.
        /// </summary>
        Pharmasy                    = 29,
        InsurancePolicy             = 30,
        BenefitCategory             = 31,
        /// <summary>
        /// Explicit numbers let members be added without renumbering; keep the sequence unique.
        /// </summary>
        BenefitCategoryCode = 32,
        DiseaseName                 = 33,
        DiseaseCode                 = 34,
        WriteOutDate                = 35,
        ReleaseDate                 = 36,
        State                       = 37,
        EmployeeNo                  = 38,
        Prescription                = 39,
        FinanceSource               = 40,
        DrugForm                    = 41,
        Month                       = 42,
        Remains                     = 43,
        SchetMain                   = 44,
        /// <summary>
        /// Sort is the highest code; a byte above 45 cast to this enum names no member.
        /// </summary>
        Sort                        = 45
    }
}
