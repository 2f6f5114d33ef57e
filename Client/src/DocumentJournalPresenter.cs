/*
 * Runs the document journal screen. When the view is set, it fills the search panel's organization
 * and document-type lookups according to the user's rights and organization type, and subscribes
 * the search, double-click, delete and cell-drawing handlers. A search stores the condition and
 * the chosen document type, then starts a background load. That load strips the leading
 * document-type condition, adds organization filters, queries the matching view type and records
 * which view and business types are now shown. The completion handler binds the typed list to the
 * grid and enables deletion per type. Opening, deleting and RefreshEntity then rely on those
 * stored types and the last search condition to dispatch and to re-query single rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using GALBERIX.DrugBenefit.ClientProxy;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.Utils;

namespace Client
{
    /// <summary>
    /// The four fields are filled only by searching: until a search has run, _searchCondition and
    /// both type fields are null, so RefreshEntity returns at once and EntityType yields null.
    /// </summary>
    class DocumentJournalPresenter : Presenter<IJournalView>
    {
        #region Объявление переменных класса

        /// <summary>
        ///Тип отображаемых сущностей
        /// </summary>
        private Type _entityType;
        /// <summary>
        /// Тип сущностей бизнес-логики
        /// </summary>
        private Type _extendEntityType;
        /// <summary>
        /// Тип текущего документы
        /// </summary>
        private byte _currentDocType;
        /// <summary>
        /// Условия поиска
        /// </summary>
        private LogicalOperation _searchCondition;
        #endregion

        #region Переопределенные методы

        /// <summary>
        /// The caption does not depend on any state, so every call returns the same journal title.
        /// </summary>
        protected override string GetCaption()
        {
            StringBuilder captionBuilder = new StringBuilder("Журнал документов");
            return captionBuilder.ToString();
        }

        protected override void OnViewSet()
        {
            // The base setup runs first. The search panel is then replaced with a
            // DocumentSearchPanel, and every later cast of JournalSearch to DocumentSearchPanel in
            // this class depends on that assignment.
            base.OnViewSet();
            //Указание расширенного классы для панели поиска журнала
            TypedView.Journal.JournalSearch = new DocumentSearchPanel();          

            // The button is always shown; whether deletion is actually allowed is decided after
            // each load through CanDeleteElement.
            TypedView.DeleteButtonVisibility = true;
            //Загрузка данных для фильтра по организациям
            List<OrganizationView> organizationViewList;
            // Users with the FilterDocumentListByHcu action may choose among all warehouse and
            // pharmacy organizations. Everyone else is limited to the single organization they
            // belong to, and the lookup is made read-only so they cannot change it.
            if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
            {
                List<Guid> orgTypes = new List<Guid>();
                orgTypes.Add(OrganizationType.Warehouse);
                orgTypes.Add(OrganizationType.Pharmacy);
                // Comparison.In matches an organization whose type id is either of the two ids
                // collected above.
                Condition cnd = new Condition("_organizationTypeId", Comparison.In, orgTypes);
                organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance,cnd);
            }
            else
            {
                Condition cnd = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                // This query selects by id, so it returns at most the user's own organization.
                // With exactly one entry, the code after the branch preselects it; with more than
                // one entry the lookup starts empty; with an empty list, reading element 0 throws.
                organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance, cnd);
                ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.ReadOnly = true;

            }          
            ((DocumentSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = organizationViewList;

            //Если HCU определена однозначно, то авто-выставляем ее в форму поиска
            if (organizationViewList.Count> 1)
            {
                ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = null;
            }
            else
            {
                ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue =
                    organizationViewList[0].Id;
            }

            // The warehouse organization, and any organization that is not a pharmacy, gets the
            // full document-type list with InvoiceCW preselected. When the first test fails the
            // organization type must be Pharmacy, so the else-if below always holds whenever it is
            // reached.
            if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId
                || User.Instance.OrganizationTypeId != OrganizationType.Pharmacy)
            {
                //загрузка документов
                ((DocumentSearchPanel)TypedView.Journal.JournalSearch).DocumentTypeBindingSource.DataSource =
                    ConstDirectory.Inst.DocTypes;
                ((DocumentSearchPanel)TypedView.Journal.JournalSearch).DoctypesId = (byte)DocumentType.InvoiceCW;
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                // Entries are copied into new ByteRef objects in a new list, so the removals below
                // change only this local list and leave ConstDirectory.Inst.DocTypes as it was.
                List<ByteRef> refList = new List<ByteRef>();
                foreach (ByteRef byteRef in ConstDirectory.Inst.DocTypes)
                {
                    refList.Add(new ByteRef(byteRef.Id, byteRef.Value));
                }

                // Removal is by position, so each index refers to the list as already shortened.
                // Tracing original positions: two RemoveAt(0) calls drop 0 and 1, the two
                // RemoveAt(2) calls drop 4 and 5, RemoveAt(4) drops 8 and RemoveAt(5) drops 10.
                // Positions 2, 3, 6, 7, 9 and 11 onward remain, so DocTypes must hold at least
                // eleven entries in a fixed order.
                refList.RemoveAt(0);
                refList.RemoveAt(0);
                refList.RemoveAt(2);
                refList.RemoveAt(2);
                refList.RemoveAt(4);
                refList.RemoveAt(5);
                ((DocumentSearchPanel)TypedView.Journal.JournalSearch).DocumentTypeBindingSource.DataSource = refList;
                ((DocumentSearchPanel)TypedView.Journal.JournalSearch).DoctypesId = (byte)DocumentType.InvoiceWP;
            }
            // Search, double-click, delete and cell drawing are subscribed here; each call of
            // OnViewSet adds one more subscription to each event.
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
            TypedView.Delete += new EventHandler(TypedView_Delete);
            TypedView.Journal.JournalGridView.CustomDrawCell += new RowCellCustomDrawEventHandler(JournalGridView_CustomDrawCell);
            
        }

        /// <summary>
        /// Called for every visible cell, so a row that meets the test is drawn red in all of its
        /// columns.
        /// </summary>
        private void JournalGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The column check comes first because the grid's columns follow whichever view type
            // was last bound, and only some types have an Accepted field. Only then is the cell
            // value read and unboxed as bool.
            if(TypedView.Journal.JournalGridView.Columns.ColumnByFieldName("Accepted") != null 
                && !(bool)TypedView.Journal.JournalGridView.GetRowCellValue(e.RowHandle, "Accepted"))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Метод удаления документа
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TypedView_Delete(object sender, EventArgs e)
        {
            // The selection is captured before the dialog. Any answer other than No proceeds, and
            // with YesNo buttons that can only be Yes.
            object selObject = TypedView.Journal.GetSelected();
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить документ?",
                "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No) return;

            // The try block covers each server delete and the notification that follows it, so any
            // failure is reported through OnException instead of escaping the event handler.
            try{
                // Every branch follows the same pattern: obtain the business entity behind the
                // selected view row, delete it, then pass it with EntityAction.DELETE to
                // UpdateWorkItems. Because the notification comes after the delete, a delete that
                // throws skips it and the row stays in the grid. This class's RefreshEntity
                // removes the matching row when it receives DELETE.
                if (selObject is InvoiceCWView)
                {
                    InvoiceDocumentCW invoiceDoc = (InvoiceDocumentCW)((InvoiceCWView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is InputOldDrugDocumentView)
                {
                    InputOldDrugDocument oldDrug = (InputOldDrugDocument)((InputOldDrugDocumentView)selObject).GetExtendEntity();
                    oldDrug.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(oldDrug, EntityAction.DELETE);
                }
                else if (selObject is InvoiceDocumentWPView)
                {
                    InvoiceDocumentWP invoiceDoc = (InvoiceDocumentWP)((InvoiceDocumentWPView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is InvoiceDocumentPWView)
                {
                    InvoiceDocumentPW invoiceDoc = (InvoiceDocumentPW)((InvoiceDocumentPWView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is InvoiceDocumentWHCUView)
                {
                    InvoiceDocumentWHCU invoiceDoc = (InvoiceDocumentWHCU)((InvoiceDocumentWHCUView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is DeductionInvoiceView)
                {
                    DeductionInvoice invoiceDoc = (DeductionInvoice)((DeductionInvoiceView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is InvoiceDocumentPPView)
                {
                    InvoiceDocumentPP invoiceDoc = (InvoiceDocumentPP)((InvoiceDocumentPPView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is InvoiceDocumentPLPUView)
                {
                    InvoiceDocumentPLPU invoiceDoc = (InvoiceDocumentPLPU)((InvoiceDocumentPLPUView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is InvoiceDocumentWWView)
                {
                    InvoiceDocumentWW invoiceDoc = (InvoiceDocumentWW)((InvoiceDocumentWWView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is InventoryView)
                {
                    // Inventory documents are removed through Delete, while the other branches
                    // call DeleteDocument.
                    InventoryDocument inventory = (InventoryDocument)((InventoryView)selObject).GetExtendEntity();
                    inventory.Delete();
                    SmartApplication.Instance.UpdateWorkItems(inventory, EntityAction.DELETE);
                }
                else if (selObject is InvoiceDocumentWCView)
                {
                    InvoiceDocumentWC invoiceDoc = (InvoiceDocumentWC)((InvoiceDocumentWCView)selObject).GetExtendEntity();
                    invoiceDoc.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(invoiceDoc, EntityAction.DELETE);
                }
                else if (selObject is WriteOffInPharmacyView)
                {
                    // A selection that matches none of the listed view types, including
                    // InvoiceDocumentSurplusView or no selection, passes every test, so nothing is
                    // deleted or notified after confirmation.
                    WriteOffInPharmacy writeOff = (WriteOffInPharmacy) ((WriteOffInPharmacyView)selObject).GetExtendEntity();
                    writeOff.DeleteDocument();
                    SmartApplication.Instance.UpdateWorkItems(writeOff, EntityAction.DELETE);
                }
            }
            catch (Exception ex){
                // Errors are passed to the presenter's common handler with the original exception
                // unchanged.
                OnException(ex);
            }
        }
       
        /// <summary>
        /// Обработка двойного нажатия на строку журнала
        /// </summary>
        private void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // The work item is chosen by the document type of the last search, not by the runtime
            // type of the selection, so each cast assumes the grid still holds rows of that
            // searched type.
            object selObject = TypedView.Journal.GetSelected();
            WorkItem workItem = null;
            // _currentDocType is set in JournalSearch_SearchBegin when the search starts, before
            // the background load replaces the grid data.
            switch ((DocumentType)_currentDocType)
            {
                // The view row is cast to the view type this case expects and passed to the
                // matching work item constructor; a row of another type makes the cast throw.
                case DocumentType.InvoiceCW://приходная склад заявок - склад заявок
                    workItem = new InvoiceWorkItem((InvoiceCWView)selObject);
                    break;
                case DocumentType.InvoiceWW:
                    workItem = new InvoiceWWWorkItem((InvoiceDocumentWWView)selObject);
                    break;
                case DocumentType.InvoiceWP://Приходная накладная склад заявок - аптека
                    workItem = new InvoiceWPWorkItem((InvoiceDocumentWPView)selObject);
                    break;
                case DocumentType.InvoicePP:
                    workItem = new InvoicePPWorkItem((InvoiceDocumentPPView)selObject);
                    break;
                case DocumentType.WriteOff://Расходная склад заявок-склад заявок
                    workItem = new DeductionInvoiceWorkItem((DeductionInvoiceView)selObject);
                    break;
                case DocumentType.InvoiceWC:
                    workItem = new InvoiceWCWorkItem((InvoiceDocumentWCView)selObject);
                    break;
                case DocumentType.InvoicePW://Расходная накладная аптека - склад заявок
                    workItem = new InvoicePWWorkItem((InvoiceDocumentPWView)selObject);
                    break;
                case DocumentType.Inventory:
                    workItem = new InventoryWorkItem((InventoryView)selObject);
                    break;
                // InvoiceSurplus rows can be opened here, although deletion of that type is not
                // enabled after loading.
                case DocumentType.InvoiceSurplus:
                    workItem = new InvoiceSurplusWorkItem((InvoiceDocumentSurplusView)selObject);
                    break;
                case DocumentType.InputOldDrug: //Приходная накладная из ЛПУ по старому лекарству                                          
                    workItem = new InputOldDrugDocumentWorkItem((InputOldDrugDocumentView)selObject);
                    break;
                case DocumentType.InvoiceWHCU:
                    workItem = new InvoiceWHCUWorkItem((InvoiceDocumentWHCUView)selObject);
                    break;
                case DocumentType.WriteOffInPharmacy://Акт списания гос. медикаментов в аптеке
                    workItem = new WriteOffInPharmacyWorkItem((WriteOffInPharmacyView)selObject);
                    break;
                case DocumentType.InvoicePLpu://Приходная накладная заягвки ЛПУ-ЛПУ
                    workItem = new InvoicePLPUWorkItem((InvoiceDocumentPLPUView)selObject);
                    break;
            }
            // When no case matches, workItem is still null and that null is passed to
            // ShowWorkItem.
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
        }

        #endregion

        #region События компонентов

        /// <summary>
        /// Начало поиска
        /// </summary>
        /// <param name="args">Условия поиска</param>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid search input is reported as a BusinessLogicException built from the
            // validation results, and no load is started.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new GALBERIX.ValidationErrors.BusinessLogicException(args.ValidationResults));
                return;
            }
            // The view is made read-only and the progress indicator shown.
            // LoadEntityBck_RunWorkerCompleted reverses both, whether the load succeeds or fails.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            // The condition is kept so that RefreshEntity and GetEntityView can later re-apply the
            // same filters to single documents.
            _searchCondition = args.Condition;
            // The document type is read from the panel here, on the UI thread, and is what
            // Journal_JournalDoubleClick later uses to dispatch.
            _currentDocType = ((DocumentSearchPanel)TypedView.Journal.JournalSearch).DocType;
            // The condition passed here is what LoadEntityBck_DoWork reads back as e.Argument.
            this.RunAsyncLoad(args.Condition);
        }

        #endregion

        #region Переопределение методов обратного вызова

        /// <summary>
        /// Метод увязывается с процедурой выполнения асинхронного запроса к серверу
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is expected to be an And-style LogicalOperation whose first entry is a
            // Condition carrying the document type as its byte Value. The remaining entries are
            // the user's real filters.
            LogicalOperation arg = e.Argument as LogicalOperation;

            // A new operation is built rather than editing the argument, so _searchCondition,
            // which refers to the same object, keeps its leading document-type entry for
            // GetEntityView to strip again.
            LogicalOperation resLogOr = new LogicalOperation(LogicalOperationType.And);

            // The result has two slots: slot 0 is the document-type byte, slot 1 is the typed
            // list. LoadEntityBck_RunWorkerCompleted reads both slots by position.
            List<object> resultValue = new List<object>();
            
            resultValue.Add(((Condition)arg.Conditions[0]).Value);
            // For a type matching no case, only slot 0 is filled; the completion switch also
            // matches nothing, so the grid keeps its previous data.
            switch ((byte)((Condition)arg.Conditions[0]).Value)
            {
                case (byte)DocumentType.InvoiceCW://приходная склад заявок - склад заявок
                    // Both type fields are set on the worker thread and are read later by
                    // GetEntityView and the EntityType property.
                    _entityType = typeof(InvoiceCWView);
                    _extendEntityType = typeof(InvoiceDocumentCW);
                    // Every case copies the search conditions and then removes entry 0, so the
                    // document-type selector is never sent as a column filter.
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    List<InvoiceCWView> invoiceCW = Directory<InvoiceCWView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(invoiceCW);
                    break;
                case (byte)DocumentType.InvoiceWW:
                    _entityType = typeof(InvoiceDocumentWWView);
                    _extendEntityType = typeof(InvoiceDocumentWW);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0); 
                    List<InvoiceDocumentWWView> invoiceWW = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(invoiceWW);
                    break;
                case (byte)DocumentType.InvoiceWP://Приходная накладная склад заявок - аптека
                    _entityType = typeof(InvoiceDocumentWPView);
                    _extendEntityType = typeof(InvoiceDocumentWP);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    // Organization filtering happens only when the lookup has a value. A user with
                    // FilterDocumentListByHcu filters by the chosen organization. Otherwise only a
                    // pharmacy user is filtered, and then by their own organization rather than
                    // the lookup.
                    if (((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
                        {
                            resLogOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             ((DocumentSearchPanel)
                                                              TypedView.Journal.JournalSearch).HcuLookUpEdit.
                                                                 EditValue));
                        }
                        else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                        {
                            resLogOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             User.Instance.OrganizationId));
                        }
                    }
                    List<InvoiceDocumentWPView> invoiceWP = Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(invoiceWP);
                    break;
                case (byte)DocumentType.InvoicePP:
                    _entityType = typeof(InvoiceDocumentPPView);
                    _extendEntityType = typeof(InvoiceDocumentPP);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    // The list starts empty and is replaced by one of three query paths below.
                    List<InvoiceDocumentPPView> invoicePPViewList = new List<InvoiceDocumentPPView>();
                    if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
                    {
                        // With a chosen organization, an Or group matches documents where it is
                        // either the source or the destination pharmacy. With no organization
                        // chosen, no organization filter is added.
                        if (((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                        {
                            LogicalOperation lopOr = new LogicalOperation(LogicalOperationType.Or);
                            lopOr.Conditions.Add(new Condition("_sourcePharmacyId", Comparison.Equal,
                                                             ((DocumentSearchPanel)
                                                              TypedView.Journal.JournalSearch).HcuLookUpEdit.
                                                                 EditValue));
                            lopOr.Conditions.Add(new Condition("_destinationPharmacyId", Comparison.Equal,
                                                             ((DocumentSearchPanel)
                                                              TypedView.Journal.JournalSearch).HcuLookUpEdit.
                                                                 EditValue));
                            resLogOr.Conditions.Add(lopOr);
                        }
                        invoicePPViewList = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, resLogOr);
                    }
                    else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy) //Если аптека, то только накладные, относящиеся к аптеке
                    {
                        // Pharmacy users run two queries instead of one Or group: first with the
                        // pharmacy as source, then, after removing that last-added condition, with
                        // it as destination.
                        resLogOr.Conditions.Add(new Condition("_sourcePharmacyId", Comparison.Equal,
                                                             User.Instance.OrganizationId));
                        List<InvoiceDocumentPPView> icl =  Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, resLogOr);
                        resLogOr.Conditions.RemoveAt(resLogOr.Conditions.Count-1);
                        resLogOr.Conditions.Add(new Condition("_destinationPharmacyId", Comparison.Equal,
                                                             User.Instance.OrganizationId));
                        List<InvoiceDocumentPPView> icl1 = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, resLogOr);
                        // The two result lists are merged by Id, keeping icl's order and appending
                        // only new rows. For example, source results with ids {1, 2} and
                        // destination results with ids {2, 3} give {1, 2, 3}. A document in both
                        // lists appears once.
                        foreach (InvoiceDocumentPPView item  in  icl1)
                        {
                            bool isExists = false;
                            foreach (InvoiceDocumentPPView item2 in icl)
                            {
                                if (item2.Id == item.Id)
                                {
                                    isExists = true;
                                    break;
                                }
                            }
                            if (!isExists)
                            {
                                icl.Add(item);
                            }
                        }
                        invoicePPViewList = icl;
                    }
                    else
                    {
                        // Users with neither the action nor a pharmacy organization get the search
                        // filters with no organization condition.
                        invoicePPViewList = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, resLogOr);
                    }

                    resultValue.Add(invoicePPViewList);
                    break;
                case (byte)DocumentType.WriteOff://Расходная склад заявок-склад заявок
                    _entityType = typeof(DeductionInvoiceView);
                    _extendEntityType = typeof(DeductionInvoice);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    List<DeductionInvoiceView> deductionInvoiceViewList = Directory<DeductionInvoiceView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(deductionInvoiceViewList);
                    break;
                case (byte)DocumentType.InvoiceWC:
                    _entityType = typeof(InvoiceDocumentWCView);
                    _extendEntityType = typeof(InvoiceDocumentWC);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    List<InvoiceDocumentWCView> invoiceDocumentWCViewList = Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(invoiceDocumentWCViewList);
                    break;
                case (byte)DocumentType.InvoicePW://Расходная накладная аптека - склад заявок
                    _entityType = typeof(InvoiceDocumentPWView);
                    _extendEntityType = typeof(InvoiceDocumentPW);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    // This follows the same rule as the InvoiceWP case: the chosen organization
                    // for users with the action, the user's own organization for pharmacy users,
                    // and no filter when the lookup is empty.
                    if (((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
                        {
                            resLogOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             ((DocumentSearchPanel)
                                                              TypedView.Journal.JournalSearch).HcuLookUpEdit.
                                                                 EditValue));
                        }
                        else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                        {
                            resLogOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             User.Instance.OrganizationId));
                        }
                    }
                    List<InvoiceDocumentPWView> invoicePWViewList = Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(invoicePWViewList);
                    break;
                case (byte)DocumentType.Inventory:
                    _entityType = typeof(InventoryView);
                    _extendEntityType = typeof(InventoryDocument);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    // Inventory is filtered by the lookup value whenever one is set, whatever the
                    // user's actions or organization type.
                    if (((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                        resLogOr.Conditions.Add(new Condition("_organizationId", Comparison.Equal,
                                                             ((DocumentSearchPanel) TypedView.Journal.JournalSearch).
                                                                 HcuLookUpEdit.EditValue));
                    List<InventoryView> inventoryViewList = Directory<InventoryView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(inventoryViewList);
                    break;
                case (byte)DocumentType.InvoiceSurplus:
                    _entityType = typeof(InvoiceDocumentSurplusView);
                    _extendEntityType = typeof(InvoiceDocumentSurplus);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    List<InvoiceDocumentSurplusView> invoiceSurplusViewList = Directory<InvoiceDocumentSurplusView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(invoiceSurplusViewList);
                    break;
                case (byte)DocumentType.InputOldDrug: //Приходная накладная из ЛПУ по старому лекарству
                    _entityType = typeof(InputOldDrugDocumentView);
                    _extendEntityType = typeof(InputOldDrugDocument);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    // The else binds to the inner if, so both conditions are added only when the
                    // lookup has a value. The chosen organization is used with the action, the
                    // user's own organization without it, and an empty lookup adds no filter at
                    // all.
                    if (((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                        if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
                        {
                            resLogOr.Conditions.Add(
                            new Condition("_organizationId", Comparison.Equal,((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                    }
                        else
                        {
                            resLogOr.Conditions.Add(
                                new Condition("_organizationId", Comparison.Equal,
                                              User.Instance.OrganizationId));
                        }
                    List<InputOldDrugDocumentView> oldDrugViewList = Directory<InputOldDrugDocumentView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(oldDrugViewList);
                    break;
                case (byte)DocumentType.InvoiceWHCU:
                    _entityType = typeof(InvoiceDocumentWHCUView);
                    _extendEntityType = typeof(InvoiceDocumentWHCU);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    if (((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
                        {
                            resLogOr.Conditions.Add(new Condition("_hcuId", Comparison.Equal,
                                                             ((DocumentSearchPanel)
                                                              TypedView.Journal.JournalSearch).HcuLookUpEdit.
                                                                 EditValue));
                        }
                        else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                        {
                            resLogOr.Conditions.Add(new Condition("_hcuId", Comparison.Equal,
                                                             User.Instance.OrganizationId));
                        }
                    }
                    List<InvoiceDocumentWHCUView> invoiceWHCUViewList = Directory<InvoiceDocumentWHCUView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(invoiceWHCUViewList);
                    break;
                case (byte)DocumentType.WriteOffInPharmacy://Акт списания гос. медикаментов в аптеке
                    _entityType = typeof(WriteOffInPharmacyView);
                    _extendEntityType = typeof(WriteOffInPharmacy);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    // Unlike the InvoiceWP rule, a user without the action is filtered by their
                    // own organization whatever their organization type, provided the lookup is
                    // not empty.
                    if (((DocumentSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
                        {
                            resLogOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             ((DocumentSearchPanel)
                                                              TypedView.Journal.JournalSearch).HcuLookUpEdit.
                                                                 EditValue));
                        }
                        else 
                        {
                            resLogOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             User.Instance.OrganizationId));
                        }
                    }
                    List<WriteOffInPharmacyView> writeOffInPharmacyViewList = Directory<WriteOffInPharmacyView>.Get(Proxy.Instance, resLogOr);
                    resultValue.Add(writeOffInPharmacyViewList);
                    break;
                case (byte)DocumentType.InvoicePLpu://Приходная накладная заягвки ЛПУ-ЛПУ
                    _entityType = typeof(InvoiceDocumentPLPUView);
                    _extendEntityType = typeof(InvoiceDocumentPLPU);
                    resLogOr.Conditions.AddRange(arg.Conditions);
                    resLogOr.Conditions.RemoveAt(0);
                    List<InvoiceDocumentPLPUView> invoicePLPUViewList = new List<InvoiceDocumentPLPUView>();
                    // The three paths mirror the InvoicePP case, but filter on _pharmacyId only.
                    // They add no filter when a user with the action leaves the lookup empty, and
                    // no filter for users with neither the action nor a pharmacy organization.
                    if (User.Instance.Actions.Contains(ActionCode.FilterDocumentListByHcu))
                    {
                        if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                        {
                            // The nested And group holds a single condition, so inside the outer
                            // And it narrows the results just as adding the condition directly
                            // would.
                            LogicalOperation lopOr = new LogicalOperation(LogicalOperationType.And);
                            lopOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             ((DocumentSearchPanel)
                                                              TypedView.Journal.JournalSearch).HcuLookUpEdit.
                                                                 EditValue));
                            resLogOr.Conditions.Add(lopOr);
                        }
                        invoicePLPUViewList = Directory<InvoiceDocumentPLPUView>.Get(Proxy.Instance, resLogOr);
                    }
                    else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy) //Если аптека, то только накладные, относящиеся к аптеке
                    {
                        resLogOr.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                                             User.Instance.OrganizationId));
                        invoicePLPUViewList = Directory<InvoiceDocumentPLPUView>.Get(Proxy.Instance, resLogOr);
                    }
                    else
                    {
                        invoicePLPUViewList = Directory<InvoiceDocumentPLPUView>.Get(Proxy.Instance, resLogOr);
                    }
                    
                    resultValue.Add(invoicePLPUViewList);                  
                    break;
                    
            }
           
            // The two-slot list becomes the worker result. An exception thrown in this method
            // instead appears as e.Error in the completion handler.
            e.Result = resultValue;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UI is unlocked and deletion disabled before the result is examined. Deletion is
            // then re-enabled only by the cases that allow it, which leaves InvoiceSurplus and
            // failed loads non-deletable.
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);
            TypedView.CanDeleteElement = false;
            if (e.Error != null)
            {
                // On failure the grid keeps its previous contents, and deletion stays disabled.
                OnException(e.Error);
            }
            else
            {
                // Slot 0 carries the type that LoadEntityBck_DoWork actually queried. Slot 1 is
                // converted with as, so a mismatched list becomes null rather than throwing.
                switch ((byte)((List<object>)e.Result)[0])
                {
                    case (byte)DocumentType.InvoiceCW://приходная склад заявок - склад заявок
                        TypedView.Journal.SetData<InvoiceCWView>(((List<object>)e.Result)[1] as List<InvoiceCWView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoiceWW:
                        TypedView.Journal.SetData<InvoiceDocumentWWView>(((List<object>)e.Result)[1] as List<InvoiceDocumentWWView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoiceWP://Приходная накладная склад заявок - аптека
                        TypedView.Journal.SetData<InvoiceDocumentWPView>(((List<object>)e.Result)[1] as List<InvoiceDocumentWPView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoicePP:
                        TypedView.Journal.SetData<InvoiceDocumentPPView>(((List<object>)e.Result)[1] as List<InvoiceDocumentPPView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.WriteOff://Расходная склад заявок-склад заявок
                        TypedView.Journal.SetData<DeductionInvoiceView>(((List<object>)e.Result)[1] as List<DeductionInvoiceView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoiceWC:
                        TypedView.Journal.SetData<InvoiceDocumentWCView>(((List<object>)e.Result)[1] as List<InvoiceDocumentWCView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoicePW://Расходная накладная аптека - склад заявок
                        TypedView.Journal.SetData<InvoiceDocumentPWView>(((List<object>)e.Result)[1] as List<InvoiceDocumentPWView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.Inventory:
                        TypedView.Journal.SetData<InventoryView>(((List<object>)e.Result)[1] as List<InventoryView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoiceSurplus:
                        TypedView.Journal.SetData<InvoiceDocumentSurplusView>(((List<object>)e.Result)[1] as List<InvoiceDocumentSurplusView>);
                        break;
                    case (byte)DocumentType.InputOldDrug: //Приходная накладная из ЛПУ по старому лекарству
                        TypedView.Journal.SetData<InputOldDrugDocumentView>(((List<object>)e.Result)[1] as List<InputOldDrugDocumentView>);
                        // When no organization was chosen, the rows may come from several
                        // organizations. An Organization column is therefore inserted at position
                        // 3 and the grid sorted by it in ascending order; a new column object is
                        // inserted on each such load.
                        if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue == null)
                        {
                            GridColumn column = new GridColumn();
                            column.Caption = "Организация";
                            column.Visible = true;
                            column.OptionsColumn.AllowEdit = false;
                            column.VisibleIndex = 3;
                            column.FieldName = "OrganizationName";
                            column.Width = 150;
                            TypedView.Journal.JournalGridView.Columns.Insert(3, column);
                            TypedView.Journal.JournalGridView.SortInfo.Add(new GridColumnSortInfo(column, ColumnSortOrder.Ascending));
                        }
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoiceWHCU:
                        TypedView.Journal.SetData<InvoiceDocumentWHCUView>(((List<object>)e.Result)[1] as List<InvoiceDocumentWHCUView>);
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.WriteOffInPharmacy:
                        TypedView.Journal.SetData<WriteOffInPharmacyView>(((List<object>)e.Result)[1] as List<WriteOffInPharmacyView>);                        
                        TypedView.CanDeleteElement = true;
                        break;
                    case (byte)DocumentType.InvoicePLpu://Приходная накладная заягвки ЛПУ-ЛПУ
                        TypedView.Journal.SetData<InvoiceDocumentPLPUView>(((List<object>)e.Result)[1] as List<InvoiceDocumentPLPUView>);
                        TypedView.CanDeleteElement = true;
                        break;
                }
                // After binding, the first column named DocSumm, if any, is given two-decimal
                // currency formatting ("c2") in the current culture. The loop stops at the first
                // match.
                foreach (GridColumn gridColumn in TypedView.Journal.JournalGridView.Columns)
                {
                    if (gridColumn.FieldName == "DocSumm")
                    {
                        gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
                        gridColumn.DisplayFormat.FormatString = "c2";
                        break;
                    }
                }
            }
        }

        #endregion

        #region Вспомогательные методы

        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            // With no search yet, the journal has no rows or filters to refresh against, so the
            // call is ignored.
            if (_searchCondition == null)
                return;
            BindingSource jourBndSource = TypedView.Journal.JournalBindingSource;
            // The entity's current row is found by comparing Identifier values. A result of -1
            // means the document is not shown.
            int currentPosition = -1;
            for (int i = 0; i < jourBndSource.Count; i++)
            {
                if (((Entity)jourBndSource.List[i]).Identifier.Equals(entity.Identifier))
                {
                    currentPosition = i;
                    break;
                }
            }
            switch (action)
            {
                case EntityAction.ADD:
                    // A new document is added only if re-querying under the current search filters
                    // returns it, so documents outside the journal's criteria do not appear.
                    Entity newEntity = GetEntityView(entity);
                    if (newEntity != null)
                        jourBndSource.Add(newEntity);
                    break;
                case EntityAction.DELETE:
                    if (currentPosition != -1)
                        jourBndSource.RemoveAt(currentPosition);
                    break;
                // The saved document is re-queried and one of three outcomes applies. A row that
                // no longer matches is removed. A matching document not yet shown is appended. A
                // shown row is replaced in place. When it neither matches nor is shown, nothing
                // changes.
                case EntityAction.SAVE:
                    Entity updatedEntity = GetEntityView(entity);
                    if (updatedEntity == null && currentPosition != -1)
                        jourBndSource.RemoveAt(currentPosition);
                    else if (updatedEntity != null && currentPosition == -1)
                        jourBndSource.Add(updatedEntity);
                    else if (updatedEntity != null && currentPosition != -1)
                        jourBndSource.List[currentPosition] = updatedEntity;
                    break;
            }
            // ResetBindings with true also signals a schema change, so the grid rereads all rows
            // and columns after any of the edits above.
            jourBndSource.ResetBindings(true);
        }

        /// <summary>
        /// Этот тип используется при обновлении записи из дочернего окна
        /// </summary>
        public override Type EntityType
        {
            get
            {
                // This is the business-entity type set by the last load, or null if no search has
                // completed its background work.
                return _extendEntityType;
            }
        }

        Entity GetEntityView(Entity entity)
        {
            // The filter is rebuilt from the last search minus its leading document-type entry,
            // the same way LoadEntityBck_DoWork does. That way a refreshed row must still satisfy
            // the journal's criteria.
            LogicalOperation viewCondition = new LogicalOperation(LogicalOperationType.And);
            if (_searchCondition != null)
            {
                viewCondition.Conditions.AddRange(_searchCondition.Conditions);
                viewCondition.Conditions.RemoveAt(0);
            }
            // This stays null when _entityType matches no branch, including before any search, so
            // callers then treat the entity as not belonging to the journal.
            Entity newEntity = null;
            if (_entityType == typeof(InvoiceCWView))
            {
                // Each branch clears that view type's directory cache before querying, so the row
                // reflects the document's state after the change rather than a cached copy.
                Directory<InvoiceCWView>.ClearCache();
                // The incoming entity must be the business type that matches _entityType, because
                // it is cast to that type to read its Id; an entity of another type makes the cast
                // throw.
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentCW)entity).Id));
                List<InvoiceCWView> invoiceDocs = Directory<InvoiceCWView>.Get(Proxy.Instance, viewCondition);
                // A row is accepted only when exactly one is returned. For example, a saved
                // document whose date now falls outside the searched range returns zero rows,
                // yields null, and RefreshEntity's SAVE case then removes it from the grid.
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(InvoiceDocumentWWView))
            {
                Directory<InvoiceDocumentWWView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentWW)entity).Id));
                List<InvoiceDocumentWWView> invoiceDocs = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(InvoiceDocumentWPView))
            {
                Directory<InvoiceDocumentWPView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentWP)entity).Id));
                List<InvoiceDocumentWPView> invoiceDocs = Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(InvoiceDocumentPPView))
            {
                Directory<InvoiceDocumentPPView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentPP)entity).Id));
                List<InvoiceDocumentPPView> invoiceDocs = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(InvoiceDocumentPLPUView))
            {
                Directory<InvoiceDocumentPLPUView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentPLPU)entity).Id));
                List<InvoiceDocumentPLPUView> invoiceDocs = Directory<InvoiceDocumentPLPUView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(DeductionInvoiceView))
            {
                Directory<DeductionInvoiceView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((DeductionInvoice)entity).Id));
                List<DeductionInvoiceView> invoiceDocs = Directory<DeductionInvoiceView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(InvoiceDocumentWCView))
            {
                Directory<InvoiceDocumentWCView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentWC)entity).Id));
                List<InvoiceDocumentWCView> invoiceDocs = Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(InvoiceDocumentPWView))
            {
                Directory<InvoiceDocumentPWView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentPW)entity).Id));
                List<InvoiceDocumentPWView> invoiceDocs = Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocs.Count == 1)
                    newEntity = invoiceDocs[0];
            }
            else if (_entityType == typeof(InventoryView))
            {
                Directory<InventoryView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InventoryDocument)entity).Id));
                List<InventoryView> inventories = Directory<InventoryView>.Get(Proxy.Instance, viewCondition);
                if (inventories.Count == 1)
                    newEntity = inventories[0];
            }
            else if (_entityType == typeof(InvoiceDocumentSurplusView))
            {
                Directory<InvoiceDocumentSurplusView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentSurplus)entity).Id));
                List<InvoiceDocumentSurplusView> invoiceDocuments = Directory<InvoiceDocumentSurplusView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocuments.Count == 1)
                    newEntity = invoiceDocuments[0];
            }
            else if (_entityType == typeof(InputOldDrugDocumentView))
            {
                Directory<InputOldDrugDocumentView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InputOldDrugDocument)entity).Id));
                List<InputOldDrugDocumentView> oldDrugDocuments = Directory<InputOldDrugDocumentView>.Get(Proxy.Instance, viewCondition);
                if (oldDrugDocuments.Count == 1)
                    newEntity = oldDrugDocuments[0];
            }
            else if (_entityType == typeof(InvoiceDocumentWHCUView))
            {
                Directory<InvoiceDocumentWHCUView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentWHCU)entity).Id));
                List<InvoiceDocumentWHCUView> invoiceDocuments = Directory<InvoiceDocumentWHCUView>.Get(Proxy.Instance, viewCondition);
                if (invoiceDocuments.Count == 1)
                    newEntity = invoiceDocuments[0];
            }
            else if (_entityType == typeof(WriteOffInPharmacyView))
            {
                Directory<WriteOffInPharmacyView>.ClearCache();
                viewCondition.Conditions.Add(new Condition("_id", Comparison.Equal, ((WriteOffInPharmacy)entity).Id));
                List<WriteOffInPharmacyView> writeOffViews = Directory<WriteOffInPharmacyView>.Get(Proxy.Instance, viewCondition);
                if (writeOffViews.Count == 1)
                    newEntity = writeOffViews[0];
            }
            // Returns the freshly queried view row, or null when the document is outside the
            // current search or its type is not handled.
            return newEntity;
        }

        #endregion
    }
}
