/*
 * Presents a certificate for editing, headed as a declaration, and keeps its lookup lists in step
 * with organization edits. Once the view is set, the presenter subscribes to the view's events and
 * starts a background load. That load returns the certificate with the declarator and
 * registering-organization lists, which the completion handler binds to the view. The add and edit
 * handlers open an organization work item, then refetch that one organization by type and id and
 * append it or replace it in the matching binding source. A second worker fetches invoice drug
 * items for a saved certificate, and saving persists the certificate, notifies other work items
 * and closes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class CertificatePresenter : Presenter<ICertificateView>
    {
        /// <summary>
        /// Null until LoadEntityBck_RunWorkerCompleted runs; its Current is the object bound to the
        /// view and saved.
        /// </summary>
        protected EditableObject<Certificate> _editableObject;

        /// <summary>
        /// Used only for the invoice drug item lookup, apart from the entity load, and reused for
        /// every request, so it is checked with IsBusy before starting.
        /// </summary>
        private BackgroundWorker _bw = new BackgroundWorker();

        public CertificatePresenter()
            : base()
        {
        }

        protected override string GetCaption()
        {
            // Before the load completes there is no editable object, so the caption falls back to
            // the new-declaration text.
            if (_editableObject != null)
            {
                return "Декларация №" + _editableObject.Current.Number;
            }
            else
            {
                return "Новая декларация";
            }
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.FindInvoiceDrugItem += new EventHandler(TypedView_FindInvoiceDrugItem);
            TypedView.AddNewCertOrgan += new EventHandler(TypedView_AddNewCertOrgan);
            TypedView.AddNewDeclarant += new EventHandler(TypedView_AddNewDeclarant);
            TypedView.EditCertOrgan += new EventHandler(TypedView_EditCertOrgan);
            TypedView.EditDeclarant += new EventHandler(TypedView_EditDeclarant);

            _bw.DoWork += new DoWorkEventHandler(FindInvoiceDrugItem_DoWork);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FindInvoiceDrugItem_RunWorkerCompleted);
            // LoadEntityBck_RunWorkerCompleted hides this again on both its error and success
            // paths.
            TypedView.ShowProgress = true;

            RunAsyncLoad(Entity);   
        }

        void TypedView_EditDeclarant(object sender, EventArgs e)
        {
            // The view passes the selected organization id boxed as the sender rather than in the
            // event args; any other sender is ignored.
            if (sender != null && sender is Guid?)
            {
                Guid id = (Guid)sender;
                OrganizationView org = null;
                // The organization is looked up in the declarator list bound to the view; if the
                // id is not there, nothing happens.
                foreach (OrganizationView o in TypedView.DeclaratorBindingSource.DataSource as List<OrganizationView>)
                {
                    if (o.Id == id)
                    {
                        org = o;
                        break;
                    }
                }

                if (org != null)
                {
                    WorkItem wi = new OrganizationWorkItem(org);
                    SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

                    // The cache is cleared so the following Get fetches the possibly edited
                    // organization instead of a cached copy.
                    Directory<OrganizationView>.ClearCache();

                    // Обновить список
                    List<Condition> conditions = new List<Condition>();
                    // The conditions restrict the query to a declarator with this id; an empty
                    // result leaves the list unchanged.
                    conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Declarator));
                    conditions.Add(new Condition("_id", Comparison.Equal, org.Id));

                    List<OrganizationView> items = Directory<OrganizationView>.Get(Proxy.Instance, conditions);
                    if (items.Count > 0)
                    {
                        // The entry with the same id is replaced in place, keeping its position,
                        // and the bindings are reset with metadataChanged true so the bound
                        // controls reread the list.
                        for (int i = 0; i < (TypedView.DeclaratorBindingSource.DataSource as List<OrganizationView>).Count; i++)
                        {
                            if ((TypedView.DeclaratorBindingSource.DataSource as List<OrganizationView>)[i].Id == id)
                            {
                                (TypedView.DeclaratorBindingSource.DataSource as List<OrganizationView>)[i] = items[0];

                                TypedView.DeclaratorBindingSource.ResetBindings(true);
                                break;
                            }
                        }
                    }
                }
            }
        }

        void TypedView_EditCertOrgan(object sender, EventArgs e)
        {
            // Same flow as TypedView_EditDeclarant, but against the registering-organization list
            // and type.
            if (sender != null && sender is Guid?)
            {
                Guid id = (Guid)sender;
                OrganizationView org = null;
                foreach (OrganizationView o in TypedView.OrganizationViewBindingSource.DataSource as List<OrganizationView>)
                {
                    if (o.Id == id)
                    {
                        org = o;
                        break;
                    }
                }

                if (org != null)
                {
                    WorkItem wi = new OrganizationWorkItem(org);
                    SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

                    Directory<OrganizationView>.ClearCache();

                    // Обновить список
                    List<Condition> conditions = new List<Condition>();
                    conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.RegisterOrganization));
                    conditions.Add(new Condition("_id", Comparison.Equal, org.Id));

                    List<OrganizationView> items = Directory<OrganizationView>.Get(Proxy.Instance, conditions);
                    if (items.Count > 0)
                    {
                        for (int i = 0; i < (TypedView.OrganizationViewBindingSource.DataSource as List<OrganizationView>).Count; i++)
                        {
                            if ((TypedView.OrganizationViewBindingSource.DataSource as List<OrganizationView>)[i].Id == id)
                            {
                                (TypedView.OrganizationViewBindingSource.DataSource as List<OrganizationView>)[i] = items[0];

                                TypedView.OrganizationViewBindingSource.ResetBindings(true);
                                break;
                            }
                        }
                    }
                }
            }
        }

        void TypedView_AddNewDeclarant(object sender, EventArgs e)
        {
            // Without the EditUser action the request is silently ignored.
            if (User.Instance.Actions.Contains(ActionCode.EditUser))
            {
                WorkItem wi = new OrganizationWorkItem(OrganizationType.Declarator);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

                // The work item's entity is checked after ShowWorkItem returns; only an
                // organization that has an Id by then is refetched and appended.
                if (wi.Presenter.Entity != null)
                {
                    if (((wi.Presenter.Entity as Organization).Id.HasValue))
                    {
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Declarator));
                        conditions.Add(new Condition("_id", Comparison.Equal, (wi.Presenter.Entity as Organization).Id));

                        List<OrganizationView> items = Directory<OrganizationView>.Get(Proxy.Instance, conditions);

                        // The fresh row goes to the end of the bound list, and the bindings are
                        // reset with metadataChanged false because only the item count changed.
                        if (items.Count > 0)
                        {
                            (TypedView.DeclaratorBindingSource.DataSource as List<OrganizationView>).Add(items[0]);
                            TypedView.DeclaratorBindingSource.ResetBindings(false);
                        }
                    }
                }
            }
        }

        void TypedView_AddNewCertOrgan(object sender, EventArgs e)
        {
            // Mirrors TypedView_AddNewDeclarant for registering organizations, adding to
            // OrganizationViewBindingSource.
            if (User.Instance.Actions.Contains(ActionCode.EditUser))
            {
                WorkItem wi = new OrganizationWorkItem(OrganizationType.RegisterOrganization);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

                if (wi.Presenter.Entity != null)
                {
                    if (((wi.Presenter.Entity as Organization).Id.HasValue))
                    {
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.RegisterOrganization));
                        conditions.Add(new Condition("_id", Comparison.Equal, (wi.Presenter.Entity as Organization).Id));

                        List<OrganizationView> items = Directory<OrganizationView>.Get(Proxy.Instance, conditions);

                        if (items.Count > 0)
                        {
                            (TypedView.OrganizationViewBindingSource.DataSource as List<OrganizationView>).Add(items[0]);
                            TypedView.OrganizationViewBindingSource.ResetBindings(false);
                        }
                    }
                }
            }
        }

        void TypedView_FindInvoiceDrugItem(object sender, EventArgs e)
        {
            // The lookup runs only for a certificate that already has an Id; a request while the
            // worker is busy is dropped, since RunWorkerAsync throws on a busy worker.
            if (_editableObject.Current.Id.HasValue && !_bw.IsBusy)
            {
                TypedView.ShowDrugProgress = true;
                _bw.RunWorkerAsync(_editableObject.Current.Id);
            }
        }

        void FindInvoiceDrugItem_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The drug progress is hidden before the error check so it clears on failure as well.
            TypedView.ShowDrugProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // Reading e.Result when Error is set would throw, which is why the error branch
            // returns first.
            List<InvoiceCWDrugItem> list = e.Result as List<InvoiceCWDrugItem>;
            TypedView.InvoiceDrugItemBindingSource.DataSource = list;
        }

        void FindInvoiceDrugItem_DoWork(object sender, DoWorkEventArgs e)
        {
            // The certificate Id arrives boxed; the cast back to int? matches the value passed by
            // TypedView_FindInvoiceDrugItem.
            int? certificateId = (int?)e.Argument;

            List<Condition> conditions = new List<Condition>();
            conditions.Add(new Condition("_certificateId", Comparison.Equal, certificateId));
            e.Result = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, conditions);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The result list is positional: index 0 is the certificate, 1 the declarators and 2
            // the registering organizations. LoadEntityBck_RunWorkerCompleted reads it by these
            // indexes, so the order must not change.
            List<object> result = new List<object>();

            // Документ
            Certificate cert = null;
            if (e.Argument is Certificate)
            {
                cert = (Certificate)e.Argument;
            }
            else if (e.Argument is CertificateView)
            {
                // A list row is turned into the full Certificate through GetExtendEntity; any
                // other argument leaves cert null.
                cert = (Certificate)(e.Argument as CertificateView).GetExtendEntity();
            }
            result.Add(cert);

            // Вспомогательные умолчания для списков

            List<Condition> conditions1 = new List<Condition>();
            conditions1.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Declarator));
            List<OrganizationView> crtOrgs = Directory<OrganizationView>.Get(Proxy.Instance, conditions1);
            result.Add(crtOrgs);

            List<Condition> conditions2 = new List<Condition>();
            conditions2.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.RegisterOrganization));
            List<OrganizationView> organizationViews = Directory<OrganizationView>.Get(Proxy.Instance, conditions2);
            result.Add(organizationViews);

            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On error the progress is hidden and no data is bound, so _editableObject keeps
                // its previous value.
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // Entity is switched to the editable copy so the base class and GetCaption see the
            // same object the view edits.
            _editableObject = new EditableObject<Certificate>((e.Result as List<object>)[0] as Certificate);
            Entity = _editableObject.Current;

            TypedView.DeclaratorBindingSource.DataSource = (e.Result as List<object>)[1];
            TypedView.OrganizationViewBindingSource.DataSource = (e.Result as List<object>)[2];

            TypedView.BindingData.DataSource = _editableObject.Current;

            // Saved mirrors whether the certificate has an Id, so a loaded record counts as saved
            // and a new one does not.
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

        void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // Captured before Save, because saving a new certificate may give it an Id, after
                // which ADD and SAVE could no longer be told apart.
                bool isNewCertificate = !_editableObject.Current.Id.HasValue;

                _editableObject.Current.Save();

                if (isNewCertificate)
                {
                    // Other open work items are told whether the certificate was added or changed.
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                }
                else
                {
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                }

                // EndEdit is reached only after a successful Save; if anything throws, the catch
                // reports it and the view stays open.
                _editableObject.EndEdit();

                // Clearing the CertificateView cache makes later directory reads fetch lists that
                // include this change.
                Directory<CertificateView>.ClearCache();
                TypedView.CloseView();
            }
            catch (Exception e)
            {
                OnException(e);
            }
        }
    }
}
