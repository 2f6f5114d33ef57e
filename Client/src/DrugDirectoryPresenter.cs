/*
 * Presents the DrugName directory; both the caption and the main list depend on the view's
 * LoadGlobalNameLookUp flag. One background load fetches DrugName rows with _isMnn false, DrugName
 * rows with _isMnn true, and PharmTerGroup rows, and the completion handler binds them to the
 * view's binding sources. Deletion asks for confirmation and saves the row as Deleted. Editing
 * opens a DrugNameWorkItem whose SaveComplete event feeds RefreshDrugName, which patches the bound
 * list in place instead of reloading it.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;

namespace Client
{
    class DrugDirectoryPresenter : Presenter<IDrugDirectoryView>
    {
        public event EventHandler SaveComplete;

        protected override string GetCaption()
        {
            if (TypedView.LoadGlobalNameLookUp)
                return "Справочник международных наименований ЛС";
            else
                return "Справочник торговых наименований ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.EditDrug += new EventHandler(TypedView_EditDrug);
            TypedView.DeleteDrug += new EventHandler(TypedView_DeleteDrug);

            TypedView.ShowProgress = true;
            RunAsyncLoad(null);
        }

        /// <summary>
        /// The view passes the selected DrugName as sender; only a Yes answer in the confirmation
        /// box leads to deletion.
        /// </summary>
        private void TypedView_DeleteDrug(object sender, EventArgs e)
        {
            string message = (sender as DrugName).Name;
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить ЛС " + message, "Внимание!",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                DeleteDrug(sender as DrugName);
        }

        /// <summary>
        /// Deleted is set before the save and set back to false if the save throws, so the row
        /// keeps its previous state and the bound list is left unchanged. On success the DrugName
        /// cache is cleared and the row is removed from the bound list.
        /// </summary>
        private void DeleteDrug(DrugName drugName)
        {
            drugName.Deleted = true;
            try
            {
                drugName.Save(Proxy.Instance);
            }
            catch (Exception ex)
            {
                drugName.Deleted = false;
                OnException(ex);
                return;
            }
            Directory<DrugName>.ClearCache();
            RefreshDrugName(drugName, EntityAction.DELETE);
        }

        private void TypedView_EditDrug(object sender, EventArgs e)
        {
            // A null sender opens the work item with the view's LoadGlobalNameLookUp flag;
            // otherwise the sender is passed in as a DrugName. In both cases the editor's
            // SaveComplete is routed to RefreshDrugName.
            WorkItem newWorkItem = null;
            if (sender != null)
                newWorkItem = new DrugNameWorkItem(sender as DrugName);
            else
                newWorkItem = new DrugNameWorkItem(TypedView.LoadGlobalNameLookUp);
            (newWorkItem.Presenter as DrugNamePresenter).SaveComplete += new EventHandler<DrugNameEventArgs>(DrugDirectoryPresenter_SaveComplete);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(newWorkItem);
        }

        private void DrugDirectoryPresenter_SaveComplete(object sender, DrugNameEventArgs e)
        {
            RefreshDrugName(e.DrugName, e.Action);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Results are stored by position: [0] holds DrugName rows with _isMnn false, [1] holds
            // those with _isMnn true, and [2] holds all PharmTerGroup rows. The completion handler
            // reads them by the same indexes, so this order must not change.
            List<object> resultLoad = new List<object>();

            LogicalOperation logOperation = new LogicalOperation(LogicalOperationType.And);
            logOperation.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            logOperation.Conditions.Add(new Condition("_isMnn", Comparison.Equal, false));
            List<DrugName> drugList = Directory<DrugName>.Get(Proxy.Instance, logOperation);
            resultLoad.Add(drugList);

            LogicalOperation logOperationMnn = new LogicalOperation(LogicalOperationType.And);
            logOperationMnn.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            logOperationMnn.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));
            List<DrugName> mnnList = Directory<DrugName>.Get(Proxy.Instance, logOperationMnn);
            resultLoad.Add(mnnList);

            List<PharmTerGroup> groupList = Directory<PharmTerGroup>.Get(Proxy.Instance);
            resultLoad.Add(groupList);

            e.Result = resultLoad;
        }

        /// <summary>
        /// A failed load is reported and the progress indicator is hidden without reading e.Result.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            List<DrugName> drugList = (List<DrugName>)((List<object>)e.Result)[0];
            List<DrugName> mnnList = (List<DrugName>)((List<object>)e.Result)[1];
            // The main grid shows list [1] when LoadGlobalNameLookUp is set and list [0]
            // otherwise, while list [1] is bound to DrugGlobalBindingSource in both cases.
            if (!TypedView.LoadGlobalNameLookUp)
                TypedView.BindingData.DataSource = drugList;
            else
                TypedView.BindingData.DataSource = mnnList;
            TypedView.DrugGlobalBindingSource.DataSource = mnnList;
            TypedView.DrugTypeBindingSource.DataSource = ConstDirectory.Inst.ByteDrugTypeSource;
            TypedView.PharmTerGroupBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// A linear scan finds the bound row whose Identifier equals the entity's and leaves index
        /// at -1 if none matches. ADD then appends, DELETE removes the found row, and SAVE replaces
        /// it; with three rows and a match at position 1, DELETE leaves two rows.
        /// ResetBindings(true) makes bound controls reread the list and its schema.
        /// </summary>
        private void RefreshDrugName(DrugName entity, EntityAction action)
        {
            BindingSource bindingSource = this.TypedView.BindingData;
            int index = -1;
            for (int i = 0; i < bindingSource.Count; i++)
            {
                if ((bindingSource.List[i] as DrugName).Identifier.Equals(entity.Identifier))
                {
                    index = i;
                    break;
                }
            }
            switch (action)
            {
                case EntityAction.ADD:
                    if (entity != null)
                        bindingSource.Add(entity);
                    break;

                case EntityAction.DELETE:
                    if (index != -1)
                        bindingSource.RemoveAt(index);
                    break;

                case EntityAction.SAVE:
                    bindingSource.List[index] = entity;
                    break;
            }
            bindingSource.ResetBindings(true);
        }

    }
}
