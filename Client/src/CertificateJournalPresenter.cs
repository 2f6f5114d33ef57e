/*
 * Runs the declaration (certificate) journal. OnViewSet installs a CertificateSearchPanel and
 * wires the search, double-click and add-new events. Adding is disabled unless the current user
 * holds the EditCertificate action. A valid search locks the view, stores its condition and starts
 * a background load: LoadEntityBck_DoWork fetches CertificateView rows, and
 * LoadEntityBck_RunWorkerCompleted unlocks the view and fills the grid. Afterwards, RefreshEntity
 * keeps the grid in step with certificates saved, deleted or refreshed elsewhere. It re-queries
 * each one through GetEntityView, using the stored condition plus an id filter, so a row is shown
 * only while it still matches the last search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.ServiceModel;
using Controls;


namespace Client
{
    class CertificateJournalPresenter : Presenter<IJournalView>
    {
        Type _extendEntityType;
        /// <summary>
        /// Condition of the last valid search; stays null until one runs, and RefreshEntity does
        /// nothing while it is null.
        /// </summary>
        private LogicalOperation _searchCondition;

        protected override string GetCaption()
        {
            return "Журнал деклараций";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.JournalSearch = new CertificateSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin +=
                new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick +=
                new EventHandler(Journal_JournalDoubleClick);
            TypedView.Journal.AddNewJournalElement +=
                new EventHandler<EventArgs>(Journal_AddNewJournalElement);
            TypedView.Journal.CanAddJournalElement = true;
            // если у пользователя нет прав - то нельзя добавлять журналы
            if (!GALBERIX.DrugBenefit.Entities.User.Instance.Actions.Contains(GALBERIX.DrugBenefit.Entities.ActionCode.EditCertificate))
            {
                TypedView.Journal.CanAddJournalElement = false;
            }

        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // The selected journal row must be a CertificateView, or the cast throws; it is opened
            // in its own work item in the window workspace.
            CertificateView certView = (CertificateView)TypedView.Journal.GetSelected();
            WorkItem item = new CertificateWorkItem(certView);
            ((Workspace)SmartApplication.Instance.WindowWorkspace).ShowWorkItem(item);
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // On failed validation the errors go to OnException as a BusinessLogicException and no
            // load starts, so the view stays editable.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            // Kept so that RefreshEntity can later re-run the same filter for single records.
            _searchCondition = args.Condition;
            RunAsyncLoad(args.Condition);
        }

        void Journal_AddNewJournalElement(object sender, EventArgs e)
        {
            WorkItem item = new CertificateWorkItem();
            ((Workspace)SmartApplication.Instance.WindowWorkspace).ShowWorkItem(item);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            
            _extendEntityType = typeof(Certificate);

            // The search condition arrives as the background argument; e.Result carries the list
            // to the completion handler.
            ICondition condition = e.Argument as ICondition;
            List<CertificateView> certificates = Directory<CertificateView>.Get(Proxy.Instance, condition, 100);
            e.Result = certificates;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Starts empty so that a failed load clears the grid instead of leaving rows from an
            // earlier search.
            List<CertificateView> list = new List<CertificateView>();
            // Undoes the read-only state and progress indicator set when the search began, whether
            // or not the load failed.
            TypedView.ReadOnly(false);
            TypedView.Journal.ShowProgression = false;
            if (e.Error != null)
            {
                OnException(e.Error);

                TypedView.Journal.SetData(list);
                return;
            }

            list = e.Result as List<CertificateView>;
            
            TypedView.Journal.SetData(list);
            TypedView.Journal.ShowProgression = false;
            
        }

        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            if (_searchCondition == null)
                return;
            BindingSource binding = TypedView.Journal.JournalBindingSource;

            // Linear scan by Identifier; index stays -1 when the entity is not listed.
            int index = -1;
            for (int i = 0; i < binding.Count; i++)
            {
                if (((Entity)binding.List[i]).Identifier.Equals(entity.Identifier))
                {
                    index = i;
                    break;
                }
            }

            Entity modified = null;
            switch (action)
            {
                // Update replaces the listed row, or appends it when it is not listed, whenever it
                // still matches the search.
                case GALBERIX.DrugBenefit.Entities.EntityAction.SAVE:
                    modified = GetEntityView(entity);
                    if (modified != null && index != -1) // запись заменяется в журнале
                        binding.List[index] = modified;
                    else if (modified != null)
                        binding.Add(modified);
                    break;
                // Deletion needs no query: it removes the row only if listed, and modified stays
                // null, so focus is not moved.
                case GALBERIX.DrugBenefit.Entities.EntityAction.DELETE:
                    if (index != -1)
                        binding.RemoveAt(index);
                    break;

                // Refresh covers all combinations; if the record neither matches nor is listed,
                // nothing changes.
                case GALBERIX.DrugBenefit.Entities.EntityAction.Refresh:
                    modified = GetEntityView(entity);
                    if (modified == null && index != -1) // по обновлении записиь пропала из журнала
                    {
                        binding.RemoveAt(index);
                    }
                    else if (modified != null && index == -1)// по обновлении записиь появилась из журнала
                    {
                        binding.Add(modified);
                    }
                    else if (modified != null && index != -1)// по обновлении запись заменяется в журнале
                    {
                        binding.List[index] = modified;
                    }
                    break;
            }
            // обновление грида в случае необходимости
            binding.ResetBindings(true);

            // видимость изменённой записи
            if (modified != null)
            {
                // Converts the data-source index of the changed row into a grid row handle, then
                // focuses that row and scrolls it into view.
                int handle = ((DevExpress.XtraGrid.Views.Base.ColumnView)TypedView.Journal.JournalGridView).GetRowHandle(binding.IndexOf(modified));
                binding.Position = handle;
                ((DevExpress.XtraGrid.Views.Base.ColumnView)TypedView.Journal.JournalGridView).FocusedRowHandle = handle;
                TypedView.Journal.JournalGridView.MakeRowVisible(handle, true);
            }
        }

        /// <summary>
        /// Reports Certificate, matching the cast to Certificate in GetEntityView.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(Certificate); }
        }

        /// <summary>
        /// Combines every clause of the stored search with an _id equality on the certificate under
        /// AND. Only a single hit counts, so zero or several results yield null, which
        /// RefreshEntity reads as "not in this journal". A non-Certificate entity makes the cast
        /// throw.
        /// </summary>
        private Entity GetEntityView(Entity entity)
        {
            LogicalOperation findObjectIdentifierCondition =
                new LogicalOperation(LogicalOperationType.And);

            if (_searchCondition != null)
            {
                findObjectIdentifierCondition.Conditions.AddRange(_searchCondition.Conditions);
            }

            Entity searchResult = null;

            // Clears the Directory cache for CertificateView before the single-record query.
            Directory<CertificateView>.ClearCache();
            findObjectIdentifierCondition.Conditions.Add(
                new GALBERIX.DrugBenefit.Entities.Condition("_id", Comparison.Equal, ((Certificate)entity).Id));

            List<CertificateView> searchResults = Directory<CertificateView>.Get(
                    Proxy.Instance, findObjectIdentifierCondition);
            if (searchResults.Count == 1)
            {
                searchResult = searchResults[0];
            }

            return searchResult;
        }

        public CertificateJournalPresenter()
            : base()
        { }
    }
}
