/*
 * View for assigning actions to roles. It exposes three journals, raises apply and
 * action-selection events, and accepts a summary DataTable to display.
 */
using System;
using System.Data;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IRoleActionManagementView : IView
    {
        event EventHandler ApplyActionsToRole;
        event Action<GALBERIX.DrugBenefit.Entities.Action> SelectedActionCodeChanged;
        Controls.Journal RoleJournal { get; }
        Controls.Journal ActionInRolesJournal { get; }
        Controls.Journal ActionsJournal { get; }
        void SetSummaryRolesActionsTable(DataTable result);
    }
}
