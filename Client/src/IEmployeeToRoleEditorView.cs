/*
 * Employee role editor view: value-change and apply-role events, and the edited Employee.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IEmployeeToRoleEditorView : IView
    {
        event EventHandler ValueChanged;
        event EventHandler ApplyRole;
        Employee Employee { get; }
    }
}
