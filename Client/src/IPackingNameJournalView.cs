/*
 * Packing name journal view. It raises per-row change and save events and has a SaveCompleted
 * callback.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IPackingNameJournalView : IView
    {
        event Action<PackingName> RowChanged;
        event EventHandler SaveChanges;
        void SaveCompleted();
    }
}
