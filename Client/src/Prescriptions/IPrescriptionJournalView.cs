/*
 * Adds to the journal view contract: events for deleting the selected rows, printing and changing
 * prescription state, and a flag that allows or blocks deletion.
 */
namespace Client
{
    using GALBERIX.DrugBenefit.Entities;
    using System;
    using System.Collections.Generic;

    internal interface IPrescriptionJournalView : IJournalView, IView
    {
        event EventHandler DeleteSelected;
        event Action<bool> PrintPrescription;
        event ChangePrescriptionStateEventHandler ChangePrescriptionState;

        bool CanDeleteJournalElement { get; set; }

        /// <summary>
        /// Builds the state-change menu from the list of states it is given.
        /// </summary>
        void InitChangeStateMenu(List<PrescriptionState> stateList);
    }
}
