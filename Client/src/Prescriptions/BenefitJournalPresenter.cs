/*
 * Presenter for the journal of drug benefits: it lets the user search, shows the matching
 * BenefitView rows in a grid and keeps that grid current as benefits change. OnViewSet installs a
 * BenefitSearchPanel, wires its events and fills the organization picker. A valid search stores
 * its condition and runs a background load: DoWork fetches the rows, and the completed handler
 * unlocks the view and binds them. RefreshEntity later reuses the stored condition through
 * GetEntityView to add, replace or remove a single row without repeating the whole search.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Controls;
    using GALBERIX.DrugBenefit.ClientProxy;
    using GALBERIX.DrugBenefit.Entities;
    using GALBERIX.ValidationErrors;

    internal class BenefitJournalPresenter : Presenter<IJournalView>
    {
        /// <summary>
        /// Set to Benefit at the start of each background load.
        /// </summary>
        private Type _extendEntityType;
        /// <summary>
        /// Last valid search condition. It stays null until the first valid search, and while it is
        /// null RefreshEntity does nothing.
        /// </summary>
        private LogicalOperation _searchCondition;

        protected override string GetCaption()
        {
            return "Журнал льгот, выданных в ЛПУ";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // The panel has to be assigned before the next line subscribes, because that
            // subscription goes through the JournalSearch property.
            this.TypedView.Journal.JournalSearch = new BenefitSearchPanel();
            this.TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(this.JournalSearch_SearchBegin);
            this.TypedView.Journal.JournalDoubleClick += new EventHandler(this.Journal_JournalDoubleClick);
            this.TypedView.Journal.CanAddJournalElement = false;
            this.TypedView.JournalFormCaption.Text = "Журнал льгот, выданных в ЛПУ";
            List<OrganizationView> organizations;
            // Users with ManageAllOrganizations can pick any organization of type Lpu. Everyone
            // else gets only their own organization, preselected in a disabled picker, so their
            // searches stay tied to it.
            if(User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                var conditionOrg = new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu);
                organizations = Directory<OrganizationView>.Get(Proxy.Instance, conditionOrg);
                ((BenefitSearchPanel) this.TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
            }
            else
            {
                var conditionOrg = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                organizations = Directory<OrganizationView>.Get(Proxy.Instance, conditionOrg);
                ((BenefitSearchPanel) this.TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                ((BenefitSearchPanel) this.TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
            }
            ((BenefitSearchPanel) this.TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource =
                organizations;

        }

        private void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // The selected row is cast to BenefitView, the row type that SetData binds, and is
            // opened in a new BenefitWorkItem.
            var benefitView = (BenefitView) this.TypedView.Journal.GetSelected();
            WorkItem workItem = new BenefitWorkItem(benefitView);
            ((Workspace)SmartApplication.Instance.WindowWorkspace).ShowWorkItem(workItem);

        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid input is reported as a BusinessLogicException and no load starts. Valid
            // input locks the view and shows progress until the completed handler undoes both.
            if (args.ValidationResults.IsValid)
            {
                this.TypedView.ReadOnly(true);
                this.TypedView.Journal.ShowProgression = true;
                // Stored before the load so that later RefreshEntity calls filter by this same
                // condition.
                this._searchCondition = args.Condition;
                this.RunAsyncLoad(args.Condition);
            }
            else
            {
                this.OnException(new BusinessLogicException(args.ValidationResults));
            }
        }

        /// <summary>
        /// Runs on the background worker. e.Argument is the condition passed to RunAsyncLoad, and
        /// the list goes back to the completed handler through e.Result.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            this._extendEntityType = typeof (Benefit);
            var args = e.Argument as ICondition;
            List<BenefitView> workList = Directory<BenefitView>.Get(Proxy.Instance, args);
            e.Result = workList;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<BenefitView> benefits;
            // Unlocking comes before the error check, so the view is usable again even when the
            // load failed.
            this.TypedView.ReadOnly(false);
            this.TypedView.Journal.ShowProgression = false;
            if (e.Error != null)
            {
                this.OnException(e.Error);
                return;
            }
            benefits = e.Result as List<BenefitView>;
            this.TypedView.Journal.SetData(benefits);
            this.TypedView.Journal.ShowProgression = false;
        }

       
        /// <summary>
        /// pos is the index of the grid row whose Identifier matches the entity, or -1 if there is
        /// none. ADD appends the re-queried view only when it still matches the filter, and DELETE
        /// removes the row. For SAVE, suppose the edit moves the benefit outside the filter: upd is
        /// null, pos is 2, and row 2 is removed. A match with no row is appended, and a match with
        /// a row replaces it in place.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            if(_searchCondition == null)
            {
                return;
            }

            var bindingSource = TypedView.Journal.JournalBindingSource;
            int pos = -1;
            for (int i = 0; i < bindingSource.Count; i++)
            {
                if (((Entity)bindingSource.List[i]).Identifier.Equals(entity.Identifier))
                {
                    pos = i;
                    break;
                }
            }
            switch (action)
            {
                case EntityAction.ADD:
                    var ins = GetEntityView(entity);
                    if(ins!=null)
                        bindingSource.Add(ins);
                    break;
                case EntityAction.DELETE:
                    if (pos!=-1)
                        bindingSource.RemoveAt(pos);
                    break;
                case EntityAction.SAVE:
                    var upd = GetEntityView(entity);
                    if ((upd==null) && pos != -1)
                        bindingSource.RemoveAt(pos);
                    else if ((upd!=null) && pos == -1)
                        bindingSource.Add(upd);
                    else if ((upd!=null) && pos!=-1)
                        bindingSource.List[pos] = upd;
                    break;
            }
            // Forces bound controls to reread the list, including the in-place replacement made
            // through bindingSource.List.
            bindingSource.ResetBindings(true);
        }

        public override Type EntityType
        {
            get
            {
                return typeof (Benefit);
           
            }
        }

        /// <summary>
        /// Re-reads one benefit by ANDing the current search conditions with an _id equality, so a
        /// null result means the benefit no longer fits the filter. Exactly one match is returned;
        /// zero or several give null. The entity must be a Benefit, or the cast throws. The
        /// Directory&lt;BenefitView&gt; cache is cleared before querying.
        /// </summary>
        private Entity GetEntityView(Entity entity)
        {
            var conditions = new LogicalOperation(LogicalOperationType.And);
            if (_searchCondition != null)
            {
                conditions.Conditions.AddRange(_searchCondition.Conditions);
            }
            Entity entityView = null;
            Directory<BenefitView>.ClearCache();
            conditions.Conditions.Add(new Condition("_id", Comparison.Equal, ((Benefit)entity).Id));
            var prList = Directory<BenefitView>.Get(Proxy.Instance, conditions);
            if (prList.Count == 1)
            {
                entityView = prList[0];
            }
            return entityView;
        }
    }
}
