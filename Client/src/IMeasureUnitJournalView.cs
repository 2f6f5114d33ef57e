/*
 * Measure unit journal view. It raises per-row change and save events and has a SaveCompleted
 * callback.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IMeasureUnitJournalView : IView
    {
        event Action<MeasureUnit> RowChanged;
        event EventHandler SaveChanges;
        void SaveCompleted();
    }
}
