/*
 * Account editor view contract. It exposes binding sources for the account, employee info, roles
 * and account roles, raises events to apply settings or roles and to validate rows, and can be
 * closed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace Client
{
    internal interface IAccountEditorView : IView
    {
        BindingSource AccountBindingSource { get; }
        BindingSource EmployeeInfoBindingSource { get; }
        BindingSource RoleBindingSource { get; }
        BindingSource AccountRolesBindingSource { get; }
        event EventHandler ApplyAccountSettings;
        event EventHandler ApplyRoles;
        event ValidateRowEventHandler ValidateRow;
        string PasswordCheck { get;}
        void Close();
    }
}
