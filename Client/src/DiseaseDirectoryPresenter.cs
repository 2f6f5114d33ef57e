/*
 * Presenter for a disease directory grid. Searches run on a background worker that drops rows
 * whose _deleted flag is set. Edited rows collect in a pending list until the view asks to save.
 * OnViewSet wires the view's search, row-change and save events. When loading completes, every row
 * is flagged as saved and bound to the grid. Saving calls Save on each pending row, then clears
 * the Disease directory cache and the list, and finally calls the view's SaveCompleted.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class DiseaseDirectoryPresenter : Presenter<IDiseaseDirectoryView>
    {
		/// <summary>
		/// Rows edited since the last successful save. The list is cleared only after every pending
		/// row saved without an exception.
		/// </summary>
		List<Disease> changedRows = new List<Disease>();

        protected override string GetCaption()
        {
            return "Справочник МКБ";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RowChanged += new Action<Disease>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            TypedView.SearchBegin += new SearchEventHandler(TypedView_SearchBegin);
        }

		void TypedView_SearchBegin(SearchEventArgs args)
		{
			TypedView.ShowProgress = true;
            RunAsyncLoad(args);
		}

		void TypedView_SaveChanges(object sender, EventArgs e)
		{
			TryToSaveEntity();
		}

		/// <summary>
		/// A row already pending is never added twice. The return right after Remove stops the
		/// foreach, so the loop does not keep running over the changed list.
		/// </summary>
		void TypedView_RowChanged(Disease obj)
		{
			foreach (Disease d in changedRows)
			{
				if (d.Equals(obj))
				{
					// A pending row with no Id that is now deleted was never stored, so it leaves
					// the list instead of being saved.
					if (!obj.Id.HasValue && obj.Deleted)
					{
						changedRows.Remove(obj);	
					}
					return;
				}
			}

			// A new row without an Id that is already deleted is not queued at all.
			if (obj.Id.HasValue || !obj.Deleted)
			{
				changedRows.Add(obj);
			}
		}

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (SearchEventArgs)e.Argument;
			var operation = args.Condition;
			// This changes the condition object taken from the search args, so the caller's
			// condition also gains the _deleted filter.
			operation.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            List<Disease> dis = Directory<Disease>.Get(Proxy.Instance, operation);
            e.Result = dis;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // Rows that come from the server are flagged Saved before they reach the grid.
            foreach (Disease d in e.Result as List<Disease>)
            {
                d.Saved = true;
            }

            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false;
        }

        protected override void TryToSaveEntity()
        {
            try
            {
	            if (changedRows.Count > 0)
	            {
					foreach (Disease d in changedRows)
					{
						// A row without a data proxy gets the shared Proxy.Instance so that Save
						// has a connection to use.
						if (d.DataProxy==null)
						{
							d.DataProxy = Proxy.Instance;
						}
						d.Save();
					}
	            }

            	// If any Save throws, control jumps to the catch. The cache and list are then not
            	// cleared, SaveCompleted is not called, and even rows already saved stay pending.
            	Directory<Disease>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
    }
}
