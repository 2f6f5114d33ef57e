/*
 * Shows the benefit categories whose _deleted flag is false, records which rows the user edits,
 * and saves only those rows when the view asks to save. Loading runs on a background worker:
 * LoadEntityBck_DoWork fetches the rows, and LoadEntityBck_RunWorkerCompleted flags them Saved and
 * binds them to the view. OnViewSet wires the two view events and starts the first load.
 * TryToSaveEntity saves the recorded rows, clears the directory cache and the recorded list, and
 * then reloads, so after a successful save the grid is refilled from the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    class BenefitCategoryJournalPresenter : Presenter<IBenefitCategoryJournalView>
    {
        protected override string GetCaption()
        {
            return "Справочник льготных категорий";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RowChanged += new Action<BenefitCategory>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Rows edited since the last successful save, each held once; TypedView_RowChanged fills
        /// it and TryToSaveEntity empties it.
        /// </summary>
        List<BenefitCategory> changedRows = new List<BenefitCategory>();
        /// <summary>
        /// A row that is already recorded stays recorded unless it is new (empty Id) and now marked
        /// Deleted; then it is dropped, since it was never stored and there is nothing to save. An
        /// unrecorded row is added in every case except that same new-and-deleted one. The Remove
        /// comes just before return, so the foreach never continues over the changed list.
        /// </summary>
        void TypedView_RowChanged(BenefitCategory obj)
        {
            foreach (BenefitCategory row in changedRows)
            {
                if (row.Equals(obj))
                {
                    if (obj.Id == Guid.Empty && obj.Deleted)
                    {
                        changedRows.Remove(obj);
                    }
                    return;
                }
            }

            if (obj.Id != Guid.Empty || !obj.Deleted)
            {
                changedRows.Add(obj);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<BenefitCategory> result = Directory<BenefitCategory>.Get(Proxy.Instance, (ICondition)(new Condition("_deleted", Comparison.Equal, false)));
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            // Rows from the server are flagged Saved before binding, unlike rows the user creates
            // in the grid.
            foreach (BenefitCategory row in e.Result as List<BenefitCategory>)
            {
                ((Entity)row).Saved = true;
            }
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false; 
        }

        protected override void TryToSaveEntity()
        {
            // If any Save throws, the catch skips the cache clear, the list clear and the reload,
            // so the recorded rows are kept for the next save attempt.
            try
            {
                if (changedRows.Count > 0)
                {
                    foreach (BenefitCategory category in changedRows)
                    {
                        // Rows without a DataProxy are given the shared Proxy.Instance before
                        // Save.
                        if (category.DataProxy == null)
                        {
                            category.DataProxy = Proxy.Instance;
                        }
                        category.Save();
                    }
                }
                Directory<BenefitCategory>.ClearCache();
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
