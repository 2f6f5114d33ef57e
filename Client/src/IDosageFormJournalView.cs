/*
 * Dosage form journal view. It raises per-row change and save events and has a SaveCompleted
 * callback.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IDosageFormJournalView : IView
    {
        event Action<DosageForm> RowChanged;
        event EventHandler SaveChanges;
        void SaveCompleted();
    }
}
