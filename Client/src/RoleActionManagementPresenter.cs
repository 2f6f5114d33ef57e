/*
 * Drives a window for linking roles to actions. Opening the view subscribes its events, then
 * starts a background load of all roles and actions; when the load completes, each action gets a
 * group name from fixed Id lists, and both journals are filled. Selecting a role sets each
 * action's ActiveForRole flag; applying copies those flags back into that role's action list. The
 * fields _roles and _actions hold the last loaded lists, and all handlers and the summary table
 * read them.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using GALBERIX.ValidationErrors;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using Entities = GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal class RoleActionManagementPresenter : Presenter<IRoleActionManagementView>
    {
        /// <summary>
        /// Null until the first background load completes; the completion handler replaces both
        /// lists on every load.
        /// </summary>
        List<Entities.Action> _actions;
        List<Role> _roles;

        #region Переопределённые служебные методы

        protected override string GetCaption()
        {
            return "Управление ролями и действиями";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // The event subscriptions are made before RunAsyncLoad so that no view event is missed
            // once data arrives.
            TypedView.RoleJournal.AddNewJournalElement += new EventHandler<EventArgs>(RoleJournal_AddNewJournalElement);
            TypedView.RoleJournal.JournalDoubleClick += new EventHandler(RoleJournal_JournalDoubleClick);
            TypedView.RoleJournal.ElementPositionChanged += new EventHandler(RoleJournal_ElementPositionChanged);
            TypedView.SelectedActionCodeChanged += new Action<Entities.Action>(View_SelectedActionCodeChanged);
            TypedView.ApplyActionsToRole += new EventHandler(View_ApplyActionsToRole);

            TypedView.ShowProgress = true;

            RunAsyncLoad(null);
        }

        /// <summary>
        /// Shows in the second journal every loaded role that contains the chosen action. It needs
        /// _roles from a completed load.
        /// </summary>
        void View_SelectedActionCodeChanged(Entities.Action obj)
        {
            List<Role> rls = new List<Role>();
            foreach (Role role in _roles)
            {
                if (IsActionInRole(role, obj))
                {
                    rls.Add(role);
                }
            }
            TypedView.ActionInRolesJournal.SetData<Role>(rls);
        }

        /// <summary>
        /// Updates the selected role's own action list from the ActiveForRole flags. Those flags
        /// were set by ShowActiveRoleActions for the last selected role and may since have been
        /// changed in the actions grid.
        /// </summary>
        void View_ApplyActionsToRole(object sender, EventArgs e)
        {
            Role curRole = TypedView.RoleJournal.GetSelected() as Role;

            if (curRole != null)
            {
                foreach (Entities.Action action in _actions)
                {
                    // Adds checked actions the role lacks and removes unchecked ones it has.
                    // Example: the role holds ids {1, 2}, and flags are set on 2 and 3, so 3 is
                    // added, 1 is removed and 2 is left alone.
                    if (!IsActionInRole(curRole, action) && action.ActiveForRole)
                        curRole.AddAction(action);
                    else if (IsActionInRole( curRole, action) && !action.ActiveForRole)
                        curRole.RemoveAction(action);

                }
            }

            // The summary is rebuilt even when no role is selected, so it always reflects the
            // current in-memory roles.
            TypedView.SetSummaryRolesActionsTable(CreateRoleActionsTable());
        }


        /// <summary>
        /// Matches by Id rather than by reference, because the role's Actions entries and the
        /// _actions list are separate objects. Returns false for a role with no actions.
        /// </summary>
        bool IsActionInRole(Role role, Entities.Action action)
        {
            foreach (Entities.Action currAction in role.Actions)
            {
                if (currAction.Id == action.Id)
                    return true;
            }

            return false;
            
        }

        void RoleJournal_ElementPositionChanged(object sender, EventArgs e)
        {
            Role curRole = TypedView.RoleJournal.GetSelected() as Role;

            if (curRole != null)
            {
                ShowActiveRoleActions(curRole);
            }
        }

        /// <summary>
        /// Resets every flag first and then sets only those whose Id appears in the role. This
        /// means no flag from the previously selected role survives.
        /// </summary>
        private void ShowActiveRoleActions(Role role)
        {
            foreach (Entities.Action act in _actions)
            {
                act.ActiveForRole = false;
            }
            
            foreach (Entities.Action act in role.Actions)
            {
                foreach (Entities.Action currAct in _actions)
                {
                    if (currAct.Id == act.Id)
                        currAct.ActiveForRole = true;
                }
            }
            // Rebinding loses the grouping, so the GroupName grouping is reapplied and the groups
            // holding active actions are expanded again.
            TypedView.ActionsJournal.SetData<Entities.Action>(_actions);
            TypedView.ActionsJournal.JournalGridView.Columns["GroupName"].GroupIndex = 0;
            TypedView.ActionsJournal.JournalGridView.Columns[0].Visible = false;
            ExpandGroup();
        }

        /// <summary>
        /// Opens the editor for the selected role, which is null if nothing is selected, and then
        /// starts a fresh background load of roles and actions.
        /// </summary>
        void RoleJournal_JournalDoubleClick(object sender, EventArgs e)
        {
            // создаём рабочий элемент
            WorkItem wi = new RoleEditorWorkItem(TypedView.RoleJournal.GetSelected() as Role);
            // отображаем его в прпеделах приложения
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
            TypedView.ShowProgress = true;

            RunAsyncLoad(null);
        }

        void RoleJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            // создаём рабочий элемент
            Role newRole = new Role(Proxy.Instance);
            // A new Role bound to the proxy is passed to the same editor used for existing roles,
            // and a reload follows.
            WorkItem wi = new RoleEditorWorkItem(newRole);         
            // отображаем его в прпеделах приложения
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
            TypedView.ShowProgress = true;

            RunAsyncLoad(null);
        }

       
        /// <summary>
        /// Runs as the BackgroundWorker's work step, so it must not touch the view. It fetches both
        /// lists with an empty condition list.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
           List<Role> rls = Directory<Role>.Get(Proxy.Instance, new List<Condition>());
           List<Entities.Action> acs = Directory<Entities.Action>.Get(Proxy.Instance, new List<Condition>());

           // Roles go at index 0 and actions at index 1; the completion handler unpacks the
           // results by these positions.
           List<object> l = new List<object>();
           l.Add(rls);
           l.Add(acs);
           e.Result = l;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is switched off before the error check, so it also ends on failure.
            TypedView.ShowProgress = false;

            // On error, the earlier _roles and _actions stay in place and the view is not rebound.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<object> lRes = (List<object>)e.Result;
            List<Role> roles = lRes[0] as List<Role>;
             _actions = lRes[1] as List<Entities.Action>;

            _roles = roles;

            // Maps fixed group names to lists of action Ids. An action whose Id is in none of the
            // lists falls back to the last group name below.
            Dictionary<string, List<int>> dictGroups = new Dictionary<string, List<int>>();
            
            dictGroups.Add("Рецепты", new List<int>());
            dictGroups["Рецепты"].Add(1);
            dictGroups["Рецепты"].Add(2);
            dictGroups["Рецепты"].Add(46);
            dictGroups["Рецепты"].Add(47);
            dictGroups["Рецепты"].Add(48);
            dictGroups["Рецепты"].Add(9);
            dictGroups["Рецепты"].Add(10);
            dictGroups["Рецепты"].Add(57);
            dictGroups["Рецепты"].Add(59);
            
            dictGroups.Add("Администрирование", new List<int>());
            dictGroups["Администрирование"].Add(40);
            dictGroups["Администрирование"].Add(36);
            dictGroups["Администрирование"].Add(7);
            dictGroups["Администрирование"].Add(6);
            dictGroups["Администрирование"].Add(56);
            dictGroups["Администрирование"].Add(58);
            dictGroups["Администрирование"].Add(52);
            dictGroups["Администрирование"].Add(53);
            dictGroups["Администрирование"].Add(54);

            dictGroups.Add("Справочники", new List<int>());
            dictGroups["Справочники"].Add(32);
            dictGroups["Справочники"].Add(33);
            dictGroups["Справочники"].Add(34);
            dictGroups["Справочники"].Add(35);
            dictGroups["Справочники"].Add(60);

            foreach (Entities.Action act in _actions)
            {                
                // If an Id appeared under several keys, the key checked last would win; the Id
                // lists shown do not overlap.
                foreach (string str in dictGroups.Keys)
                {
                    if (dictGroups[str].Contains(act.Id))
                        act.GroupName = str;
                }
                if (string.IsNullOrEmpty(act.GroupName))
                    act.GroupName = "Прочие";
                
            }

            TypedView.RoleJournal.SetData<Role>(roles);
            TypedView.ActionsJournal.SetData<Entities.Action>(_actions);

            // Hides the drag-to-group panel and groups by GroupName. The group format "{1}" shows
            // only the group value in each group row.
            TypedView.ActionsJournal.JournalGridView.OptionsView.ShowGroupPanel = false;

                TypedView.ActionsJournal.JournalGridView.Columns["GroupName"].GroupIndex = 0;
                TypedView.ActionsJournal.JournalGridView.GroupFormat = "{1}";
                TypedView.ActionsJournal.JournalGridView.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(JournalGridView_CustomDrawGroupRow);

            ExpandGroup();
            TypedView.ActionsJournal.JournalGridView.Columns[0].Visible = false;

            TypedView.SetSummaryRolesActionsTable(CreateRoleActionsTable());

        }

        private void JournalGridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            int cnt = TypedView.ActionsJournal.JournalGridView.GetChildRowCount(e.RowHandle);
            for (int i = 0; i < cnt; i++)
            {
                GALBERIX.DrugBenefit.Entities.Action act = (Entities.Action)TypedView.ActionsJournal.JournalGridView.GetRow(TypedView.ActionsJournal.JournalGridView.GetChildRowHandle(e.RowHandle, i));
                if (act.ActiveForRole)
                {
                    break;
                }

            }
        }

        /// <summary>
        /// Expands only the groups that hold at least one action flagged ActiveForRole and leaves
        /// the others as they were.
        /// </summary>
        private void ExpandGroup()
        {
            // Group rows have negative row handles (-1, -2, …), so i walks the handles downward.
            // IsGroupRow skips any handle that is not a group.
            for ( int i =1;  i <= TypedView.ActionsJournal.JournalGridView.RowCount;i++)
            {
              
                    if (TypedView.ActionsJournal.JournalGridView.IsGroupRow(-i))
                    {
                        int cnt = TypedView.ActionsJournal.JournalGridView.GetChildRowCount(-i);
                        for (int j = 0; j < cnt; j++)
                        {


                            // Reads each child of the group; the first active one expands the
                            // group and ends the scan.
                            Entities.Action act = (Entities.Action)TypedView.ActionsJournal.JournalGridView.GetRow(TypedView.ActionsJournal.JournalGridView.GetChildRowHandle(-i, j));
                            if (act.ActiveForRole)
                            {
                                TypedView.ActionsJournal.JournalGridView.ExpandGroupRow(-i);
                                break;
                            }
                        }

                    }
                

            }
        }

        /// <summary>
        /// Builds the grid summary: column 0 holds action names, followed by one bool column per
        /// role in _roles order. Example: 3 roles and 5 actions give 5 rows and 4 columns.
        /// </summary>
        private DataTable CreateRoleActionsTable()
        {
            DataTable summTable = new DataTable();
            summTable.Columns.Add("Actions", typeof(string));

         
                // Role names become column names, so two roles with the same name would make
                // Columns.Add throw DuplicateNameException.
                for (int j = 0; j < _roles.Count; j++)
                    summTable.Columns.Add(_roles[j].Name, typeof(bool));
          
           

            for (int i = 0; i < _actions.Count; i++)
            {
                DataRow row = summTable.NewRow();
               
                row[0] = _actions[i].Name;
                for (int j = 0; j < _roles.Count; j++)
                {
                    // Each cell starts false and is set true only when IsActionInRole finds the
                    // action in that role.
                    row[j + 1] = false;
                    if (IsActionInRole(_roles[j], _actions[i]))
                    {
                        row[j + 1] = true;
                    }

                }
                summTable.Rows.Add(row);

            }


            return summTable;
        }



        #endregion


    }
}
