/*
 * Runs the organization directory journal, which covers searching, opening, adding and deleting
 * organizations and keeping the shown rows in step with edits made elsewhere. Setting the view
 * installs an organization search panel and wires the journal events. A search stores its
 * condition and loads OrganizationView rows on a background worker, locking the view until the
 * load completes. Add and double-click open an OrganizationWorkItem in the window workspace.
 * Delete calls the proxy and then drops the row locally. RefreshEntity uses the stored search
 * condition to decide whether a changed organization still belongs in the list, and re-queries
 * just that one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Controls;

namespace Client
{
    internal class OrganizationJournalPresenter : Presenter<IJournalView>
    {
        private Type _extendEntityType;
        /// <summary>
        /// Condition of the last search. While it is null, the journal has never been loaded and
        /// RefreshEntity does nothing.
        /// </summary>
        private LogicalOperation _searchCondition;

        protected override string GetCaption()
        {
            return "Справочник организаций";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Journal.JournalSearch = new OrganizationSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            TypedView.Journal.JournalDoubleClick += Journal_JournalDoubleClick;
            TypedView.Journal.AddNewJournalElement += Journal_AddNewJournalElement;
            TypedView.Journal.CanAddJournalElement = true;
            TypedView.Journal.DeleteVisible = true;
            TypedView.Journal.DeleteElement += Journal_DeleteElement;

            // Without the EditOrganizationDictionary action, adding is switched off after being
            // enabled above.
            if (!User.Instance.Actions.Contains(ActionCode.EditOrganizationDictionary))
            {
                TypedView.Journal.CanAddJournalElement = false;
            }

            TypedView.JournalFormCaption.Text = "Справочник организаций";
        }

        #region Обработка событий журнала
        /// <summary>
        /// Удаление элемента из справочника
        /// </summary>
        void Journal_DeleteElement(object sender, EventArgs e)
        {
            // The confirmation is shown before the selection is checked. Nothing is deleted unless
            // a row is selected and OK is chosen.
            DialogResult rez = MessageBox.Show("Вы действительно хотите удалить выбранную запись?", "Удаление", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            OrganizationView selected = (OrganizationView)TypedView.Journal.GetSelected();
            if (selected != null && rez == DialogResult.OK)
            {
                try
                {
                    // If the server call throws, the error is reported and the displayed list is
                    // left unchanged.
                    Proxy.Instance.DeleteOrganization(selected.Id, User.Instance.UserId);
                }
                catch (Exception f)
                {
                    OnException(f);
                    return;
                }

                // The matching row, found by Id, is removed from the bound list itself and the
                // bindings are reset. The loop breaks at once because the list has just been
                // changed.
                List<OrganizationView> ds = (List<OrganizationView>)TypedView.Journal.JournalBindingSource.DataSource;
                foreach (OrganizationView or in ds)
                {
                    if (selected.Id == or.Id)
                    {
                        ((List<OrganizationView>)TypedView.Journal.JournalBindingSource.DataSource).Remove(or);
                        TypedView.Journal.JournalBindingSource.ResetBindings(true);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Процесс добавления новой записи в справочник
        /// </summary>
        void Journal_AddNewJournalElement(object sender, EventArgs e)
        {
            WorkItem item = new OrganizationWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
        }

        /// <summary>
        /// Двойной клик в журнале
        /// </summary>
        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            OrganizationView view = (OrganizationView)TypedView.Journal.GetSelected();
            // Opens the selected row for editing, while the add handler uses the parameterless
            // work item.
            WorkItem item = new OrganizationWorkItem(view);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
        }

        /// <summary>
        /// Старт поиска
        /// </summary>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // The view stays read-only with progress shown until RunWorkerCompleted re-enables it.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            // Stored so that RefreshEntity and GetEntityView apply the same filter to later
            // changes.
            _searchCondition = args.Condition;
            RunAsyncLoad(args.Condition);
        }
        #endregion

        #region Выборка и отображение записей в журнале

        /// <summary>
        /// Загрузка записей журнала с учетом условий поиска
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            _extendEntityType = typeof(Organization);
            // The worker argument is the search condition that was passed to RunAsyncLoad.
            ICondition condition = e.Argument as ICondition;
            List<OrganizationView> rows = Directory<OrganizationView>.Get(Proxy.Instance, condition);
            e.Result = rows;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress and read-only are undone before the error check, so a failed load still
            // unlocks the view.
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<OrganizationView> data = e.Result as List<OrganizationView>;
            TypedView.Journal.SetData(data);
        }

        /// <summary>
        /// Обновить содержимое журнала после операции с загруженной сущностью
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            if (_searchCondition == null)
            {
                // если журнал не был загружен тоболо не о чем не беспокоимся
                return;
            }

            BindingSource source = TypedView.Journal.JournalBindingSource;
            int pos = -1;
            // Finds the displayed row by comparing Identifier. pos stays -1 if the entity is not
            // shown.
            for (int i = 0; i < source.Count; i++)
            {
                if (((Entity)source.List[i]).Identifier.Equals(entity.Identifier))
                {
                    pos = i;
                    break;
                }
            }

            Entity ent;

            switch (action)
            {
                case EntityAction.ADD:
                    {
                        // An added organization is shown only if it matches the current search
                        // filter.
                        ent = GetEntityView(entity);
                        if (ent != null)
                        {
                            source.Add(ent);
                        }
                        break;
                    }
                case EntityAction.DELETE:
                    {
                        if (pos != -1)
                        {
                            source.RemoveAt(pos);
                        }
                        break;
                    }
                case EntityAction.SAVE:
                    {
                        // Example: if a saved organization no longer matches the filter but is
                        // shown, it is removed. If it now matches but is absent, it is added. If
                        // it matches and is shown, its row is replaced with the fresh view.
                        ent = GetEntityView(entity);
                        if (ent == null && pos != -1)
                        {
                            source.RemoveAt(pos);
                        }
                        else if (ent != null && pos == -1)
                        {
                            source.Add(ent);
                        }
                        else if (ent != null && pos != -1)
                        {
                            source.List[pos] = ent;
                        }
                        break;
                    }
            }

            // A single reset runs after every case, including actions not handled above.
            source.ResetBindings(true);
        }

        #endregion

        #region Прочие свойства и методы
        /// <summary>
        /// Тип сущности, которую обработает данный журнал
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(Organization); }
        }

        /// <summary>
        /// Получить элемент для вставки в журнал
        /// </summary>
        private Entity GetEntityView(Entity entity)
        {
            // Combines the last search conditions with an Id match, so a view comes back only when
            // the entity passes the filter.
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            if (_searchCondition != null)
            {
                condition.Conditions.AddRange(_searchCondition.Conditions);
            }
            Entity res = null;
            // The cache is cleared so the query sees the organization's current stored data.
            Directory<OrganizationView>.ClearCache();
            // The entity is cast to Organization, so only organizations may be passed here.
            condition.Conditions.Add(new Condition("_id", Comparison.Equal, ((Organization) entity).Id));
            List<OrganizationView> entities = Directory<OrganizationView>.Get(Proxy.Instance, condition);
            // Any result other than exactly one match yields null, which the callers read as not
            // belonging in the list.
            if (entities.Count == 1)
            {
                res = entities[0];
            }
           
            return res;
        }
        #endregion
    }
}
