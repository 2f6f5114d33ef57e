/*
 * Edits a single drug group in a form view. When the view is attached, a background load fetches
 * the group along with lookup lists of non-deleted MNN drug names, dosage forms and packing names.
 * The completion handler then binds all of these to the view. The loaded group is wrapped in an
 * editable object that stays null until loading finishes. Saving is started by the view: it
 * persists the group, clears the drug group directory cache, raises AddFinish or UpdateFinish
 * depending on whether the group already had an Id, and closes the view.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

#endregion

namespace Client
{
    class MnnGroupPresenter : Presenter<IMnnGroupView>
    {
        #region Классы, используемые в и вспомогательные

        /// <summary>
        /// Assigned only in the load-completion handler; until then it is null and GetCaption falls
        /// back to its default caption.
        /// </summary>
        protected EditableObject<DrugGroup> _editableObject;

        #endregion

        #region Context

        protected override string GetCaption()
        {
            return _editableObject != null ? _editableObject.Current.Name : "Новое значение";
        }

        #endregion

        #region ViewEvents

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += TypedView_Saving;
            TypedView.GetDrugNameEvent += TypedView_GetDrugNameEvent;
            TypedView.ShowProgress = true;
            // The load runs on a background worker; the completion handler switches ShowProgress
            // off again whether or not the load failed.
            RunAsyncLoad(Entity);
        }

        void TypedView_GetDrugNameEvent(object sender, EventArgs e)
        {
            _editableObject.Current.Name = TypedView.GetDrugName();
            // Resetting bindings with metadata refresh pushes the newly set name from the entity
            // back to every bound control.
            TypedView.BindingData.ResetBindings(true);
        }


        #endregion

        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<object> values = new List<object>();
            DrugGroup entToLoad = null;

            // An argument that is neither DrugGroup nor DrugView leaves entToLoad null, and that
            // null is passed on as the first result item.
            if (e.Argument is DrugGroup)
            {
                entToLoad = (DrugGroup)e.Argument;
            }
            else if (e.Argument is DrugView)
            {
                throw new ProgramLogicException("В презентер MnnGroupPresenter передано значение неизвестного типа");
            }


            // Only drug names that are not deleted and are flagged as MNN are offered for
            // selection.
            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            lo.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            lo.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));

            List<DrugName> drugNameList = Directory<DrugName>.Get(Proxy.Instance, lo);
            List<DosageForm> dosageFormList = Directory<DosageForm>.Get(Proxy.Instance,
                new Condition("_deleted", Comparison.Equal, false));
            List<PackingName> packingNameList = Directory<PackingName>.Get(Proxy.Instance,
                                                                           new Condition("_deleted", Comparison.Equal, false));

            // This order is the contract with the completion handler, which reads the items back
            // by index 0 to 3.
            values.Add(entToLoad);
            values.Add(drugNameList);
            values.Add(dosageFormList);
            values.Add(packingNameList);

            e.Result = values;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            // On error nothing is bound and _editableObject keeps its previous value.
            if (e.Error != null)
            {
                OnException(e.Error);
            }
            else
            {

                _editableObject = new EditableObject<DrugGroup>((DrugGroup)((List<object>)e.Result)[0]);
                Entity = _editableObject.Current;

                TypedView.DrugNameBindingSource.DataSource = ((List<object>)e.Result)[1];
                TypedView.DosageFormBindingSource.DataSource = ((List<object>)e.Result)[2];
                TypedView.PackingNameBindingSource.DataSource = ((List<object>)e.Result)[3];
                TypedView.ByteRefBindingSource.DataSource = ConstDirectory.Inst.ByteDrugTypeSource;
                TypedView.BindingData.DataSource = _editableObject.Current;
                // A group that has an Id is marked saved and the view is told that not all fields
                // are editable; a group without an Id is marked unsaved and keeps full editing.
                if (_editableObject.Current.Id.HasValue)
                {
                    _editableObject.Current.Saved = true;
                    TypedView.CanEditAllField = false;
                }
                else
                {
                    _editableObject.Current.Saved = false;
                }
            }
        }
        protected override void TryToSaveEntity()
        {
            try
            {
                // Captured before Save so the choice between AddFinish and UpdateFinish reflects
                // whether the group had an Id before saving.
                bool AddApses = true;

                if (_editableObject.Current.Id.HasValue)
                {
                    AddApses = false;
                }
                _editableObject.Current.Save();
                _editableObject.EndEdit();
               
                _editableObject.Current.Saved = true;
                // Cleared after a successful save so later Directory<DrugGroup> reads are not
                // served from entries cached before this change.
                Directory<DrugGroup>.ClearCache();
                if (AddApses)
                {
                    // Subscribers receive the saved group as sender and null event args.
                    if (AddFinish != null)
                        AddFinish(_editableObject.Current, null);
                }
                else
                {
                    if (UpdateFinish != null)
                        UpdateFinish(_editableObject.Current, null);
                }

                TypedView.BindingData.ResetBindings(true);

                TypedView.Close();

            }
            catch (Exception ex)
            {
                // A failure anywhere in saving or in the event handlers skips Close, so the view
                // stays open with its edits.
                OnException(ex);
            }
        }



        #region Events

        public event EventHandler AddFinish;
        public event EventHandler UpdateFinish;

        void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }
        #endregion
    }
}
