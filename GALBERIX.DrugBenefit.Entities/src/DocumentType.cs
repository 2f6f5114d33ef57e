
/*
 * Document types stored as short and numbered from 1 to 14, so the default value 0 matches no
 * named type.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Типы документов
    /// </summary>
    public enum DocumentType : short
    {
        Prescription    = 1,
        InvoiceCW       = 2,
        InvoiceWC       = 3,
        InvoiceWW       = 4,
        InvoiceWP       = 5,
        InvoicePW       = 6,
        InvoicePP       = 7,
        WriteOff        = 8,
        Inventory       = 9,
        InvoiceSurplus  = 10,
        InputOldDrug    = 11,
        InvoiceWHCU     = 12,
        WriteOffInPharmacy = 13,
        InvoicePLpu = 14,
    }
}
