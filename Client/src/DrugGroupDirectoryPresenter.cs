/*
 * Presents the editable directory of DrugGroup rows. Loads run on a background worker, either with
 * the default non-deleted filter or with a search condition from the view. Inline edits collect in
 * changedRows and are written on save. Adding, editing or copying opens an MnnGroupWorkItem whose
 * finish event reloads the list and then scrolls to the affected row through _setVisibleRow.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class DrugGroupDirectoryPresenter : Presenter<IDrugGroupDirectoryView>
    {
        List<DrugGroup> changedRows = new List<DrugGroup>();
        /// <summary>
        /// Row to bring into view once the next load completes. ReloadData sets it and the
        /// completion handler clears it after use, so later loads do not scroll.
        /// </summary>
        DrugGroup _setVisibleRow;

        protected override string GetCaption()
        {
            return "Справочник наименований ЛС для закупок";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RowChanged += new Action<DrugGroup>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            TypedView.SearchBegin += new Controls.SearchEventHandler(TypedView_SearchBegin);

            TypedView.AddRow += new EventHandler(TypedView_AddRow);
            TypedView.EditRow += new Action<DrugGroup>(TypedView_EditRow);
            TypedView.CopyRow += new Action<DrugGroup>(TypedView_CopyRow);

            TypedView.ShowProgress = true;
            RunAsyncLoad(null);
        }

        private void TypedView_CopyRow(DrugGroup obj)
        {
            // Only the listed properties are copied into a fresh DrugGroup bound to
            // Proxy.Instance, and Id is not among them. The editor's AddFinish is handled, not
            // UpdateFinish.
            MnnGroupWorkItem item = new MnnGroupWorkItem(new DrugGroup(Proxy.Instance)
            {
                Budget = obj.Budget,
                Dosage = obj.Dosage,
                DosageFormID = obj.DosageFormID,
                IsEssential = obj.IsEssential,
                MeasureUnitId = obj.MeasureUnitId,
                MnnId = obj.MnnId,
                Name = obj.Name,
                Packing = obj.Packing,
            }
            );
            (item.Presenter as MnnGroupPresenter).AddFinish += new EventHandler(DrugGroupDirectoryPresenter_AddFinish);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
        }

        private void TypedView_EditRow(DrugGroup obj)
        {
            MnnGroupWorkItem item = new MnnGroupWorkItem(obj);
            (item.Presenter as MnnGroupPresenter).UpdateFinish += new EventHandler(DrugGroupDirectoryPresenter_UpdateFinish);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
        }

        private void DrugGroupDirectoryPresenter_UpdateFinish(object sender, EventArgs e)
        {
            // The finished DrugGroup arrives as sender and becomes the row to show after the
            // reload.
            ReloadData((DrugGroup)sender);
        }

        private void TypedView_AddRow(object sender, EventArgs e)
        {
            MnnGroupWorkItem item = new MnnGroupWorkItem();
            (item.Presenter as MnnGroupPresenter).AddFinish += new EventHandler(DrugGroupDirectoryPresenter_AddFinish);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
        }

        private void DrugGroupDirectoryPresenter_AddFinish(object sender, EventArgs e)
        {
            ReloadData((DrugGroup)sender);
        }

        private void ReloadData(DrugGroup drugGroup)
        {
            _setVisibleRow = drugGroup;
            TypedView.ShowProgress = true;
            RunAsyncLoad(null);
        }

        private void TypedView_SearchBegin(Controls.SearchEventArgs args)
        {
            TypedView.ShowProgress = true;
            // The search arguments become the worker's e.Argument, and LoadEntityBck_DoWork uses
            // their Condition in place of the default filter.
            RunAsyncLoad(args);
        }

        private void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        private void TypedView_RowChanged(DrugGroup obj)
        {
            // Only duplicates by Equals are skipped; rows are added whatever their Id or Deleted
            // state.
            foreach (DrugGroup dg in changedRows)
                if (dg.Equals(obj))
                {
                    return;
                }
            changedRows.Add(obj);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<DrugGroup> drugGroups;
            // A null argument, from the first load or from ReloadData, selects non-deleted rows;
            // any other argument is read as SearchEventArgs. Rows are flagged Saved here, on the
            // worker thread, before binding.
            if (e.Argument == null)
            {
                drugGroups = Directory<DrugGroup>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            }
            else
            {
                drugGroups = Directory<DrugGroup>.Get(Proxy.Instance, (e.Argument as Controls.SearchEventArgs).Condition);
            }
            foreach (DrugGroup dg in drugGroups)
                dg.Saved = true;
            e.Result = drugGroups;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden first, so both the error path and the success path clear it.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            TypedView.BindingData.DataSource = e.Result;
            // MakeRowVisible runs only after the new data source is bound.
            if (_setVisibleRow != null)
            {
                TypedView.MakeRowVisible(_setVisibleRow);
                _setVisibleRow = null;
            }
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                if (changedRows.Count > 0)
                {
                    foreach (DrugGroup dg in changedRows)
                    {
                        if (dg.DataProxy == null)
                            dg.DataProxy = Proxy.Instance;
                        dg.Save();
                        // Each row is flagged Saved right after its own Save. If one throws,
                        // earlier rows stay flagged and changedRows is not cleared. No reload is
                        // started here on either path.
                        dg.Saved = true;
                    }
                }
                Directory<DrugGroup>.ClearCache();
                changedRows.Clear();

                TypedView.SaveCompleted();
            }
            catch (Exception e)
            {
                OnException(e);
            }
        }


    }
}
