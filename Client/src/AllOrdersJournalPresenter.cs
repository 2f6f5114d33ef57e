/*
 * Shows a read-only journal of orders with a search panel, and loads its data through the base
 * presenter's RunAsyncLoad background work. The first load starts with a null argument and fetches
 * organizations of type Lpu, which fill the search panel's lookups. Each later search passes its
 * condition and fetches orders instead. The completion handler tells the two apart by the result's
 * type: a List<Order> goes to the grid, and anything else is taken as the organization list.
 * Double-clicking an order opens it in a new tab.
 */
using Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    internal class AllOrdersJournalPresenter : Presenter<IJournalView>
    {
        private Type _extendEntityType;

        protected override string GetCaption()
        {
            return "Заявки на закупку ЛС от ЛПУ";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.JournalSearch = new OrderSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(
                JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick += new EventHandler(
                Journal_JournalDoubleClick);

            // The view stays locked until the first lookup load completes and the completion
            // handler unlocks it.
            TypedView.ReadOnly(true);

            RunAsyncLoad(null);
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;

            // DoWork uses the condition only when it is a LogicalOperation; any other non-null
            // value fetches every order unfiltered.
            RunAsyncLoad(args.Condition);
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // An empty selection or a selected row that is not an Order makes the as cast yield
            // null, so the double-click is ignored.
            Order order = TypedView.Journal.GetSelected() as Order;
            if (order == null)
                return;
            WorkItem item = new OrderWorkItem(order);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null argument marks the first load from OnViewSet, which fills the search lookups
            // rather than the journal.
            if (e.Argument == null)
            {
                e.Result = Directory<Organization>.Get(Proxy.Instance, 
                    new Condition("_organizationType", Comparison.Equal, OrganizationType.Lpu));
                return;
            }

            _extendEntityType = typeof(Order);

            LogicalOperation lo = e.Argument as LogicalOperation;
            if (lo != null)
            {
                e.Result = Directory<Order>.Get(Proxy.Instance, lo);
            }
            else
            {
                e.Result = Directory<Order>.Get(Proxy.Instance);
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
             TypedView.Journal.ShowProgression = false;

             TypedView.ReadOnly(false);
             if ( e.Error != null )
             {
                 OnException(e.Error);
                 return;
             }

             // The result's type decides which load just finished.
             if (e.Result is List<Order>)
             {
                 List<Order> orders = e.Result as List<Order>;
                 TypedView.Journal.SetData(orders);
                 return;
             }

            OrderSearchPanel search = (OrderSearchPanel)TypedView.Journal.JournalSearch;

            search.OrganizationBindingSource.DataSource = e.Result as List<Organization>;
            search.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            search.OrderStateBindingSource.DataSource = ConstDirectory.Inst.OrderState;

            // A user who belongs to an Lpu organization gets their own organization preselected in
            // the search panel.
            if (User.Instance.OrganizationTypeId == OrganizationType.Lpu)
                search.CurrentOrganization = User.Instance.OrganizationId;
        }

    }
}
