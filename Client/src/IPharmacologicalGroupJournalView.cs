/*
 * Journal view for PharmacologicalGroup records. It raises row-change and save events and offers
 * SaveCompleted as the call back into the view after a save.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IPharmacologicalGroupJournalView : IView
    {
        event Action<PharmacologicalGroup> RowChanged; // изменилась текущая запись
        event EventHandler SaveChanges; // сохранение изменений

        void SaveCompleted();
    }
}
