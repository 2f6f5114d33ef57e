/*
 * Drives an editable list of DosageForm rows. Once the view is set, the presenter subscribes to
 * the view's row-change and save events, shows progress and loads the non-deleted rows on a
 * background worker. Rows the user edits are gathered in changedRows. A save writes each of them,
 * clears the DosageForm directory cache and the list, notifies the view and starts the same load
 * again.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class DosageFormJournalPresenter : Presenter<IDosageFormJournalView>
    {
        List<DosageForm> changedRows = new List<DosageForm>();

        protected override string GetCaption()
        {
            return "Справочник лекарственных форм";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RowChanged += new Action<DosageForm>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);

            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);

        }

        private void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        private void TypedView_RowChanged(DosageForm obj)
        {
            foreach (DosageForm df in changedRows)
            {
                if (df.Equals(obj))
                {
                    // A row with no Id that is marked Deleted is removed from tracking if it is
                    // there, and never added otherwise, so Save is not called for it. The removal
                    // is followed at once by return, so the foreach never advances over the
                    // changed list.
                    if (!obj.Id.HasValue && obj.Deleted)
                        changedRows.Remove(obj);
                    return;
                }

            }
            if (obj.Id.HasValue || !obj.Deleted)
                changedRows.Add(obj);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<DosageForm> dosageForms = Directory<DosageForm>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            e.Result = dosageForms;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            // Every loaded row is flagged Saved before it is bound.
            foreach (DosageForm df in e.Result as List<DosageForm>)
                df.Saved = true;
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false;
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                if (changedRows.Count > 0)
                {
                    foreach (DosageForm df in changedRows)
                    {
                        if (df.DataProxy == null)
                            df.DataProxy = Proxy.Instance;
                        df.Save();
                    }
                }

                Directory<DosageForm>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();

                TypedView.ShowProgress = true;
                RunAsyncLoad(Entity);
            }
            catch (Exception e)
            {
                // If a Save throws, the cache clear, list clear and reload are skipped.
                // changedRows keeps every row, including any already written, so the next save
                // writes them again.
                OnException(e);
            }
        }
    }
}
