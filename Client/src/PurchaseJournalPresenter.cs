/*
 * Runs the purchase journal. When the view is set, it installs a purchase search panel and hooks
 * the search and double-click events. A valid search locks the view, shows progress and passes the
 * condition to RunAsyncLoad. The background work then fetches PurchaseView rows through the proxy.
 * On completion the view is unlocked, and either the error is reported or the rows are shown. A
 * double click on a PurchaseView opens it in its own work item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Controls;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// Journal of purchases found by year, period and budget; a double click opens the purchase.
    /// </summary>
    class PurchaseJournalPresenter : Presenter<IJournalView>
    {
        protected override string GetCaption()
        {
            return "Журнал закупок";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalFormCaption.Text = "Журнал закупок";
            TypedView.Journal.JournalSearch = new PurchaseSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid search input is reported as a business error and no load starts, so the view
            // is never locked.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            RunAsyncLoad(args.Condition);
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            PurchaseView purchase = TypedView.Journal.GetSelected() as PurchaseView;
            if (purchase != null)
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(new PurchaseWorkItem(purchase));
        }

        /// <summary>
        /// Runs on the background worker, where e.Argument is the condition handed to RunAsyncLoad.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = Directory<PurchaseView>.Get(Proxy.Instance, (ICondition)e.Argument);
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress and read-only state are reset before the error check, so the view is usable
            // again even after a failed load.
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            TypedView.Journal.SetData((List<PurchaseView>)e.Result);
        }
    }
}
