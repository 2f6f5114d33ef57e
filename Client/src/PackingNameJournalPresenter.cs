/*
 * Edits the list of drug packing names in one grid. All non-deleted names load in the background,
 * and rows the view reports as changed are recorded. On save, each recorded row is stored, the
 * cache is cleared and the grid reloads. changedRows is the state shared between the row-change
 * handler and the save, and it is emptied only after every recorded row has been saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class PackingNameJournalPresenter : Presenter<IPackingNameJournalView>
    {
        List<PackingName> changedRows = new List<PackingName>();

        protected override string GetCaption()
        {
            return "Справочник наименований упаковок ЛС";
        }

        protected override void OnViewSet()
        {            
            base.OnViewSet();
            TypedView.RowChanged += new Action<PackingName>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// A row that is already recorded stays in the list unless it is new (no Id) and now
        /// deleted; such a row is dropped, since it was never stored. An unrecorded row is added if
        /// it is stored, or if it is new and not deleted. Remove is followed straight away by
        /// return, so the loop never continues over the changed list.
        /// </summary>
        void TypedView_RowChanged(PackingName obj)
        {
            foreach (PackingName item in changedRows)
            {
                if (item.Equals(obj))
                {
                    if ((obj.Id == null) && (obj.Deleted))
                    {
                        changedRows.Remove(obj);
                    }
                    return;
                }
            }

            if ((obj.Id != null) || ((obj.Id == null) && (!obj.Deleted)))
            {
                changedRows.Add(obj);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<PackingName> list = Directory<PackingName>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            e.Result = list;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // Every loaded row is marked saved before it is bound to the grid.
            foreach (PackingName item in (e.Result as List<PackingName>))
            {
                item.Saved = true;
            }
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false;
        }


        protected override void TryToSaveEntity()
        {
            try
            {
                foreach (PackingName item in changedRows)
                {
                    // A row without a proxy gets the shared proxy before Save is called.
                    if (item.DataProxy == null)
                    {
                        item.DataProxy = Proxy.Instance;
                    }
                    item.Save();
                }
                // The cache is cleared, the change list emptied and the grid reloaded only after
                // every recorded row has saved; if any Save throws, none of these steps happens
                // and the recorded rows are kept.
                Directory<PackingName>.ClearCache();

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
