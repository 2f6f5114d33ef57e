/*
 * Loads, shows and saves an invoice that moves drugs between health-care units within a pharmacy.
 * OnViewSet subscribes to saving and starts a background load. LoadEntityBck_DoWork resolves the
 * invoice and fetches its lines and reference lists, then packs them into a list in a fixed order.
 * LoadEntityBck_RunWorkerCompleted unpacks that list by index, wraps the invoice in an
 * EditableObject and binds everything. A new invoice is prefilled from InputDrugs. Saving is
 * allowed only when the user's organization is the document's pharmacy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

namespace Client {
	class InvoicePLPUPresenter : Presenter<IInvoicePLPUView> {
		#region Поля
		/// <summary>
		/// Holds the invoice being edited. It stays null until the background load completes, so
		/// GetCaption falls back to the generic title.
		/// </summary>
		protected EditableObject<InvoiceDocumentPLPU> _editableObject;
		List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
		#endregion
		#region Методы
		protected override string GetCaption() {
			if (_editableObject != null) {
				return "Перемещение ЛС по ЛПУ в аптеке №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
			}
			else {
				return "Перемещение ЛС по ЛПУ в аптеке";
			}
		}

		protected override void OnViewSet() {
			base.OnViewSet();
			// обработчик сохранения
			TypedView.Saving += new EventHandler(TypedView_Saving);
			TypedView.ShowProgress = true;
			// Entity is either an invoice or an invoice view; DoWork handles both types.
			RunAsyncLoad(Entity);
		}

		private void TypedView_Print(object sender, EventArgs e) {
			WorkItem item;
			if (_editableObject.Current.Id != null) {
				item = new Torg12ReportWorkItem(Directory<InvoiceDocumentPLPUView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0]);
				SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
			}
			else {
				MessageBox.Show("Необходимо сохранить документ", "Печать", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
			List<object> list = new List<object>();
            InvoiceDocumentPLPU invoice = null;
            
			if (e.Argument is InvoiceDocumentPLPU) {
				invoice = e.Argument as InvoiceDocumentPLPU;
			}
			else if (e.Argument is InvoiceDocumentPLPUView) {
				List<Condition> conditions = new List<Condition>();
				conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentPLPUView)e.Argument).Id));
                // A view is turned into the full invoice through GetExtendEntity.
                invoice = ((InvoiceDocumentPLPUView)e.Argument).GetExtendEntity() as InvoiceDocumentPLPU;
			}
			// A saved invoice gets its drug lines from DocumentDrugs. A new one only gets the
			// user's organization as pharmacy, and only when that organization is a pharmacy.
			if (invoice.Id != null) {
                // заполним препараты и количества
                List<DocumentDrugs> docDrugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, invoice.Id));

                foreach (DocumentDrugs dd in docDrugs)	{
                    invoice.WarehouseDrugs.Add(dd.ConvertToWarehouseDrugs());
                }
            }
            else {
                // добавим подразделение
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy) {
                    invoice.PharmacyId = User.Instance.OrganizationId;
                }

			}
			// получим список ЛПУ аптеки
			List<HcuPharmacyAssociation> hcuAssoc = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance, new Condition("_pharmacyId", Comparison.Equal, invoice.PharmacyId));
			// Every association must have an HcuId value, because .Value is read for each one.
			List<Guid> hcuIds = new List<Guid>();
			foreach (HcuPharmacyAssociation item in hcuAssoc) {
				hcuIds.Add(item.HcuId.Value);
			}
			// Loads only the health-care units linked to the invoice's pharmacy, using an In
			// condition over the collected ids.
			List<OrganizationView> hcus = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.In, hcuIds));
			
			List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);

			List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
			// The order invoice, drugs, producers, health-care units is fixed, because
			// LoadEntityBck_RunWorkerCompleted reads them as list[0] to list[3].
			list.Add(invoice);
			list.Add(drugs);
			list.Add(producers);
			list.Add(hcus);
			e.Result = list;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			TypedView.ShowProgress = false;
			if (e.Error != null) {
				OnException(e.Error);
			}
			else {
				List<object> list = (List<object>)e.Result;
				InvoiceDocumentPLPU invoice = (InvoiceDocumentPLPU)list[0];
				_editableObject = new EditableObject<InvoiceDocumentPLPU>(invoice);

				// В идентити будем хранить EO
				Entity = _editableObject.Current;
				// заполнение справочников
				TypedView.DrugsBindingSource.DataSource = list[1] as List<DrugView>;
				TypedView.ProducersBindingSource.DataSource = list[2] as List<OrganizationView>;
				TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
				TypedView.HcuBindingSource.DataSource = list[3] as List<OrganizationView>;
				// A saved invoice starts out unmodified. A new one receives the input drugs,
				// becomes editable and is marked unsaved.
				if (_editableObject.Current.Id != null) {
					_editableObject.Current.Saved = true;
        }
				else {
					SetWarehouseDrugs(_inputDrugs);
					TypedView.ReadOnly = false;
					_editableObject.Current.Saved = false;
				}
				// Binds only after SetWarehouseDrugs has added lines and set the pharmacy and
				// budget.
				TypedView.BindingData.DataSource = _editableObject.Current;
				// Any drug change marks the document unsaved again.
				TypedView.DrugChanged += new EventHandler(TypedView_ValueChanged);
			}
		}
		private void TypedView_ValueChanged(object sender, EventArgs e) {
			_editableObject.Current.Saved = false;
		}
		public event EventHandler SaveComplete;
		private void TypedView_Saving(object sender, EventArgs e) {
			// The view stays disabled until TryToSaveEntity finishes. It is re-enabled there even
			// after a failure, because exceptions are caught.
			TypedView.Enabled = false;
			TryToSaveEntity();
		}
		
		protected override void TryToSaveEntity() {
			try {
				// A document whose PharmacyId differs from the user's organization raises
				// BusinessLogicException. The catch below passes it to OnException.
				if (User.Instance.OrganizationId == _editableObject.Current.PharmacyId) {
					// Captured before Save, so the ADD or SAVE notification reflects whether the
					// document was new before saving.
					bool isNew = _editableObject.Current.Id == null;
					_editableObject.Current.Save();
					// Ends editing only after a successful Save. If Save throws, this line is
					// skipped.
					_editableObject.EndEdit();
					// Обновление привязок данных
					TypedView.BindingData.ResetBindings(false);
					if (isNew) {
						SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
					}
					else {
						SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
					}
					if (SaveComplete != null) {
						SaveComplete(this, null);
					}
				}
				else {
					throw new BusinessLogicException("Нельзя сохранять документы другой организации");
				}
				
			}
			catch (Exception ex) {
				OnException(ex);
			}
			TypedView.Enabled = true;
		}

		/// <summary>
		/// Set this before the view loads; the list is applied only to a new invoice, when loading
		/// completes.
		/// </summary>
		public List<WarehouseDrugs> InputDrugs {
			get { return _inputDrugs; }
			set { _inputDrugs = value; }
		}
		/// <summary>
		/// Appends a copy of each input drug, using its CountToReplace as the quantity, so the
		/// caller's objects are not modified. Each CountToReplace must have a value. The pharmacy
		/// and budget are then taken from the first line. For example, lines from organization X
		/// with budget 2 give PharmacyId X and Budget 2.
		/// </summary>
		private void SetWarehouseDrugs(List<WarehouseDrugs> drugs) {
			foreach (WarehouseDrugs drug in drugs) {
				WarehouseDrugs d = (WarehouseDrugs)drug.Clone();
				d.DecimalCount = drug.CountToReplace.Value;
				_editableObject.Current.WarehouseDrugs.Add(d);
			}
			if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0) {
				_editableObject.Current.PharmacyId = _editableObject.Current.WarehouseDrugs[0].OrganizationId;
				_editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
			}
			TypedView.BindingData.ResetBindings(false);
		}
		#endregion
	}
}
