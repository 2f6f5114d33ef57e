/*
 * Declares single-argument delegates for benefit events and prescription state changes.
 */
namespace Client
{
    public delegate void BenefitHandler(BenefitEventArgs args);

    public delegate void ChangePrescriptionStateEventHandler(ChangePrescriptionStateEventArgs args);
}
