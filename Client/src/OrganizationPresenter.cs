/*
 * Loads one organization in the background, lets the user edit it in a bound view, and saves it.
 * Setting the view subscribes to its Saving event and starts the load. The worker turns the
 * argument into an Organization and returns it as a one-item list. The completion handler wraps
 * that organization in `_editableObject`, fills in any missing addresses and binds the view to it.
 * Saving goes through `TryToSaveEntity`, which persists the edit, notifies the application, clears
 * the directory caches and closes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class OrganizationPresenter : Presenter<IOrganizationView>
    {
        /// <summary>
        /// Stays null until the load completes, so `GetCaption` returns an empty caption until
        /// then.
        /// </summary>
        protected EditableObject<Organization> _editableObject;

        public OrganizationPresenter() : base() { }

        protected override string GetCaption()
        {
            if (_editableObject != null)
                return _editableObject.Current.FullName;
            else
                return "";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // Subscribed before the load starts, so a save can be raised while the organization is
            // still loading.
            TypedView.Saving += new EventHandler(TypedView_Saving);

            TypedView.ShowProgress = true;

            // The progress indicator turned on above is turned off only by the completion handler,
            // on both its error path and its success path.
            RunAsyncLoad(Entity);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> lst = new List<object>();
            // An `Organization` argument is used as is, and an `OrganizationView` is expanded with
            // `GetExtendEntity`; any other argument leaves null here.
            Organization organization = null;
            if (e.Argument is Organization)
                organization = (Organization)e.Argument;
            else if (e.Argument is OrganizationView)
                organization = (Organization)((OrganizationView)e.Argument).GetExtendEntity();
            // The completion handler reads the organization back from element 0 of this list.
            lst.Add(organization);
            e.Result = lst;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error, `_editableObject` and `Entity` keep their previous values and the view is
            // not rebound.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            _editableObject = new EditableObject<Organization>(((List<object>)e.Result)[0] as Organization);
            // Keeps the base presenter's `Entity` pointing at the same instance the view edits.
            base.Entity = _editableObject.Current;


            // Missing addresses are created with their matching `AddressType`, so the address
            // fields in the view always have an object to bind to.
            if (_editableObject.Current.LegalAddress == null)
            {
                _editableObject.Current.LegalAddress = new Address();
                _editableObject.Current.LegalAddress.AddressType = AddressType.Legal;
            }
            if (_editableObject.Current.PostalAddress == null)
            {
                _editableObject.Current.PostalAddress = new Address();
                _editableObject.Current.PostalAddress.AddressType = AddressType.Postal;
            }

            TypedView.OrganizationTypeBindingSource.DataSource = ConstDirectory.Inst.OrganizationType;

            TypedView.BindingData.DataSource = _editableObject.Current;
            // `Saved` follows whether an Id exists: a loaded record with an Id counts as saved,
            // and a record without one counts as new.
            if (_editableObject.Current.Id.HasValue)
            {
                _editableObject.Current.Saved = true;
            }
            else
            {
                _editableObject.Current.Saved = false;
            }
            TypedView.ShowProgress = false;
        }

        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // Captured before `Save`, so the choice between ADD and SAVE below reflects the
                // record's state before this save.
                bool isNew = (_editableObject.Current.Id.HasValue == false);
                _editableObject.Current.Save();
                _editableObject.EndEdit();
                if (isNew)
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                else
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                // Both caches are cleared only after a successful save and notification.
                Directory<OrganizationView>.ClearCache();
                Directory<Organization>.ClearCache();

                TypedView.Close();
            }
            catch (Exception e)
            {
                // Any failure in saving, ending the edit or notifying goes here, and the view
                // stays open.
                OnException(e);
            }
        }
    }
}
