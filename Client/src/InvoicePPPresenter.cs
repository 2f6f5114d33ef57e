/*
 * Runs the edit form for a transfer invoice document, caption "Перемещение ЛС". When the view is
 * attached, it subscribes to the view's events and loads the document and its reference lists on a
 * background worker. The worker returns a list in a fixed order, and the completion handler
 * unpacks it by index into binding sources. It then decides what the current user may edit by
 * comparing the user's organization with the document's source and destination pharmacies. Save,
 * accept, delete and print all act on _editableObject, which exists only after loading succeeds.
 * New documents are filled from InputDrugs, so that list must be set before loading finishes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    internal class InvoicePPPresenter : Presenter<IInvoicePPView>
    {
        /// <summary>
        /// Wraps the loaded document. It stays null until the load completes without error, and
        /// every event handler dereferences it without checking.
        /// </summary>
        protected EditableObject<InvoiceDocumentPP> _editableObject;

        /// <summary>
        /// Pharmacy-to-HCU links, assigned on the background worker in LoadEntityBck_DoWork and
        /// read later on the UI thread by TypedView_DestPharmacyChanged.
        /// </summary>
        private List<HcuPharmacyAssociation> _hcuList;
        /// <summary>
        /// Organizations of type Lpu, used to turn each association's HcuId into an object the view
        /// can bind.
        /// </summary>
        private List<OrganizationView> _hcu;


        /// <summary>
        /// Before the load finishes there is no document, so only the bare title is shown, without
        /// number and date.
        /// </summary>
        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();

            return "Перемещение ЛС";
        }

        /// <summary>
        /// Handlers are attached before the load starts so the view can raise them once data
        /// arrives. The progress indicator is switched off again in
        /// LoadEntityBck_RunWorkerCompleted.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Accept += new EventHandler(TypedView_Accept);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.DeleteDocument += new EventHandler(TypedView_DeleteDocument);
            TypedView.DestPharmacyChanged += new EventHandler(TypedView_DestPharmacyChanged);

            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);

        }

        /// <summary>
        /// The view passes the chosen pharmacy's Guid as sender rather than the control. Example:
        /// if pharmacy P has associations to HCUs A and B, the destination HCU list becomes the two
        /// organizations whose Id equals A or B.
        /// </summary>
        private void TypedView_DestPharmacyChanged(object sender, EventArgs e)
        {
            Guid pharmacyId = (Guid)sender;

            // With no associations loaded, the destination HCU binding keeps its previous
            // contents.
            if (_hcuList.Count > 0)
            {
                List<OrganizationView> hcuList = new List<OrganizationView>();
                foreach (HcuPharmacyAssociation association in _hcuList)
                {
                    if (association.PharmacyId == pharmacyId)
                    {
                        foreach (OrganizationView o in _hcu)
                        {
                            // An organization is added once per matching association, so two
                            // associations for the same pharmacy and HCU list it twice.
                            if (o.Id == association.HcuId.Value)
                                hcuList.Add(o);
                        }
                    }
                }

                TypedView.DestHcuBindingSource.DataSource = hcuList;
            }
        }

        /// <summary>
        /// Asks for confirmation first. On failure the exception goes to OnException and the form
        /// stays open.
        /// </summary>
        private void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (ret == DialogResult.Yes)
            {
                try
                {
                    _editableObject.Current.DeleteDocument();
                    // Tells the application's work items about the deletion before the form is
                    // closed.
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);

                    TypedView.Close();
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }


        private void TypedView_Print(object sender, EventArgs e)
        {
            // A null Id means the document was never saved. Printing needs the stored record, so
            // the user is asked to save first.
            if (_editableObject.Current.Id != null)
            {
                // Reloads the document as an InvoiceDocumentPPView by its id and takes the first
                // match for the Torg12 report opened in the tab workspace.
                WorkItem workItem = new Torg12ReportWorkItem(Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0]);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
            else
                MessageBox.Show("Необходимо сохранитьь документ", "Печать", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }


        /// <summary>
        /// The view is disabled for the whole operation to block repeated clicks.
        /// </summary>
        private void TypedView_Accept(object sender, EventArgs e)
        {
            TypedView.Enabled = false;
            Guid pharmacyId = User.Instance.OrganizationId;
            // Only a pharmacy user whose organization is the document's destination may accept.
            // Anyone else gets a warning and nothing changes.
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy && _editableObject.Current.DestinationPharmacyId != null && pharmacyId == _editableObject.Current.DestinationPharmacyId)
            {
                try
                {
                    _editableObject.Current.Accept();

                    // After acceptance the receiving side may still adjust the accept date.
                    // SaveComplete lets listeners refresh.
                    TypedView.CanEditAcceptDate = true;
                    if (SaveComplete != null)
                        SaveComplete(this, null);

                    MessageBox.Show("Перемещение принято!", "Результат перемещения", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
            else
                MessageBox.Show("Нельзя проводить операции с ЛС из другой организации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Reached on every path, because exceptions from Accept are caught above.
            TypedView.Enabled = true;

        }

        /// <summary>
        /// Runs off the UI thread and packs its results into e.Result in this order: document,
        /// drugs, producers, pharmacies, release employees, accepting employees, HCUs. The
        /// completion handler reads them by these positions.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> Result = new List<object>();

            InvoiceDocumentPP Entity = null;
            if (e.Argument is InvoiceDocumentPP)
            {
                Entity = e.Argument as InvoiceDocumentPP;               
            }
            else if (e.Argument is InvoiceDocumentPPView)
            {
                List<Condition> ListCondition = new List<Condition>();
                ListCondition.Add(new Condition("_id", Comparison.Equal, (e.Argument as InvoiceDocumentPPView).Id));

                // A list row is expanded into the full document entity.
                Entity = (e.Argument as InvoiceDocumentPPView).GetExtendEntity() as InvoiceDocumentPP;
            }
            Result.Add(Entity);

            // Only a saved document has stored drug lines. Each is converted to a warehouse line
            // and added to the document.
            if (Entity.Id != null)
            {
                List<DocumentDrugs> ListDD = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, Entity.Id));

                foreach (DocumentDrugs dd in ListDD)
                    Entity.WarehouseDrugs.Add(dd.ConvertToWarehouseDrugs());
            }


            // These two go to fields rather than to Result, because TypedView_DestPharmacyChanged
            // needs them later.
            _hcuList = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance);
            _hcu = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu));

            List<DrugView> drugList = Directory<DrugView>.Get(Proxy.Instance);
            Result.Add(drugList);

            List<OrganizationView> producerList = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            Result.Add(producerList);

            List<OrganizationView> pharmacyList = Directory<OrganizationView>.Get(Proxy.Instance, 
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
            Result.Add(pharmacyList);



            // A new document has no source pharmacy yet, so the user's own organization is used to
            // look up releasing employees.
            Guid soursePharmacyId = Entity.SourcePharmacyId != null ? Entity.SourcePharmacyId.Value : User.Instance.OrganizationId;
            List<Employee> releaseList = Directory<Employee>.Get(Proxy.Instance,
                new Condition("_organizationId", Comparison.Equal, soursePharmacyId));
            Result.Add(releaseList);
            
            List<Employee> acceptedList = null;
            // Accepting employees are loaded when the destination is known, or when the user is
            // the source pharmacy. In the latter case the user's organization is used if no
            // destination is set.
            if (Entity.DestinationPharmacyId != null || (Entity.SourcePharmacyId != null && User.Instance.OrganizationId == Entity.SourcePharmacyId))
            {
                Guid destPharmacyId = Entity.DestinationPharmacyId != null ? Entity.DestinationPharmacyId.Value : User.Instance.OrganizationId;
                acceptedList = Directory<Employee>.Get(Proxy.Instance,
                    new Condition("_organizationId", Comparison.Equal, destPharmacyId));
            }
            // Added even when null, so the HCU list stays at index 6.
            Result.Add(acceptedList);

            List<OrganizationView> hcuList = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu));
            Result.Add(hcuList);

            

            e.Result = Result;

        }



        /// <summary>
        /// Runs on the UI thread after the worker. It builds the editable wrapper, fills the
        /// binding sources and sets the view's permissions.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                // On error the method returns early, leaving _editableObject null and the view
                // without data.
                OnException(e.Error);
                return;
            }

            List<object> List = (List<object>)e.Result;

            InvoiceDocumentPP instance = (InvoiceDocumentPP)List[0];
            _editableObject = new EditableObject<InvoiceDocumentPP>(instance);

            // Replaces the base Entity with the wrapped instance, so later reloads and base logic
            // use the same object.
            Entity = _editableObject.Current;

            TypedView.DrugsBindingSource.DataSource = List[1];
            TypedView.ProducersBindingSource.DataSource = List[2];
            TypedView.OrganizationViewBindingSource.DataSource = List[3];
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;


            List<Employee> releaseList = (List<Employee>)List[4];
            List<Employee> acceptedList = (List<Employee>)List[5];

            TypedView.ReleaseEmployeeBindingSource.DataSource = releaseList;
            TypedView.AcceptedEmployeeBindingSource.DataSource = acceptedList;
            TypedView.SourceHcuBindingSource.DataSource = List[6];


            // A saved document is first marked unchanged. Its accepted state and the user's side
            // of the transfer then decide editability. Users of other organizations get no
            // permission changes here.
            if (_editableObject.Current.Id != null)
            {
                _editableObject.Current.Saved = true;


                if (_editableObject.Current.Accepted)
                {
                    // After acceptance only the destination side keeps the right to edit the
                    // accept date. Everyone else sees the form read-only.
                    if (User.Instance.OrganizationId == _editableObject.Current.DestinationPharmacyId)
                    {
                        TypedView.CanEditAcceptDate = true;
                    }
                    else
                    {
                        TypedView.ReadOnly = true;
                    }

                }
                else
                {
                    if (User.Instance.OrganizationId == _editableObject.Current.SourcePharmacyId)
                    {
                        TypedView.ReadOnly = false;
                        TypedView.CanEditDestinationLPU = false;
                    }
                    else
                    {
                        // The destination side of an unaccepted transfer gets today as the accept
                        // date and the Accept action. acceptedList is non-null here because a
                        // matching DestinationPharmacyId caused it to be loaded.
                        if (User.Instance.OrganizationId == _editableObject.Current.DestinationPharmacyId)
                        {
                            _editableObject.Current.AcceptDate = DateTime.Today;
                            // The accepting employee is preset only when the current user is one
                            // of the destination pharmacy's employees.
                            if (!_editableObject.Current.Accepted && acceptedList.Find(EmployeeMatch) != null)
                                _editableObject.Current.AcceptedEmployee_ID = User.Instance.EmployeeId;

                            TypedView.CanAccept = true;
                            TypedView.CanEditDestinationLPU = true;
                        }
                    }
                }


            }
            else
            {                               
                // A new document is built from InputDrugs, and the source HCU is taken from the
                // first entry. An empty list fails here.
                TypedView.SourceHCUEditValue = _inputDrugs[0].LpuId;
                SetWarehouseDrugs(_inputDrugs);

                TypedView.ReadOnly = false;
                TypedView.CanEditDestinationLPU = false;

                _editableObject.Current.Saved = false;
                // The releasing employee is preset only if the current user belongs to the source
                // pharmacy's staff.
                if (releaseList.Find(EmployeeMatch) != null)
                    _editableObject.Current.ReleaseEmployee_ID = User.Instance.EmployeeId;
            }

            TypedView.BindingData.DataSource = _editableObject.Current;
            // Subscribed only after the initial data is bound. Any later drug edit marks the
            // document unsaved.
            TypedView.DrugChanged += new EventHandler(TypedView_ValueChanged);
        }

        /// <summary>
        /// Predicate for List.Find that matches the logged-in user's employee record.
        /// </summary>
        private bool EmployeeMatch(Employee employee)
        {
            if (employee.Id == User.Instance.EmployeeId)
                return true;

            return false;
        }

        private void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Raised after a successful acceptance, and after a save made by the source pharmacy.
        /// </summary>
        public event EventHandler SaveComplete;

        /// <summary>
        /// Disables the view before saving. TryToSaveEntity re-enables it when done.
        /// </summary>
        private void TypedView_Saving(object sender, EventArgs e)
        {
            TypedView.Enabled = false;

            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {

                // Captured before Save, because Save presumably assigns the Id. Work items then
                // receive ADD for a new document and SAVE for an existing one.
                bool insertDocument = _editableObject.Current.Id == null;

                _editableObject.Current.Save();
                // Commits the wrapper's edit, then ResetBindings(false) refreshes the bound values
                // without rebuilding the binding schema.
                _editableObject.EndEdit();

                TypedView.BindingData.ResetBindings(false);

                // Only the source pharmacy's saves are announced to work items and SaveComplete.
                // Saves by the destination side are stored silently.
                if (User.Instance.OrganizationId == _editableObject.Current.SourcePharmacyId)
                {
                    if (insertDocument)
                        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                    else
                        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                    if (SaveComplete != null)
                        SaveComplete(this, null);
                        
                }
                
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            TypedView.Enabled = true;

        }

        /// <summary>
        /// Warehouse lines the caller wants moved. They are read only when a new document is
        /// loaded.
        /// </summary>
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        /// <summary>
        /// Copies the chosen lines into the document instead of adding the caller's objects. It
        /// then derives the source pharmacy and budget from the first line.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            foreach (WarehouseDrugs wd in drugs)
            {
                WarehouseDrugs new_wd = (WarehouseDrugs)wd.Clone();

                // The clone's quantity becomes the amount to move. Example: a stock line with
                // CountToReplace 5 becomes a document line with DecimalCount 5.
                new_wd.DecimalCount = wd.CountToReplace.Value;

                _editableObject.Current.WarehouseDrugs.Add(new_wd);
            }

            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                // All lines are assumed to share the first line's organization and budget, so only
                // WarehouseDrugs[0] is consulted.
                _editableObject.Current.SourcePharmacyId = _editableObject.Current.WarehouseDrugs[0].OrganizationId;
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
            }

            TypedView.BindingData.ResetBindings(false);
        }

    }
}
