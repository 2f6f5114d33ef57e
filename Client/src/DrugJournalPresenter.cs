/*
 * Drives the drug reference journal: on view setup it wires search, add, clone, edit and delete
 * handlers, adds a clone button and at once starts an asynchronous search for drugs not marked
 * deleted. A search clears the DrugView cache and locks the view; the background load fetches
 * DrugView rows, and the completion handler binds them, sorts by Name and focuses the first row.
 * Add and clone open a DrugWorkItem whose AddFinish reloads the one new row and appends it, while
 * double-click edits and UpdateFinish swaps the refreshed row in place. Delete flags the entity as
 * deleted and saves it before dropping its row.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using Controls;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using System.Windows.Forms;

namespace Client
{
	class DrugJournalPresenter : Presenter<IJournalView>
	{
		#region Функции

		protected override string GetCaption()
		{
			return "Справочник ЛС";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();

            // The search panel must be assigned before subscribing, because the SearchBegin
            // handler attaches to this new instance.
            TypedView.Journal.JournalSearch = new DrugSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
			TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
			TypedView.Journal.AddNewJournalElement += new EventHandler<EventArgs>(Journal_AddNewJournalElement);

            // The delete button is shown to every user, while adding below depends on the
            // EditDrugsDictionary right.
            TypedView.Journal.DeleteVisible = true;
            TypedView.Journal.DeleteElement += new EventHandler(Journal_JournalDeleteElement);
			//Может Человек добавить ЛС
            if (User.Instance.Actions.Contains(ActionCode.EditDrugsDictionary))
            {
                TypedView.Journal.CanAddJournalElement = true;
            }
			//Меняем заголовок окна
			TypedView.JournalFormCaption.Text = "Справочник ЛС";
			//Автоматом выполняем поиск и сразу отсекаем удаленные записи
			SearchEventArgs args = new SearchEventArgs();
			// Deleted drugs stay stored with the flag set by the delete handler, so the initial
			// search filters them out by _deleted == false.
			args.Condition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
			// The handler is called directly, so the load starts without the user pressing search.
			JournalSearch_SearchBegin(args);

			//Добавим свой кнопку копирования в журнал
            ToolStripButton _cloneDrugToolStripButton = new System.Windows.Forms.ToolStripButton();
            _cloneDrugToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            _cloneDrugToolStripButton.Image = global::Client.Properties.Resources.CopyHS;
            _cloneDrugToolStripButton.Name = "_cloneDrugToolStripButton";
            _cloneDrugToolStripButton.Size = new System.Drawing.Size(23, 22);
            _cloneDrugToolStripButton.ToolTipText = "Клонировать ЛС";
            // Cloning needs the same right as adding, since the clone is saved as a new drug.
            _cloneDrugToolStripButton.Enabled = User.Instance.Actions.Contains(ActionCode.EditDrugsDictionary);
            _cloneDrugToolStripButton.Click += new System.EventHandler(Journal_CloneDrug_Click);

            // Order matters: with original items A0..A4, the three inserts give A0 A1 A2 clone
            // separator A3 separator A4, and the navigator needs at least four items for Insert(4)
            // to succeed.
            TypedView.Journal.JournalDataNavigator.Items.Insert(4, new ToolStripSeparator());
            TypedView.Journal.JournalDataNavigator.Items.Insert(3, new ToolStripSeparator());
            TypedView.Journal.JournalDataNavigator.Items.Insert(3, _cloneDrugToolStripButton);
        }

        void Journal_CloneDrug_Click(object sender, EventArgs e)
        {
            DrugView dw = (DrugView)TypedView.Journal.GetSelected();

            // Nothing is opened when there is no selected row or it has no extended entity.
            if (dw != null)
            {
                Drug drug = (Drug)dw.GetExtendEntity();
                if (drug != null)
                {
                    Drug newDrug = (Drug)drug.Clone();
                    // The copy drops the source Id and resets GroupId to 0, so saving it stores a
                    // separate record.
                    newDrug.Id = null;
                    newDrug.GroupId = 0;
                    // Reuses AddFinish, so a saved clone is appended to the journal like a newly
                    // added drug.
                    WorkItem drugWritem = new DrugWorkItem(newDrug);

                    ((DrugPresenter)drugWritem.Presenter).AddFinish += DrugJournalPresenter_AddFinish;

                    SmartApplication.Instance.WindowWorkspace.ShowWorkItem(drugWritem);
                }
            }
        }


        void Journal_JournalDeleteElement(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Вы действительно хотите удалить выбранную запись?", "Удаление",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // The selection is read after the dialog, and a Cancel or an empty selection leaves
            // everything unchanged.
            DrugView selectedDrugView = (DrugView)TypedView.Journal.GetSelected();

            if (res == System.Windows.Forms.DialogResult.OK && selectedDrugView != null)
            {
                List<DrugView> list = (List<DrugView>) (TypedView.Journal.JournalBindingSource.DataSource);
                foreach (DrugView drugView in list)
                {
                    if (selectedDrugView.Id == drugView.Id)
                    {
                        // Focus moves to the row above the deleted one, or stays on row 0:
                        // deleting row 5 focuses row 4, deleting row 0 focuses row 0.
                        int focusedRow = 0;
                        if (TypedView.Journal.JournalGridView.FocusedRowHandle != 0)
                        {
                            focusedRow = TypedView.Journal.JournalGridView.FocusedRowHandle - 1;
                        }
                        Drug drug = (Drug)drugView.GetExtendEntity();
                        if (drug != null)
                        {
                            // The flag is set before Save; if saving throws it is restored and the
                            // method returns, so the row stays in the grid.
                            drug.Deleted = true;
                            try
                            {
                                drug.Save();
                            }
                            catch (Exception ex)
                            {
                                drug.Deleted = false;
                                OnException(ex);
                                return;
                            }
                        }
                        ((List<DrugView>)TypedView.Journal.JournalBindingSource.DataSource).Remove(drugView);
                        // The underlying List<DrugView> raises no change notifications, so
                        // bindings are reset to refresh the grid.
                        TypedView.Journal.JournalBindingSource.ResetBindings(true);
                        TypedView.Journal.JournalGridView.FocusedRowHandle = focusedRow;
                        TypedView.Journal.JournalGridView.MakeRowVisible(focusedRow, true);
                        // The list was just modified inside its own foreach, so the loop must stop
                        // here or the enumerator would throw.
                        break;
                    }
                }    
            }
        }
        void Journal_AddNewJournalElement(object sender, EventArgs e)
        {
            WorkItem drugWritem = new DrugWorkItem();

            ((DrugPresenter)drugWritem.Presenter).AddFinish += DrugJournalPresenter_AddFinish;

            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(drugWritem);
        }

        void DrugJournalPresenter_AddFinish(object sender, EventArgs e)
        {
            // The drug presenter passes the saved drug's id as the sender, not itself.
            int addedDrugId = (int) sender;

            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_id", Comparison.Equal, addedDrugId));

            // Both directory caches are cleared before the lookup so it is not answered from data
            // loaded before the drug existed.
            Directory<DrugView>.ClearCache();
            Directory<Drug>.ClearCache();

            List<DrugView> drugViewAdded = Directory<DrugView>.Get(Proxy.Instance, conditions);

            ((List<DrugView>)TypedView.Journal.JournalBindingSource.List).AddRange(drugViewAdded);
            TypedView.Journal.JournalBindingSource.ResetBindings(true);

            // The new row is selected so the user sees the drug just added.
            TypedView.Journal.SetSelected(drugViewAdded[0]);
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            DrugView selectedDrug = (DrugView)TypedView.Journal.GetSelected();

            WorkItem drugWritem = new DrugWorkItem(selectedDrug);
            ((DrugPresenter)drugWritem.Presenter).UpdateFinish += DrugJournalPresenter_UpdateFinish;

            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(drugWritem);
        }

        void DrugJournalPresenter_UpdateFinish(object sender, EventArgs e)
        {
            // Same convention as AddFinish: the sender is the edited drug's id.
            int updatedDrugId = (int) sender;

            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_id", Comparison.Equal, updatedDrugId));

            Directory<DrugView>.ClearCache();

            List<DrugView> drugViewUpdated = Directory<DrugView>.Get(Proxy.Instance, conditions);

            // Only an exact single match replaces a row; if the drug no longer matches, the
            // journal keeps its old row.
            if (drugViewUpdated.Count == 1)
            {
                // Linear scan by Id over the bound list; the first matching row is replaced and
                // reselected.
                for (int i = 0; i < TypedView.Journal.JournalBindingSource.Count; i++)
                {
                    if (((List<DrugView>)TypedView.Journal.JournalBindingSource.List)[i].Id == drugViewUpdated[0].Id)
                    {
                        ((List<DrugView>)TypedView.Journal.JournalBindingSource.List)[i] = drugViewUpdated[0];
                        TypedView.Journal.JournalBindingSource.ResetBindings(true);
                        TypedView.Journal.SetSelected(drugViewUpdated[0]);
                        break;
                    }
                }
            }
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            Directory<DrugView>.ClearCache();

            // Read-only mode and the progress indicator stay on until
            // LoadEntityBck_RunWorkerCompleted switches them off.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;

            this.RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker thread, with the search condition taken from
            // e.Argument.
            List<DrugView>  drugs = Directory<DrugView>.Get(Proxy.Instance, (ICondition)e.Argument);

            e.Result = drugs;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<DrugView> drugs;

            // The view is unlocked before the error check, so a failed load still leaves it
            // editable.
            TypedView.ReadOnly(false);

            TypedView.Journal.ShowProgression = false;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            drugs = e.Result as List<DrugView>;
            TypedView.Journal.SetData(drugs);

            // The Name column may be absent from the grid, hence the null check before sorting.
            if (TypedView.Journal.JournalGridView.Columns["Name"] != null)
            {
                TypedView.Journal.JournalGridView.Columns["Name"].SortOrder = ColumnSortOrder.Ascending;
            }

            // The first row is focused and scrolled into view only when the search returned rows.
            if (TypedView.Journal.JournalBindingSource.List.Count > 0)
            {
                TypedView.Journal.JournalGridView.FocusedRowHandle = 0;
                TypedView.Journal.JournalGridView.MakeRowVisible(0, true);
            }
            TypedView.Journal.ShowProgression = false;
        }

        #endregion


    }
}
