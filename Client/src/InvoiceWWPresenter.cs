/*
 * Presents a transfer document that moves drugs between warehouse divisions. When the view is
 * attached, the document and its lookup lists load on a background worker, and the results are
 * bound to the view. From there the user can save or print. The background step packs its results
 * into a positional list, and the completion handler unpacks that list by index. _editableObject
 * wraps the loaded document and stays null until loading completes. A stored document is shown
 * read-only, while a new one is prefilled from InputDrugs, which is read when loading completes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    internal class InvoiceWWPresenter : Presenter<IInvoiceWWView>
    {
        protected EditableObject<InvoiceDocumentWW> _editableObject = null;
        /// <summary>
        /// Drugs to copy into a new document when loading completes; the list is empty by default,
        /// so a new document starts with no lines.
        /// </summary>
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();

        protected override string GetCaption()
        {
            // Until the background load completes there is no document, so a generic caption is
            // used; after that the caption adds the document number and short date.
            if (_editableObject != null)
            {
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            }
            else
            {
                return "Перемещение ЛС";
            }
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Handlers are attached before the load starts; the completion handler clears the
            // progress indicator.
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        void TypedView_Print(object sender, EventArgs e)
        {
            InvoiceDocumentWWView view;
            WorkItem item;
            // Printing works only for a stored document: it re-reads that document's view row by
            // Id and opens a report tab, and when the source division Id equals 1 it opens a
            // second report tab built with the extra true flag.
            if (_editableObject.Current.Id != null)
            {
                // Takes the first match, so a view row with this Id is expected to exist.
                view = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0];
                item = new Torg12ReportWorkItem(view);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                if (_editableObject.Current.WarehouseDivisionFromId == 1 && _editableObject.Current.WarehouseDivisionFromId != null)
                {
                    item = new Torg12ReportWorkItem(view, true);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                }
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Results go into this list in a fixed order (document, divisions, drugs, producers,
            // employees), and LoadEntityBck_RunWorkerCompleted reads them back by index, so both
            // methods must change together.
            List<object> list = new List<object>();            

            InvoiceDocumentWW invoiceDocumentWW = null;

            // Entity may be the full document or its view row; a view row is expanded into the
            // full document through GetExtendEntity.
            if (e.Argument is InvoiceDocumentWW)
            {
                invoiceDocumentWW = e.Argument as InvoiceDocumentWW;
            }
            else if (e.Argument is InvoiceDocumentWWView)
            {

                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentWWView)e.Argument).Id));

                invoiceDocumentWW = (InvoiceDocumentWW)((InvoiceDocumentWWView)e.Argument).GetExtendEntity();                
            }

            list.Add(invoiceDocumentWW);

            // Only a stored document has lines to fetch; each DocumentDrugs row is converted and
            // appended to the document's WarehouseDrugs.
            if (invoiceDocumentWW.Id != null)
            {
                List<DocumentDrugs> drugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, invoiceDocumentWW.Id));
                foreach (DocumentDrugs drug in drugs)
                {
                    invoiceDocumentWW.WarehouseDrugs.Add(drug.ConvertToWarehouseDrugs());
                }
            }

            List<WarehouseDivision> warehDiv = Directory<WarehouseDivision>.Get(Proxy.Instance);
            list.Add(warehDiv);

            List<DrugView> drugs2 = Directory<DrugView>.Get(Proxy.Instance);
            list.Add(drugs2);

            // Only organizations of the Producer type are loaded for the producers list.
            List<OrganizationView> orgs = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            list.Add(orgs);

            // Employees are limited to the warehouse organization in every case, and the
            // subdivision filter depends on the situation: a new document opened by a warehouse
            // user uses that user's subdivision, a stored document uses the subdivision of its
            // source division, and a new document opened by anyone else gets no subdivision
            // filter.
            LogicalOperation conditionEmployee = new LogicalOperation(LogicalOperationType.And);
            conditionEmployee.Conditions.Add(new Condition("_organizationId", Comparison.Equal, ConstDirectory.Inst.WarehouseId));
            if ((invoiceDocumentWW.Id == null) && (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId))
            {
                conditionEmployee.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, User.Instance.SubdivisionId));
            }
            else if (invoiceDocumentWW.Id != null)
            {
                // Uses the first division found for the document's source division Id.
                List<WarehouseDivision> divisions = Directory<WarehouseDivision>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, invoiceDocumentWW.WarehouseDivisionFromId));
                conditionEmployee.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal, divisions[0].SubdivisionId));
            }
            List<Employee> employees = Directory<Employee>.Get(Proxy.Instance, conditionEmployee);
            list.Add(employees);

            e.Result = list;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            // On error the progress indicator has already been hidden, and nothing is bound.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // Indices match the order in which LoadEntityBck_DoWork filled the list.
            InvoiceDocumentWW document = ((List<object>)e.Result)[0] as InvoiceDocumentWW;
            _editableObject = new EditableObject<InvoiceDocumentWW>(document);
            // Entity now refers to the wrapped current document rather than the load argument,
            // which may have been a view row.
            Entity = _editableObject.Current;
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1] as List<WarehouseDivision>;
            TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
            // The budget list is not loaded in the background; it comes from ConstDirectory.
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

            List<Employee> employees = ((List<object>)e.Result)[4] as List<Employee>;
            TypedView.ReleaseEmployeeBindingSource.DataSource = employees;

            // A stored document opens marked saved and not editable. A new one is marked unsaved
            // and receives the input drugs. It also gets the current user as release employee, but
            // only if that user is in the loaded employee list.
            if (_editableObject.Current.Id != null)
            {
                _editableObject.Current.Saved = true;
                TypedView.CanEdit = false;
            }
            else
            {
                if (employees.Find(EmployeeMatch) != null)
                {
                    _editableObject.Current.ReleaseEmployee_ID = User.Instance.EmployeeId;
                }
                _editableObject.Current.Saved = false;
                SetWarehouseDrugs(_inputDrugs);
            }

            TypedView.BindingData.DataSource = _editableObject.Current;
            // Attached after the data source is set; from then on, any value change marks the
            // document unsaved.
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
        }

        private Boolean EmployeeMatch(Employee employee)
        {
            if (employee.Id == User.Instance.EmployeeId)
                return true;

            return false;
        }

        private void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        public event EventHandler SaveComplete;

        private void TypedView_Saving(object sender, EventArgs e)
        {
            TypedView.Enabled = false;
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // Recorded before Save, so the update notification can tell a first save (ADD)
                // from a repeat save (SAVE).
                Boolean isSaved = (_editableObject.Current.Id != null);

                _editableObject.Current.Save();
                _editableObject.EndEdit();

                // After EndEdit the view is rebound and locked, matching how a stored document is
                // shown on load.
                TypedView.BindingData.ResetBindings(true);
                TypedView.CanEdit = false;

                if (isSaved)
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                else
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);

                // Raised only after a successful save, with null event arguments.
                if (SaveComplete != null)
                    SaveComplete(this, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            // Reached after both success and failure, so the view that was disabled in
            // TypedView_Saving is enabled again in either case.
            TypedView.Enabled = true;
        }

        public List<WarehouseDrugs> InputDrugs
        {
            get
            {
                return _inputDrugs;
            }
            set
            {
                _inputDrugs = value;
            }
        }

        /// <summary>
        /// Each source drug is cloned, so the source objects aren't modified here, and the clone's
        /// Count becomes CountToReplace cast to Int32; for example, sources with CountToReplace 5
        /// and 3 give lines with Count 5 and 3.
        /// </summary>
        private void SetWarehouseDrugs (List<WarehouseDrugs> drugs)
        {
            WarehouseDrugs drug;
            foreach (WarehouseDrugs srcDrug in drugs)
            {                
                drug = (WarehouseDrugs)srcDrug.Clone();
                drug.Count = (Int32)srcDrug.CountToReplace;
                _editableObject.Current.WarehouseDrugs.Add(drug);
            }

            // The document's budget and source division are taken from the first line only; with
            // no lines they keep their current values.
            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.WarehouseDivisionFromId = _editableObject.Current.WarehouseDrugs[0].WarehouseDivision_ID;
            }

            // Refreshes the bound controls so the added lines and header values appear.
            TypedView.BindingData.ResetBindings(false);
        }
    }
}
