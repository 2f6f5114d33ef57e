/*
 * Journal view for PurchaseType records. It raises row-change and save events and offers
 * SaveCompleted after a save.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IPurchaseTypeJournalView : IView
    {
        event Action<PurchaseType> RowChanged; // изменилась текущая запись
        event EventHandler SaveChanges; // сохранение изменений

        void SaveCompleted();
    }
}
