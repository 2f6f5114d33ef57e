/*
 * Presents an editable list of measure units whose deleted flag is false. Setting the view
 * subscribes to the view's row-change and save events and starts a background load. The worker's
 * result is flagged Saved and bound to the view. Edited rows collect in changedRows. A save
 * request saves each collected row, clears the directory cache and the list, and then reloads from
 * the server, so the grid shows the stored state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class MeasureUnitJournalPresenter : Presenter<IMeasureUnitJournalView>
    {
        /// <summary>
        /// Rows edited since the last successful save. Each instance appears at most once, checked
        /// with Equals, and the list is emptied only after every row has saved.
        /// </summary>
        private List<MeasureUnit> changedRows = new List<MeasureUnit>();

        protected override string GetCaption()
        {
            return "Справочник единиц измерения ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RowChanged += TypedView_RowChanged;
            TypedView.SaveChanges += TypedView_SaveChanges;
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity); 
        }

        private void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        private void TypedView_RowChanged(MeasureUnit obj)
        {
            // If the row is already queued, nothing changes, except that a queued row with no Id
            // that is now deleted is dropped. The method returns at once, so removing during the
            // loop is not iterated further.
            foreach (MeasureUnit item in changedRows)
            {
                if (item.Equals(obj))
                {
                    if (obj .Id == null && obj.Deleted)
                    {
                        changedRows.Remove(obj);
                        return;
                    }

                    return;
                }
            }

            // Example: a new row with a null Id is queued on its first edit. Deleting it later
            // removes it from the queue. A new row that arrives already deleted is never queued.
            if (obj.Id != null || !obj.Deleted)
            {
                changedRows.Add(obj);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List <MeasureUnit> units = Directory<MeasureUnit>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            e.Result = units;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the progress indicator is hidden and the error goes to OnException. No
            // data is bound.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            foreach (MeasureUnit m in (e.Result as List<MeasureUnit>))
            {
                // Each unit from the server is flagged Saved before the list is bound to the view.
                m.Saved = true;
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
                    foreach (MeasureUnit m in changedRows)
                    {
                        // Rows created in the grid may have no data proxy, so the shared
                        // Proxy.Instance is assigned before Save.
                        if (m.DataProxy == null)
                        {
                            m.DataProxy = Proxy.Instance;
                        }
                       
                        m.Save();
                    }
                }

                // The cache is cleared so the reload started below fetches fresh rows instead of
                // the pre-save list.
                Directory<MeasureUnit>.ClearCache();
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
