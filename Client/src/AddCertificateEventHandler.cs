/*
 * Delegate type used by IInvoiceView's AddCertificate event; the one argument carries the event
 * data.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public delegate void AddCertificateEventHandler(AddCertificateEventArgs args);
}
