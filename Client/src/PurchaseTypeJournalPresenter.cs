/*
 * Edits the purchase-method directory: loads the rows not marked deleted, tracks rows the user
 * changes and saves only those. The view reports edits through RowChanged and asks for saving
 * through SaveChanges. A save writes each tracked row, clears the directory cache and the tracked
 * list, and reloads.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.IO;
using System.Windows;
using System.ComponentModel;

namespace Client
{
    class PurchaseTypeJournalPresenter : Presenter<IPurchaseTypeJournalView>
    {

        protected override string GetCaption()
        {
            return "Справочник методов закупки";
        }
        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.RowChanged += new Action<PurchaseType>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);

            TypedView.ShowProgress = true;

            RunAsyncLoad(Entity);
        }

        void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Rows waiting to be saved; each row appears at most once.
        /// </summary>
        List<PurchaseType> changedRows = new List<PurchaseType>();

        void TypedView_RowChanged(PurchaseType obj)
        {
            foreach (PurchaseType row in changedRows)
            {
                // Already tracked: a never-saved row (null Id) that is now deleted is dropped,
                // since the server has nothing to delete. The return right after Remove stops
                // enumeration of the modified list.
                if (row.Equals(obj))
                {
                    if (obj.Id == null && obj.Deleted)
                    {
                        changedRows.Remove(obj);
                    }
                    return;
                }
            }
            // Untracked rows are added unless they are new and already deleted.
            if (obj.Id != null || obj.Deleted == false)
            {
                changedRows.Add(obj);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loads only rows whose _deleted field is false.
            List<PurchaseType> la = Directory<PurchaseType>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            e.Result = la;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                this.OnException(e.Error);
                return;
            }
            List<PurchaseType> purchaseTypes = e.Result as List<PurchaseType>;
            foreach (PurchaseType type in purchaseTypes)
            {
                // Marks every loaded row as already stored.
                type.Saved = true;
            }
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false;
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                if (this.changedRows.Count > 0)
                {
                    // Rows without a proxy get the shared Proxy.Instance before saving.
                    foreach (PurchaseType pt in this.changedRows)
                    {
                        if (pt.DataProxy == null)
                        {
                            pt.DataProxy = Proxy.Instance;
                        }
                        pt.Save();
                    }
                }
                // The cache is cleared so the reload below reads fresh data.
                Directory<PurchaseType>.ClearCache();
                this.changedRows.Clear();
                this.TypedView.SaveCompleted();
                this.TypedView.ShowProgress = true;
                RunAsyncLoad(Entity);
            }
            catch (Exception ex)
            {
                // If a save throws, changedRows is not cleared, so the rows stay tracked for the
                // next save.
                this.OnException(ex);
            }
        }
    }
}
