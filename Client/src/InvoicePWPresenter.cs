/*
 * Drives an editor for a drug transfer document (InvoiceDocumentPW) between a pharmacy and the
 * warehouse. OnViewSet wires the view's Saving, Accept, Print and DeleteDocument events and starts
 * a background load. LoadEntityBck_DoWork packs the document, its drug lines and six lookup lists
 * into one positional List<object>, and LoadEntityBck_RunWorkerCompleted unpacks it by index, so
 * both methods must keep the same order. Only a user of the document's own pharmacy may save it,
 * and only a warehouse user whose subdivision holds the document's warehouse division may accept
 * it. Save and accept raise SaveComplete, and the view is disabled while they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class InvoicePWPresenter : Presenter<IInvoicePWView>
    {
        /// <summary>
        /// Wraps the loaded document for editing; it stays null until the background load
        /// completes, and the handlers below dereference it without a check.
        /// </summary>
        protected EditableObject<InvoiceDocumentPW> _editableObject;
        /// <summary>
        /// Copy of the document's warehouse division id, stored just before WDMatch is passed to
        /// Find, because a Find predicate takes no extra arguments.
        /// </summary>
        private int _drugWarehouseDivisionId;

        protected override string GetCaption()
        {
            // Falls back to the plain caption while the document has not loaded yet, that is,
            // before RunWorkerCompleted has run.
            return _editableObject != null ? "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString() : "Перемещение ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Accept += new EventHandler(TypedView_Accept);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.DeleteDocument += new EventHandler(TypedView_DeleteDocument);
            // The progress indicator stays on until LoadEntityBck_RunWorkerCompleted turns it off.
            TypedView.ShowProgress = true;

            // Entity may be a full InvoiceDocumentPW or an InvoiceDocumentPWView row; DoWork
            // accepts either one.
            RunAsyncLoad(Entity);
        }

       

        
 


        void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult d = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (d == DialogResult.Yes)
            {
                try
                {
                    _editableObject.Current.DeleteDocument();
                    // Lets other open work items drop the deleted document. This is skipped if
                    // DeleteDocument throws, and the view then stays open.
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    TypedView.Close();
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        void TypedView_Print(object sender, EventArgs e)
        {
            // A report can be built only for a saved document, because its view row is looked up
            // by Id.
            if (_editableObject.Current.Id != null)
            {
                // Takes the first row found for this Id and opens the Torg12 report as a new tab.
                WorkItem item = new Torg12ReportWorkItem(Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0]);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
            else
                MessageBox.Show("Необходимо сохранитьь документ", "Печать", MessageBoxButtons.OK, MessageBoxIcon.Error);

            
        }


        /// <summary>
        /// Raised with null event args after a successful save or accept.
        /// </summary>
        public event EventHandler SaveComplete;

        private void TypedView_Saving(object sender, EventArgs e)
        {
            // The view is disabled during the save; TryToSaveEntity re-enables it on every path,
            // including errors and the refused case.
            TypedView.Enabled = false;
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            // Only a pharmacy user belonging to the document's pharmacy may save. Any other user
            // gets a warning, and nothing is sent.
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy && (User.Instance.OrganizationId == _editableObject.Current.PharmacyId))
            {
                try
                {
                    // Read before Save because it decides which notice work items get afterwards.
                    // For example, a document with a null Id leads to ADD, and any other to SAVE.
                    bool isNew = (_editableObject.Current.Id == null);
                    _editableObject.Current.Save();
                    // EndEdit commits the edit only after Save succeeds; if Save throws, the edit
                    // stays open.
                    _editableObject.EndEdit();
                    // Rebinds so the view shows the document as it stands after saving.
                    TypedView.BindingData.ResetBindings(true);
                    if (isNew)
                        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                    else
                        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                    if (SaveComplete != null)
                        SaveComplete(this, null);

                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }

            else
                MessageBox.Show("Нельзя проводить операции с ЛС из другой организации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            TypedView.Enabled = true;
            
        }

        private void TypedView_Accept(object sender, EventArgs e)
        {
            // Re-enabled at the end of the method, or earlier if the division lookup fails.
            TypedView.Enabled = false; 

            List<WarehouseDivision> warehouseDivisions;
            try
            {
                // Loads the warehouse divisions that belong to the current user's subdivision.
                warehouseDivisions = Directory<WarehouseDivision>.Get(Proxy.Instance,
                    new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            }
            catch (Exception ex)
            {
                OnException(ex);
                TypedView.Enabled = true;
                return;
            }

            // Stored for WDMatch, which Find calls in the check below.
            _drugWarehouseDivisionId = _editableObject.Current.WarehouseDivisionId.Value;

            // Accepting requires that the user's organization be the warehouse and that one of
            // their subdivision's divisions be the document's division. A warehouse user from
            // another division gets a warning instead.
            if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId && warehouseDivisions.Find(WDMatch) != null)
            {
                try
                {
                    _editableObject.Current.Accept();
                    // The view is marked as accepted only after Accept succeeds.
                    TypedView.Accepted = true;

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
                MessageBox.Show("Нельзя проводить операции с ЛС из другого отдела склада", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            TypedView.Enabled = true; 
        }

        private bool WDMatch(WarehouseDivision d)
        {
            // The null check means a division with no Id never matches.
            if (d.Id == _drugWarehouseDivisionId && d.Id != null)
                return true;

            return false;
        }
        
        /// <summary>
        /// Runs on a background worker, so it only queries through the proxy and fills e.Result;
        /// the view is touched in RunWorkerCompleted. The result indices are 0 document, 1
        /// warehouse divisions, 2 drugs, 3 producers, 4 pharmacies, 5 pharmacy employees and 6
        /// warehouse employees.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> res = new List<object>();

            InvoiceDocumentPW doc = null;
            // The argument is either the full document or a view row, which GetExtendEntity
            // expands into the full entity.
            if (e.Argument is InvoiceDocumentPW)
            {
                doc = (InvoiceDocumentPW)e.Argument;
            }
            else if (e.Argument is InvoiceDocumentPWView) 
            {
                List<Condition> condition = new List<Condition>();
                condition.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentPWView)e.Argument).Id));
                doc = (InvoiceDocumentPW)((InvoiceDocumentPWView)e.Argument).GetExtendEntity();
                
            }

            res.Add(doc);

            // Stored drug lines exist only for a saved document; a new one gets its lines later
            // from InputDrugs.
            if (doc.Id != null)
            {
                List<DocumentDrugs> drugsViews = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, doc.Id));
                foreach (DocumentDrugs d in drugsViews)
                {
                    // Each stored document line is converted into the warehouse drug form that the
                    // view edits.
                    doc.WarehouseDrugs.Add(d.ConvertToWarehouseDrugs());
                }
            }

            var wd = Directory<WarehouseDivision>.Get(Proxy.Instance);
            res.Add(wd);

            var dv = Directory<DrugView>.Get(Proxy.Instance);
            res.Add(dv);

            List<OrganizationView> pr = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            res.Add(pr);

            List<OrganizationView> pharmacyViews = Directory<OrganizationView>.Get(Proxy.Instance,
                                                                               new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
            res.Add(pharmacyViews);

            // Releasing employees come from the document's pharmacy. A document with no pharmacy
            // uses the user's own organization instead.
            Guid pharmacyId = (doc.PharmacyId != null) ? doc.PharmacyId.Value : User.Instance.OrganizationId;

            //ответсвенный
            List<Employee> releaseEmployees = Directory<Employee>.Get(Proxy.Instance,
                new Condition("_organizationId", Comparison.Equal, pharmacyId));
            res.Add(releaseEmployees);

            //получатель 
            List<Employee> acceptedEmpoyees = Directory<Employee>.Get(Proxy.Instance, new Condition("_organizationId", Comparison.Equal, ConstDirectory.Inst.WarehouseId));
            res.Add(acceptedEmpoyees);

            e.Result = res;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. On error, only the exception is reported, and no
        /// bindings are set.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            if (e.Error == null)
            {
                // Unpacks the results by the index order DoWork used.
                InvoiceDocumentPW doc = (InvoiceDocumentPW)((List<object>)e.Result)[0];

                _editableObject = new EditableObject<InvoiceDocumentPW>(doc);

                // Entity is replaced by the full document, so the base presenter works on it and
                // not on a view row.
                Entity = _editableObject.Current;



                TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];

                TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];

                TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];

                TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[4];

                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;



                List<Employee> ep1 = (List<Employee>)((List<object>)e.Result)[5];
                List<Employee> ep2 = (List<Employee>)((List<object>)e.Result)[6];

                TypedView.ReleaseEmployeeBindingSource.DataSource = ep1;
                TypedView.AcceptedEmployeeBindingSource.DataSource = ep2;


                if (_editableObject.Current.Id != null)
                {
                    // A loaded document starts out unchanged; TypedView_ValueChanged clears this
                    // flag on later edits.
                    Entity.Saved = true;

                    // Accept is offered only to warehouse users and only while the document is not
                    // accepted. In that case the accepting employee is prefilled with the current
                    // user if they are listed among the warehouse employees.
                    if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId)
                    {
                        TypedView.CanAccept = !_editableObject.Current.Accepted;
                        if (!_editableObject.Current.Accepted && ep2.Find(EmployeeMatch) != null)
                        _editableObject.Current.AcceptedEmployee_ID = User.Instance.EmployeeId;
                    }
                    else
                    {
                        TypedView.CanAccept = false;
                    }

                    if (_editableObject.Current.Accepted)
                        TypedView.Accepted = true;
                }
                else
                {
                    // A new document starts out unsaved and is filled from InputDrugs. The
                    // releasing employee is prefilled with the current user if they are listed
                    // among the pharmacy's employees.
                    Entity.Saved = false;
                    SetWarehouseDrugs(_inputDrugs);
                    TypedView.CanAccept = false;
                    if (ep1.Find(EmployeeMatch) != null)
                    _editableObject.Current.ReleaseEmployee_ID = User.Instance.EmployeeId;

                }

                // The binding is set after all the prefills above, so the view shows them.
                TypedView.BindingData.DataSource = _editableObject.Current;

                // Subscribed last, so the loading steps above do not mark the document as changed.
                TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            }
            else
                OnException(e.Error);
        }

        private bool EmployeeMatch(Employee employee)
        {
            if (employee.Id == User.Instance.EmployeeId)
                return true;

            return false;
        }

        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            Entity.Saved = false;
        }


        /// <summary>
        /// Drugs chosen for the transfer; they are read when loading completes, and only for a new
        /// document.
        /// </summary>
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();

        /// <summary>
        /// Each source drug is cloned, and its quantity comes from CountToReplace. For example, a
        /// stock line with CountToReplace 5 becomes a document line with DecimalCount 5, and the
        /// source line is not changed.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            foreach (WarehouseDrugs wd in drugs)
            {
                WarehouseDrugs w = (WarehouseDrugs)wd.Clone();
                w.DecimalCount = wd.CountToReplace.Value;
                _editableObject.Current.WarehouseDrugs.Add(w);
            }

            // Budget and pharmacy are taken from the first line; an empty input list leaves both
            // unset.
            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.PharmacyId = _editableObject.Current.WarehouseDrugs[0].OrganizationId;
            }
            // Passing false refreshes only the values, not the binding metadata.
            TypedView.BindingData.ResetBindings(false);
        }

        
    }
}
