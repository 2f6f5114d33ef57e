/*
 * Keeps an editable list of pharmacological groups in step with the server. The view reports each
 * edited row, the presenter collects those rows in changedRows, and a save request writes every
 * collected row, clears the directory cache and reloads the list in the background. changedRows is
 * the only state shared between the row handler and the save path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Controls;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;

namespace Client
{
	internal class PharmacologicalGroupJournalPresenter : Presenter<IPharmacologicalGroupJournalView>
	{
		/// <summary>
		/// Rows to write on the next save, matched with Equals; emptied only after every row has
		/// been saved.
		/// </summary>
		private List<PharmacologicalGroup> changedRows = new List<PharmacologicalGroup>();

		protected override string GetCaption()
		{
			return "Справочник фармгрупп";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();
			TypedView.RowChanged += new Action<PharmacologicalGroup>(TypedView_RowChanged);
			TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
			TypedView.ShowProgress = true;
			RunAsyncLoad(Entity);
		}

		private void TypedView_SaveChanges(object sender, EventArgs e)
		{
			TryToSaveEntity();
		}

		private void TypedView_RowChanged(PharmacologicalGroup obj)
		{
			foreach (PharmacologicalGroup pharmGroup in changedRows)
			{
				if (pharmGroup.Equals(obj))
				{
					// A row that never reached the server (no Id) and is then deleted has nothing
					// to write, so it is dropped from the list.
					if (obj.Id == null && obj.Deleted)
					{
						changedRows.Remove(obj);
					}
					return;
				}
			}
			// Deleted rows that have an Id are still collected, so Save is called on them too.
			if (obj.Id != null || !obj.Deleted)
			{
				changedRows.Add(obj);
			}
		}

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<PharmacologicalGroup> list = Directory<PharmacologicalGroup>.Get(
				Proxy.Instance, new Condition("_deleted",
					Comparison.Equal, false));
			e.Result = list;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Result must not be read when Error is set, because BackgroundWorker rethrows on that
			// access.
			if (e.Error != null)
			{
				TypedView.ShowProgress = false;
				OnException(e.Error);
				return;
			}

			foreach (PharmacologicalGroup pharmGroup in e.Result as List<PharmacologicalGroup>)
			{
				// Freshly loaded rows count as saved.
				pharmGroup.Saved = true;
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
					foreach (PharmacologicalGroup pharmGroup in changedRows)
					{
						if (pharmGroup.DataProxy == null) pharmGroup.DataProxy = Proxy.Instance;
						pharmGroup.Save();
					}
				}
				// Cleared before the reload below, so the reload starts from an empty directory
				// cache.
				Directory<PharmacologicalGroup>.ClearCache();

				changedRows.Clear();

				TypedView.SaveCompleted();
				TypedView.ShowProgress = true;

				RunAsyncLoad(Entity);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}
	}
}
