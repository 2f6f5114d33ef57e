/*
 * Manages an editable list of PharmacologicalGroup665 rows. Setting the view hooks the row-change
 * and save events and starts a background load of the non-deleted rows, which are flagged Saved
 * before binding. Each save writes the tracked rows, clears the cache and the tracking list,
 * notifies the view and reloads.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class PharmacologicalGroup665JournalPresenter : Presenter<IPharmacologicalGroup665JournalView>
    {
        /// <summary>
        /// Tracked edits, one entry per distinct row by Equals; the list is emptied only after a
        /// save that throws nothing.
        /// </summary>
        List<PharmacologicalGroup665> changedRows = new List<PharmacologicalGroup665>();

        protected override string GetCaption()
        {
            return "Справочник фармгрупп";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RowChanged += new Action<PharmacologicalGroup665>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);

            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);

        }

        private void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        private void TypedView_RowChanged(PharmacologicalGroup665 obj)
        {
            foreach (PharmacologicalGroup665 pg in changedRows)
                if (pg.Equals(obj))
                {
                    // A row lacking an Id that is marked Deleted is removed from tracking or never
                    // added, so Save is not called for it. Returning right after Remove keeps the
                    // foreach from advancing over the modified list.
                    if (!obj.Id.HasValue && obj.Deleted)
                        changedRows.Remove(obj);
                    return;
                }
            if (obj.Id.HasValue || !obj.Deleted)
                changedRows.Add(obj);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<PharmacologicalGroup665> pharmGroup665s = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            e.Result = pharmGroup665s;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            foreach (PharmacologicalGroup665 pg in e.Result as List<PharmacologicalGroup665>)
                pg.Saved = true;
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false;
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                if (changedRows.Count > 0)
                {
                    foreach (PharmacologicalGroup665 pg in changedRows)
                    {
                        // Rows missing a DataProxy get Proxy.Instance before Save.
                        if (pg.DataProxy == null)
                            pg.DataProxy = Proxy.Instance;
                        pg.Save();
                    }
                }

                Directory<PharmacologicalGroup665>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();

                TypedView.ShowProgress = true;
                RunAsyncLoad(Entity);
            }
            catch (Exception e)
            {
                // A failing Save skips the cache clear and the reload. changedRows keeps all its
                // rows, so the next save writes the earlier ones again.
                OnException(e);
            }
        }
    }
}
