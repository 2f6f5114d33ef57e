/*
 * Backs the form for entering initial drug stock balances. Attaching the view starts a background
 * load that collects the document and its lookup lists into one list in a fixed order, and the
 * completion handler unpacks them into the view's binding sources. _editableObject holds the
 * edited document, and its Saved flag is cleared by value and item-list changes and set again
 * after a successful save. Changing the budget filters the drug and purchase lists by budget type.
 * Saving first points each item at a drug record matching its chosen producer, creating such
 * records when needed, and then saves the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

namespace Client
{
    internal class InputOldDrugDocumentPresenter : Presenter<IInputOldDrugDocumentView>
    {
        /// <summary>
        /// Budget codes compared with both TypedView.Budget and DrugView.Type; a drug of type
        /// BudgetBoth fits either budget.
        /// </summary>
        private const byte BudgetRB = 1;
        private const byte BudgetFRB = 2;
        private const byte BudgetBoth = 3;

        /// <summary>
        /// Null until the background load completes; only GetCaption checks for null, so every
        /// other handler relies on the load having finished.
        /// </summary>
        protected EditableObject<InputOldDrugDocument> _editableObject;

        private List<PurchaseView> _purchaseViews = new List<PurchaseView>();
        /// <summary>
        /// Every non-deleted drug from the load; budget changes filter from it and saving searches
        /// it, and it is replaced when saving creates new drug records.
        /// </summary>
        private List<DrugView> _allDrugs = new List<DrugView>();
        
        public InputOldDrugDocumentPresenter() : base() {}

        /// <summary>
        /// Before the load completes only the plain caption is shown; after it, the document number
        /// and short date are appended.
        /// </summary>
        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Ввод первичных остатков №" + _editableObject.Current.DocNumber + " от " +
                    _editableObject.Current.DocDate.ToShortDateString();

            return "Ввод первичных остатков";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // These handlers are attached before loading starts, while ValueChanged and
            // ListChanged are attached only in the completion handler, once there is a document to
            // mark as changed.
            TypedView.Saving += new EventHandler(typedView_Saving);
            TypedView.Print += new EventHandler(typedView_Print);
            TypedView.AddCertificate += new EventHandler(typedView_AddCertificate);
            TypedView.BudgetChanged += new EventHandler(typedView_BudgetChanged);
            TypedView.ViewCertificate += new EventHandler(typedView_ViewCertificate);
            TypedView.DeleteDocument += new EventHandler(typedView_DeleteDocument);
            TypedView.AddPurchase += new EventHandler(typedView_AddPurchase);
            
            TypedView.ShowProgress = true;
            // Entity is either a journal row (InputOldDrugDocumentView) or a new
            // InputOldDrugDocument, and LoadEntityBck_DoWork branches on that type; the progress
            // indicator stays on until RunWorkerCompleted.
            RunAsyncLoad(Entity);
        }

        private void typedView_AddPurchase(object sender, EventArgs e)
        {
            // The purchase card opens for the document's current budget, and AddPurchaseComplete
            // is called when it saves.
            WorkItem wi = new TmpPurchaseWorkItem(_editableObject.Current.Budget);
            ((TmpPurchasePresenter)wi.Presenter).SaveComplete += AddPurchaseComplete;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        void AddPurchaseComplete(object sender, PurchaseEventArgs e)
        {
            // The saved purchase is re-read by id so the list receives its view form; the first
            // match is taken.
            PurchaseView reload = Directory<PurchaseView>.Get(
                Proxy.Instance, new Condition("_id", Comparison.Equal, e.Purchase.Id))[0];
            ((List<PurchaseView>)TypedView.PurchaseViewBindingSource.DataSource).Add(reload);
            TypedView.PurchaseViewBindingSource.ResetBindings(false);
            // Selects the purchase that was just added.
            TypedView.PurchaseEditValue = e.Purchase.Id.Value;
        }


        private void typedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить документ?",
                "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                try
                {
                    // On failure the exception is reported and the view stays open; other work
                    // items are notified only after a successful delete.
                    _editableObject.Current.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    TypedView.CloseView();
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        private void typedView_ViewCertificate(object sender, EventArgs e)
        {
            // The sender is the selected certificate row itself, not a control.
            CertificateView cv = (CertificateView)sender;

            WorkItem workItem = new CertificateWorkItem(cv);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
            // The cache is cleared so the journal is rebuilt from fresh data rather than a cached
            // list.
            Directory<CertificateView>.ClearCache();
            List<CertificateView> list = Directory<CertificateView>.Get(Proxy.Instance);
            TypedView.CertificateJournal.SetData<CertificateView>(list);
        }

        private void typedView_BudgetChanged(object sender, EventArgs e)
        {
            bool clearSelected = false;

            // Only the first item's drug is checked, treating it as representative of all items.
            // An empty document needs no check, so the drug list is refiltered at once.
            if (_editableObject.Current.DocumentDrugItems.Count > 0)
            {
                foreach (DrugView dt in _allDrugs)
                {
                    if (dt.Id == _editableObject.Current.DocumentDrugItems[0].DrugId)
                    {
                        // The existing items fit the new budget, so nothing is cleared and
                        // clearSelected stays false; the drug list is then not refiltered.
                        if (dt.Type == TypedView.Budget.Value ||
                            dt.Type == BudgetBoth) 
                        {
                         // Выбранное и добавленное были совместимы, заменять нечего.   
                            break;
                        }
                        
                        DialogResult result = MessageBox.Show(
                            "Уже введенные позиции документа соответствуют другому типу "+
                            "бюджета. При изменении бюджета они будут удалены. "+
                            "Продолжить?", "Выбор бюджета",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                
                        if (result == DialogResult.Yes)
                        {
                            // Items are cleared before Budget is assigned, so the document never
                            // holds items of the wrong budget type.
                            _editableObject.Current.DocumentDrugItems.Clear();
                            _editableObject.Current.Budget = TypedView.Budget.Value;
                            TypedView.DocumentDrugItemBindingSource.ResetBindings(true);
                            clearSelected = true;
                        }

                        // Runs on both answers; after a No the document's Budget is unchanged, and
                        // the bound controls are refreshed from it.
                        TypedView.BindingData.ResetBindings(true);
                            
                        // If the first item's drug is not in _allDrugs, the loop ends without
                        // asking and nothing is cleared.
                        break;
                    }
                    
                }
            }
            else
                clearSelected = true;
            if (TypedView.Budget != null)
            {
                // Purchases are refiltered by budget even when the user kept the old items.
                List<PurchaseView> purchaseViews = Directory<PurchaseView>.Get(Proxy.Instance,
                    new Condition("_budget", Comparison.Equal, TypedView.Budget));
                
                TypedView.PurchaseViewBindingSource.DataSource = purchaseViews;
            }
                

            if (!clearSelected)
                return;
            List<DrugView> drugList = new List<DrugView>();
            // Example: budget 2 (BudgetFRB) keeps drugs of type 2 or 3, and budget 1 keeps type 1
            // or 3; a null budget, or any other value, leaves the list empty.
            if (TypedView.Budget != null)
                foreach (DrugView dv in _allDrugs)
                    if (TypedView.Budget == BudgetFRB && 
                        (dv.Type == BudgetFRB || 
                         dv.Type == BudgetBoth))
                        drugList.Add(dv);
                    else
                        if (TypedView.Budget == BudgetRB && 
                            (dv.Type == BudgetRB || 
                            dv.Type == BudgetBoth))
                            drugList.Add(dv);

            TypedView.DrugsBindingSource.DataSource = drugList;
        }

        private void typedView_AddCertificate(object sender, EventArgs e)
        {
            // Opens a blank certificate card, then reloads the certificate lookup and the journal.
            WorkItem workItem = new CertificateWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);

            TypedView.CertificatesBindingSource.DataSource =
                Directory<CertificateView>.Get(Proxy.Instance);

            TypedView.CertificateJournal.SetData<CertificateView>(
                Directory<CertificateView>.Get(Proxy.Instance));
        }

        /// <summary>
        /// Runs on the background worker, so it only queries data; anything thrown here reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            InputOldDrugDocument entity = null;

            if (e.Argument is InputOldDrugDocumentView)
            {
                // The row is re-read by id to check that the document still exists before its full
                // entity is fetched.
                List<InputOldDrugDocumentView> list = Directory<InputOldDrugDocumentView>.Get(
                     Proxy.Instance, new Condition("_id",
                        Comparison.Equal, ((InputOldDrugDocumentView)e.Argument).Id));

                if (list.Count == 0) // Doc. has been deleted.
                    throw new BusinessLogicException("Документ удален!");

                entity = (InputOldDrugDocument)((InputOldDrugDocumentView)e.Argument).
                    GetExtendEntity();

                // Drug items are loaded separately by document id, because the extended entity is
                // built from the row without them.
                List<Condition> conditions = new List<Condition>();
                conditions.Add(new Condition("_documentId", Comparison.Equal, entity.Id));
                entity.DocumentDrugItems = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, conditions);
            }
            else
                if (e.Argument is InputOldDrugDocument)
                    entity = (InputOldDrugDocument)e.Argument;

            // The result order is fixed: 0 document, 1 vendors, 2 warehouse divisions, 3 drugs, 4
            // certificates, 5 producers, 6 purchases. RunWorkerCompleted reads these indexes, so
            // any change here must be mirrored there.
            result.Add(entity);


            // GetOrganizationView for contractor.
            List<Condition> contractorCond = new List<Condition>();
            contractorCond.Add(new Condition("_organizationTypeId",
                Comparison.Equal, GALBERIX.DrugBenefit.Entities.OrganizationType.Vendor));

            List<OrganizationView> organizationViews =
                Directory<OrganizationView>.Get(Proxy.Instance, contractorCond);
            result.Add(organizationViews);


            List<WarehouseDivision> warehouseDivisions =
                Directory<WarehouseDivision>.Get(Proxy.Instance);
            result.Add(warehouseDivisions);

            // Each item receives its drug's current producer, so the producer column starts filled
            // in and saving can detect a changed producer; the nested loop is items times drugs.
            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, new Condition("_deleted",
                Comparison.Equal, false));
            foreach (InvoiceCWDrugItem id in entity.DocumentDrugItems)
            {
                foreach (DrugView dv in drugs)
                {
                    if (dv.Id == id.DrugId.Value)
                    {
                        id.DrugProducerId = dv.ProducerId;
                    }
                }
            }
            result.Add(drugs);

            List<CertificateView> certificates = Directory<CertificateView>.Get(Proxy.Instance);
            result.Add(certificates);

            List<Condition> prodOrgTypeCond = new List<Condition>();
            prodOrgTypeCond.Add(new Condition("_organizationTypeId",
                Comparison.Equal, GALBERIX.DrugBenefit.Entities.OrganizationType.Producer));

            List<OrganizationView> producers =
                Directory<OrganizationView>.Get(Proxy.Instance, prodOrgTypeCond);
            result.Add(producers);

            // All purchases are loaded here; filtering by budget happens only when the budget
            // changes.
            List<PurchaseView> purchaseViews = Directory<PurchaseView>.Get(Proxy.Instance);
            result.Add(purchaseViews);
            
            e.Result = result;  
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            // При ошибке подгружается новый пустой экземпляр.
            if (e.Error != null)
            {
                // The failed document is replaced by an empty new one marked Saved, so it does not
                // count as having unsaved changes, and the view is closed.
                OnException(e.Error);

                _editableObject = new EditableObject<InputOldDrugDocument>(
                  new InputOldDrugDocument(Proxy.Instance));

                Entity = _editableObject.Current;
                _editableObject.Current.Saved = true;

                TypedView.CloseView();

                return;
            }
            else
            {
                InputOldDrugDocument entity = (InputOldDrugDocument)((List<object>)e.Result)[0];

                _editableObject = new EditableObject<InputOldDrugDocument>(entity);
                Entity = _editableObject.Current;

                TypedView.ContractorsBindingSource.DataSource = ((List<object>)e.Result)[1];

                TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[2];

                // _allDrugs and the drug binding source share the same unfiltered list until a
                // budget change supplies a filtered copy.
                _allDrugs = (List<DrugView>)((List<object>)e.Result)[3];
                TypedView.DrugsBindingSource.DataSource = _allDrugs;

                TypedView.DocumentDrugItemBindingSource.DataSource =
                    _editableObject.Current.DocumentDrugItems;

                // Adding, removing or editing an item marks the document as unsaved.
                TypedView.DocumentDrugItemBindingSource.ListChanged +=
                    new ListChangedEventHandler(DocumentDrugItemBindingSource_ListChanged);

                TypedView.CertificatesBindingSource.DataSource = ((List<object>)e.Result)[4];
                // The certificate journal shows the same loaded list as the certificate lookup.
                TypedView.CertificateJournal.SetData<CertificateView>(
                           (List<CertificateView>)((List<object>)e.Result)[4]);

                TypedView.DrugStateBindingSource.DataSource = 
                    ConstDirectory.Inst.DrugStateToInvoiceCW;

                TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[5];

                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                TypedView.PurchaseViewBindingSource.DataSource =
                    (List<PurchaseView>)((List<object>)e.Result)[6];

                // The flag set below overrides any ValueChanged raised while the document is being
                // bound, so loading alone does not leave it unsaved.
                TypedView.ValueChanged += new EventHandler(typedView_ValueChanged);
                TypedView.BindingData.DataSource = _editableObject.Current;

                // A document with an id exists in storage, so it starts saved and printable; a new
                // one starts unsaved with printing disabled.
                if (_editableObject.Current.Id.HasValue)
                {
                    _editableObject.Current.Saved = true;
                    TypedView.EnablePrintButton = true;
                }
                else
                {
                    _editableObject.Current.Saved = false;
                    TypedView.EnablePrintButton = false;
                }
            }
        }
 
        void typedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        void DocumentDrugItemBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        void typedView_Print(object sender, EventArgs e)
        {
            // Printing needs a stored document with no pending changes, otherwise nothing happens.
            // The journal row is re-read because the report takes the view form.
            if (_editableObject.Current.Id.HasValue && _editableObject.Current.Saved)
            {
                List<InputOldDrugDocumentView> reloaded = Directory<InputOldDrugDocumentView>.Get(
                     Proxy.Instance, new Condition("_id",
                        Comparison.Equal, _editableObject.Current.Id));

                WorkItem workItem = new InputOldDrugsReportWorkItem(reloaded[0]);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
        }

        void typedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // A document without an organization gets the current user's organization.
                if (_editableObject.Current.OrganizationId == null ||
                    _editableObject.Current.OrganizationId == Guid.Empty)
                    _editableObject.Current.OrganizationId = User.Instance.OrganizationId;

                bool added = false;
                foreach (InvoiceCWDrugItem item in _editableObject.Current.DocumentDrugItems)
                {
                    bool finish = false;

                    DrugView loadDrug = null;
                    // Finds the drug the item currently points to, so its name can be matched
                    // below.
                    foreach (DrugView drug in _allDrugs)
                    {
                        if (drug.Id == item.DrugId.Value)
                        {
                            loadDrug = drug;
                            break;
                        }
                    }

                    // поиск препарата с тем же названием и производителем
                    foreach (DrugView drug in _allDrugs)
                        if (drug.Name == loadDrug.Name && drug.ProducerId == item.DrugProducerId)
                        {
                            item.DrugId = drug.Id;
                            finish = true;
                            break;
                        }
                    // создание записи препарата с новым производителем.
                    if (!finish)
                    {
                        // No drug with this name and producer exists, so the full record of the
                        // current drug is fetched and copied under the item's producer.
                        foreach (DrugView drug in _allDrugs)
                        {
                            if (drug.Id == item.DrugId.Value)
                                if (item.DrugProducerId != null &&
                                    (item.DrugProducerId != drug.ProducerId ||
                                     (drug.ProducerId != null && item.DrugProducerId !=
                                      drug.ProducerId)))
                                {
                                    List<Drug> tmpDrugList = Directory<Drug>.Get(Proxy.Instance, new
                                        Condition("_id", Comparison.Equal, drug.Id));

                                    // A copy is made only when exactly one full record matches the
                                    // id.
                                    if (tmpDrugList.Count == 1)
                                    {
                                        Drug loadedDrug = new Drug(Proxy.Instance);
                                        loadedDrug.GroupId = tmpDrugList[0].GroupId;
                                        loadedDrug.Code = tmpDrugList[0].Code;
                                        loadedDrug.CountryId = tmpDrugList[0].CountryId;
                                        loadedDrug.Dosage = tmpDrugList[0].Dosage;
                                        loadedDrug.DosageFormID = tmpDrugList[0].DosageFormID;
                                        loadedDrug.Name = tmpDrugList[0].Name;
                                        loadedDrug.NameId = tmpDrugList[0].NameId;
                                        loadedDrug.Packing = tmpDrugList[0].Packing;
                                        loadedDrug.PackingNameId = tmpDrugList[0].PackingNameId;
                                        loadedDrug.PartCount = tmpDrugList[0].PartCount;
                                        loadedDrug.PharmacologicalGroupId = 
                                            tmpDrugList[0].PharmacologicalGroupId;
                                        loadedDrug.ProducerId = item.DrugProducerId;
                                        loadedDrug.Type = tmpDrugList[0].Type;

                                        try
                                        {
                                            // If saving the copy fails, the error is reported, the
                                            // item keeps its old drug id and the loop moves on to
                                            // the next item.
                                            loadedDrug.Save();
                                            item.DrugId = loadedDrug.Id;
                                            added = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            OnException(ex);
                                        }
                                    }
                                }

                        }
                    }
                }

                if (added)
                {
                    // The cache is cleared so the reload includes the new records. This also
                    // replaces any budget-filtered drug list with the full list.
                    Directory<DrugView>.ClearCache();
                    List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance,
                        new Condition("_deleted", Comparison.Equal, false));
                    _allDrugs = drugs;
                    TypedView.DrugsBindingSource.DataSource = drugs;
                    TypedView.DrugsBindingSource.ResetBindings(true);
                    TypedView.BindingData.ResetBindings(true);
                }

                // Recorded before Save so the notification below can tell an added document from
                // an updated one.
                bool wasnew = _editableObject.Current.Id == null;
                _editableObject.Current.Save();
                _editableObject.Current.Saved = true;
                _editableObject.EndEdit();
                TypedView.BindingData.ResetBindings(true);

                TypedView.EnablePrintButton = true;
                TypedView.EnablePrintButton = true;

                if (wasnew)
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current,
                        EntityAction.ADD);
                else
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current,
                        EntityAction.SAVE);
            }
            catch (Exception e)
            {
                // Any failure is reported here, including one from the document save; drug records
                // created earlier in this call stay saved and items keep their new drug ids.
                OnException(e);
            }
        }
    }
}
