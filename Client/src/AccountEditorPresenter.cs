/*
 * Edits an account on a background load followed by save actions. The role directory, a copy of
 * the account's roles and its employee info are loaded off the UI thread, then bound to the view
 * once the worker completes. Applying account settings commits the view's edits, saves the
 * account, writes its roles and closes the view only if the save succeeded. Applying roles alone
 * writes the grid's roles without saving the account. Entity.Saved tracks unsaved changes: any row
 * validation clears it, and a successful load of an existing account or a successful save sets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    /// <summary>
    /// Edits one account and the roles of its employee. AddComplete and UpdateComplete are raised
    /// after a save with the account's Id as sender.
    /// </summary>
    class AccountEditorPresenter : Presenter<IAccountEditorView>
    {
        public event EventHandler AddComplete;
        public event EventHandler UpdateComplete;

        protected override string GetCaption()
        {
            Account account = Entity as Account;
            // An account whose Id is set shows its login; an unsaved account, or an entity that is
            // not an Account, gets the new-user caption.
            return account != null && account.Id.HasValue ? "Пользователь " + account.UserLogin : "Новый пользователь";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // The handlers and the progress overlay are set before the load starts, so the overlay
            // stays up until the completed handler hides it.
            TypedView.ApplyAccountSettings += new EventHandler(TypedView_ApplyAccountSettings);
            TypedView.ApplyRoles += new EventHandler(TypedView_ApplyRoles);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            Account account = (Account)e.Argument;
            List<object> result = new List<object>();
            // The order matters: the completed handler reads index 0 as the role directory, 1 as
            // the account's roles and 2 as the employee info.
            result.Add(Directory<Role>.Get(Proxy.Instance));
            // A new account has no roles yet; the list is copied so edits stay local until applied.
            result.Add(account.Id.HasValue ? new List<Role>(account.Roles) : new List<Role>());
            result.Add(account.EmployeeInfo);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            // On a load error the overlay is hidden but nothing is bound.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<object> result = (List<object>)e.Result;
            TypedView.RoleBindingSource.DataSource = result[0];
            TypedView.AccountRolesBindingSource.DataSource = result[1];
            // Without employee info, the employee binding keeps its earlier data source.
            if (result[2] != null)
                TypedView.EmployeeInfoBindingSource.DataSource = result[2];
            TypedView.AccountBindingSource.DataSource = Entity;
            // Any validated row in the view marks the account as unsaved.
            TypedView.ValidateRow += delegate { Entity.Saved = false; };
            // A new account starts unsaved, so closing before a save can be detected.
            Entity.Saved = ((Account)Entity).Id.HasValue;
        }

        private void TypedView_ApplyAccountSettings(object sender, EventArgs e)
        {
            TryToSaveEntity();
            // TryToSaveEntity reports its own failures, so the view closes only if Saved is true
            // after the attempt.
            if (Entity.Saved)
                TypedView.Close();
        }

        private void TypedView_ApplyRoles(object sender, EventArgs e)
        {
            try
            {
                ApplyRoles((Account)Entity);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        protected override void TryToSaveEntity()
        {
            Account account = (Account)Entity;
            try
            {
                // Pending edits in the bound controls are committed into the account before
                // anything is read from it.
                TypedView.AccountBindingSource.EndEdit();
                if (TypedView.PasswordCheck != account.CheckPassword)
                    account.CheckPassword = TypedView.PasswordCheck;
                // This is taken before Save; afterwards Id.Value is read, which throws into the
                // catch below if Save left the Id empty.
                bool isNew = !account.Id.HasValue;
                account.Save();
                // If writing roles throws, Saved stays unchanged and no completion event is
                // raised.
                ApplyRoles(account);
                account.Saved = true;
                EventHandler complete = isNew ? AddComplete : UpdateComplete;
                if (complete != null)
                    complete(account.Id.Value, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// The roles chosen in the grid are written to the account's employee; rows without a role
        /// are skipped.
        /// </summary>
        private void ApplyRoles(Account account)
        {
            Employee employee = account.EmployeeInfo;
            // Without an employee, neither the employee's nor the account's roles are changed.
            if (employee == null)
                return;
            // This commits the grid row still being edited, so its role is included.
            TypedView.AccountRolesBindingSource.EndEdit();
            List<Role> roles = new List<Role>();
            foreach (Role role in (List<Role>)TypedView.AccountRolesBindingSource.DataSource)
            {
                if (role.Id.HasValue)
                    roles.Add(role);
            }
            // The same filtered list is given to the employee and stored on the account.
            employee.SetRoles(roles);
            account.Roles = roles;
        }
    }
}
