#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

#endregion

namespace Client
{
    /// <summary>
    /// Lists accounts in a journal view, opens an editor work item to add or change one, and
    /// patches the journal in place when the editor reports completion instead of reloading the
    /// whole list.
    /// </summary>
    class UserRoleManagementPresenter : Presenter<IJournalView>
    {
        #region Context

        protected override string GetCaption()
        {
            return "Создание и редактирование пользователей";
        }

        #endregion

        #region ViewEvents

        /// <summary>
        /// The progress indicator turned on here stays visible until the load completion handler
        /// below switches it off, on success or error.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.CanAddJournalElement = true;
            TypedView.Journal.JournalDoubleClick += AccountJournal_JournalDoubleClick;
            TypedView.Journal.AddNewJournalElement += AccountJournal_AddNewJournalElement;
            TypedView.JournalFormCaption.Text = "Журнал пользователей";
            TypedView.Journal.ShowProgression = true;
            RunAsyncLoad(null);
        }

        void AccountJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            // A new editor gets a fresh Account bound to the shared proxy; subscribing to
            // AddComplete lets the saved account be appended to the journal without a full reload.
            WorkItem wk = new AccountEditorWorkItem(new Account(Proxy.Instance));
            ((AccountEditorPresenter) (wk.Presenter)).AddComplete +=
                UserRoleManagementPresenter_AddComplete;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wk);
        }

        void UserRoleManagementPresenter_AddComplete(object sender, EventArgs e)
        {
            // The account cache is cleared so later Directory<Account> lookups, such as the
            // double-click reload, do not reuse data from before the save.
            Directory<Account>.ClearCache();
            // Sender carries the saved account's Id; the new row is fetched by it and appended to
            // the journal's own list.
            List<AccountView> avl = Directory<AccountView>.Get(
                        Proxy.Instance, new Condition("_id", Comparison.Equal, sender));
            ((List<AccountView>)TypedView.Journal.JournalBindingSource.DataSource).AddRange(avl);
            // The list was changed behind the binding source's back, so without ResetBindings the
            // grid would not show the new row.
            TypedView.Journal.JournalBindingSource.ResetBindings(true);
        }


        /// <summary>
        /// Refreshes one journal row after an edit, fetching the updated view by the Id passed as
        /// sender.
        /// </summary>
        void UserRoleManagementPresenter_UpdateComplete(object sender, EventArgs e)
        {
            Directory<Account>.ClearCache();

            List<AccountView> avl = Directory<AccountView>.Get(
                        Proxy.Instance, new Condition("_id", Comparison.Equal, sender));

            // Replaces a row only when exactly one view comes back; zero or duplicate matches
            // leave the journal unchanged.
            if (avl.Count == 1)
            {
                // The loop counts rows through the binding source but reads the underlying
                // List<AccountView>, so the data source must be that list type or the cast throws.
                for (int i = 0; i < TypedView.Journal.JournalBindingSource.Count; i++)
                {
                    // Sender is cast to Guid here, so UpdateComplete must pass the account Id as
                    // sender.
                    if (((List<AccountView>)TypedView.Journal.JournalBindingSource.DataSource)[i].Id.Value == (Guid)sender)
                    {
                        ((List<AccountView>) TypedView.Journal.JournalBindingSource.DataSource)[i] =
                            avl[0];
                        TypedView.Journal.JournalBindingSource.ResetBindings(true);
                        TypedView.Journal.SetSelected(avl[0]);
                        // Stops at the first matching row, so only one row is replaced.
                        break;
                    }
                }
                
            }
            
        }

        void AccountJournal_JournalDoubleClick(object sender, EventArgs e)
        {
            // GetSelected yields null when nothing is selected or the item is not an AccountView,
            // and then the double-click does nothing.
            AccountView av = TypedView.Journal.GetSelected() as AccountView;
            if (av != null)
            {
                // Reloads the full account by Id; indexing [0] throws if it was deleted since the
                // journal loaded.
                Account a = Directory<Account>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, av.Id))[0];
                // The editor works on the freshly fetched account, and UpdateComplete is hooked so
                // the edited row is replaced afterwards.
                WorkItem wk = new AccountEditorWorkItem(a);
                ((AccountEditorPresenter)(wk.Presenter)).UpdateComplete +=
                    UserRoleManagementPresenter_UpdateComplete;
                
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wk);
            }
        }

        #endregion

        #region LoadEntityBackgroundWorker

        /// <summary>
        /// Runs off the UI thread, so it touches no view members and hands its list back through
        /// e.Result.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Condition> lc = new List<Condition>();
            // Deleted accounts are left out of the journal.
            lc.Add(new Condition("_deleted", Comparison.Equal, false));
            List<AccountView> al = Directory<AccountView>.Get(Proxy.Instance, lc);
            e.Result = al;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.Journal.ShowProgression = false;
            // On error the journal keeps its current data and the exception is passed to
            // OnException.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // With the "as" cast, a result of any other type reaches SetData as null.
            List<AccountView> letterList = e.Result as List<AccountView>;
            TypedView.Journal.SetData(letterList);
        }

        #endregion
    }
}
