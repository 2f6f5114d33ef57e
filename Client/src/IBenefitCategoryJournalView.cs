/*
 * Benefit category journal view. It reports each changed row and save requests, and SaveCompleted
 * acknowledges a save.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IBenefitCategoryJournalView : IView
    {
        event Action<BenefitCategory> RowChanged;
        event EventHandler SaveChanges;
        void SaveCompleted();
    }
}
