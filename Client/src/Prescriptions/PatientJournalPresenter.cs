/*
 * Drives a patient journal grid: it searches patients, colours each row, and keeps the loaded list
 * current as patient windows save changes. OnViewSet wires the search panel, double-click, add and
 * cell-drawing handlers, and fills the organization lookup according to the user's rights. A
 * search locks the view, stores its condition in _searchCondition and passes it to RunAsyncLoad.
 * LoadEntityBck_DoWork then queries either plain patient views or views with LPU data, and the
 * completed handler unlocks the view and binds the result. Save events from patient windows reach
 * RefreshEntity, which re-queries that one patient under the stored condition and adds, replaces
 * or removes its row.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using Controls;
using System.ComponentModel;

namespace Client
{
    class PatientJournalPresenter : Presenter<IJournalView>
    {
        private Type _extendEntityType;
        /// <summary>
        /// Holds the condition of the last search. It stays null until the first search, and while
        /// it is null RefreshEntity does nothing; GetEntityView reuses it so refreshed rows obey
        /// the same filter.
        /// </summary>
        private LogicalOperation _searchCondition;

        protected override string GetCaption()
        {
            return "Журнал пациентов";
        }
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.JournalSearch = new PatientSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
            TypedView.Journal.JournalGridView.CustomDrawCell += JournalGridView_CustomDrawCell;
            // Only the caption text depends on the LPU organization type; the rest of the setup
            // below applies to every user.
            if (User.Instance.OrganizationTypeId == OrganizationType.Lpu)
            {
                TypedView.JournalFormCaption.Text = "Журнал пациентов по ЛПУ";
            }
            List<OrganizationView> orViews;
            var searchPanel = (PatientSearchPanel)TypedView.Journal.JournalSearch;

            // Users with the dictionary access right, and all pharmacy users, may choose from
            // every LPU organization. Everyone else gets a disabled lookup preset to their own
            // organization, which loads only that one record.
            if (User.Instance.Actions.Contains(ActionCode.DictionaryLpuAndPharmacyAccess)||User.Instance.OrganizationTypeId==OrganizationType.Pharmacy)
            {
                Condition condition = new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu);
                orViews = Directory<OrganizationView>.Get(Proxy.Instance, condition);
                searchPanel.HcuLookUpEdit.Enabled = true;
            }
            else
            {
                Condition condition = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                orViews = Directory<OrganizationView>.Get(Proxy.Instance, condition);
                searchPanel.HcuLookUpEdit.Enabled = false;
                searchPanel.HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
            }
            // The add command is enabled, and its handler subscribed, only for users with the
            // EditPatients right.
            if (User.Instance.Actions.Contains(ActionCode.EditPatients))
            {
                TypedView.Journal.CanAddJournalElement = true;
                TypedView.Journal.AddNewJournalElement += Journal_JournalAdd;
            }
            searchPanel.OrganizationViewBindingSource.DataSource = orViews;
        }

        /// <summary>
        /// Later checks overwrite earlier colours, so the order sets the priority: recusant red,
        /// then green for any federal benefit, then dark orange for several benefits or blue for
        /// exactly one. A row with no benefits keeps its default colour. Example: BenefitsCount 2,
        /// FederalBenefitsCount 1, not recusant gives green, not orange.
        /// </summary>
        void JournalGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            int count = ((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).BenefitsCount;
            int fCount = ((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).FederalBenefitsCount;
            if (count == 1)
                e.Appearance.ForeColor = Color.Blue;
            else if (count > 1)
            {
                e.Appearance.ForeColor = Color.DarkOrange;
            }
            if (fCount > 0)
            {
                e.Appearance.ForeColor = Color.Green;
            }
            if (((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).Recusant)
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }


        /// <summary>
        /// Opens the selected patient in its own window and subscribes to its presenter's Save
        /// event, so edits made there flow back into RefreshEntity.
        /// </summary>
        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            PatientView patienView = (PatientView)TypedView.Journal.GetSelected();
            var workItem = new PatientWorkItem(patienView);
            ((PatientPresenter)workItem.Presenter).Save += new EventHandler<PatientArgs>(PatientJournalPresenter_Save);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        } 
        /// <summary>
        /// Same as the double-click path, but the work item starts without a patient; its Save
        /// reaches RefreshEntity with whatever action the presenter reports.
        /// </summary>
        void Journal_JournalAdd(object sender, EventArgs e)
        {
            var workItem = new PatientWorkItem();
            ((PatientPresenter)workItem.Presenter).Save += new EventHandler<PatientArgs>(PatientJournalPresenter_Save);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        void PatientJournalPresenter_Save(object sender, PatientArgs e)
        {
            // The sender is cast to Entity and e.Action chooses the add, delete or save branch of
            // RefreshEntity.
            RefreshEntity((Entity)sender, e.Action);
        }

        /// <summary>
        /// Runs the search query from the LogicalOperation passed in as the argument and does not
        /// touch the view. The presence of any "_setupLpuId" condition selects the query: with it,
        /// PatientViewWithLpu rows are loaded using the full original condition set; without it,
        /// PatientView rows are loaded using conditions2.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            _extendEntityType = typeof(Patient);

            var conditions = e.Argument as LogicalOperation;
            var conditions2 = new LogicalOperation(LogicalOperationType.And);

            bool lpu = false;
            // conditions2 collects every element except "_setupLpuId" conditions. It is used only
            // when none was found, so in practice it carries the same elements as the original,
            // combined with And.
            foreach (var element in conditions.Conditions)
            {
                if (element is Condition && ((Condition)element).FieldName == "_setupLpuId")
                {
                    lpu = true;
                }
                else
                {
                    conditions2.Conditions.Add(element);
                }
            }
            if (!lpu)
            {
                List<PatientView> list = Directory<PatientView>.Get(Proxy.Instance, conditions2);
                e.Result = list;
            }
            else
            {
                List<PatientViewWithLpu> list = Directory.Get<PatientViewWithLpu>(Proxy.Instance, conditions, 0);
                e.Result = list;
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden and the view is unlocked before the error check, so a failed load
            // does not leave the journal read-only.
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // The exact runtime list type chosen in DoWork decides which SetData overload receives
            // the rows.
            if (e.Result.GetType() == typeof(List<PatientView>))
            {
                TypedView.Journal.SetData((List<PatientView>)e.Result);
            }
            if (e.Result.GetType() == typeof (List<PatientViewWithLpu>))
            {
                TypedView.Journal.SetData((List<PatientViewWithLpu>)e.Result);
            }
        }

        void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {

            // The view is locked and the condition is stored before the load starts, so later
            // refreshes filter exactly as this search did.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            _searchCondition = args.Condition;
            RunAsyncLoad(args.Condition);
        }

        /// <summary>
        /// Finds the row index by comparing Identifier values in a linear scan, where -1 means the
        /// patient is not shown. ADD appends the re-queried view if it still matches the filter.
        /// DELETE removes a shown row. SAVE removes the row when the re-query returns null, meaning
        /// the patient no longer matches the filter, appends it when it now matches but was absent,
        /// and otherwise replaces it in place. Other actions only reset the bindings.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            if (_searchCondition == null)
            {
                return;
            }
            var bindingSource = TypedView.Journal.JournalBindingSource;
            int index = -1;
            for (int i = 0; i < bindingSource.Count; i++)
            {
                if (((Entity)bindingSource.List[i]).Identifier.Equals(entity.Identifier))
                {
                    index = i;
                    break;
                }
            }
            switch (action)
            {
                case EntityAction.ADD:
                    Entity v = GetEntityView(entity);
                    if (v != null)
                    {
                        bindingSource.Add(v);
                    }
                    break;
                case EntityAction.DELETE:
                    if (index != -1)
                    {
                        bindingSource.RemoveAt(index);
                    }
                    break;
                case EntityAction.SAVE:
                    v = GetEntityView(entity);
                    if (v == null)
                    {
                        if (index != -1)
                        {
                            bindingSource.RemoveAt(index);
                        }
                    }
                    else
                    {
                        if (index == -1)
                        {
                            bindingSource.Add(v);
                        }
                        else
                        {
                            bindingSource.List[index] = v;
                        }
                    }
                    break;
            }
            // Makes the bound grid re-read all items so that added, removed or replaced rows
            // appear.
            bindingSource.ResetBindings(true);
           
        }

        /// <summary>
        /// Copies the stored search conditions into a new And operation, adds an "_id" condition
        /// for the patient's Id, and runs the same kind of query as DoWork. It returns a view only
        /// when exactly one row comes back, and null otherwise. The entity must be a Patient for
        /// the casts, and _searchCondition must be non-null; RefreshEntity guarantees the latter.
        /// </summary>
        private Entity GetEntityView(Entity entity)
        {
            LogicalOperation conditions = new LogicalOperation(LogicalOperationType.And);
            if (_searchCondition != null)
            {

                conditions.Conditions.AddRange(_searchCondition.Conditions);
            }
            Entity v = null;
            bool isLpu = false;
            foreach (var element in _searchCondition.Conditions)
            {
                if (element is Condition && ((Condition)element).FieldName == "_setupLpuId")
                {
                    isLpu = true;
                }
            }
            // Clears the Directory<PatientView> cache before the single-patient query, so the
            // refreshed row comes from this query.
            Directory<PatientView>.ClearCache();
            if (isLpu == false)
            {
                
                conditions.Conditions
                    .Add(new Condition("_id", Comparison.Equal, ((Patient)entity).Id));
                List<PatientView> list = Directory<PatientView>.Get(Proxy.Instance, conditions);
                if (list.Count == 1)
                {
                    v = list[0];
                }
            }
            else
            {
                Directory<PatientView>.ClearCache();
                conditions.Conditions
                    .Add(new Condition("_id", Comparison.Equal, ((Patient)entity).Id));
                List<PatientViewWithLpu> list = Directory.Get<PatientViewWithLpu>(Proxy.Instance, conditions, 0);
                if (list.Count == 1)
                {
                    v = list[0];
                }
            }
            return v;
        } 
    }
    
}
