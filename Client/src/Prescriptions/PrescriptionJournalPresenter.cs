/*
 * Drives the prescription journal screen: it decides, from an optional prescription state and the
 * current user's action rights, which organizations can be picked, which search panel is shown,
 * whether deleting and state changes are offered, and which grid columns and totals appear. A
 * search from the panel is validated, stored in _searchCondition, and loaded through the base
 * class's background worker: LoadPrescriptionViews adds the state filter and queries the
 * directory, and the completed handler fills and formats the grid. Double-clicking opens an editor
 * only after organization and edit-window checks. RefreshEntity later re-queries single
 * prescriptions against the stored search, so the grid stays consistent with it after edits
 * elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using System.IO;

using Controls;

using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Presenter for IPrescriptionJournalView; the base class calls OnViewSet, GetCaption and the
    /// LoadEntityBck handlers, and RunAsyncLoad starts the background load.
    /// </summary>
    class PrescriptionJournalPresenter : Presenter<IPrescriptionJournalView>
    {

        /// <summary>
        /// Journal filter state; null means every prescription except Canceled ones. It also
        /// selects the caption, the rights checks, the search panel type, the visible columns and
        /// the editing rules.
        /// </summary>
        private PrescriptionState? _prescriptionState = null;

        //для создания журнала рецептов всех существующих
        public PrescriptionJournalPresenter()
            : base()
        {

        }

        //для создания журнала рецептов в определенном состоянии
        public PrescriptionJournalPresenter(PrescriptionState prescriptionState)
            : base()
        {
            _prescriptionState = prescriptionState;
        }

        #region Overrides

        /// <summary>
        /// Loads the selectable organizations, enables deletion and the change-state menu by right,
        /// then installs the matching search panel and subscribes to the view's events. If the
        /// organization query throws, the error is reported and the method returns early, so no
        /// search panel is installed and no search, double-click or print handlers are attached.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            //загружаем доступные ЛПУ
            List<OrganizationView> organizathionList;
            try
            {
                // Full organization list (every LPU and pharmacy) only for users who manage all
                // organizations, or for the Released journal when the user may see all
                // organizations' releases; everyone else gets only their own organization.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)
                    || (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.ShowAllOrgsReleasePrescriptionJournal)))
                {
                    List<Guid> organizationTypeList = new List<Guid>();
                    organizationTypeList.Add(OrganizationType.Lpu);
                    organizationTypeList.Add(OrganizationType.Pharmacy);
                    // An In comparison against the two organization type ids, so one query returns
                    // both LPUs and pharmacies.
                    Condition organizationTypeCondition = new Condition("_organizationTypeId", Comparison.In, organizationTypeList);
                    organizathionList = Directory<OrganizationView>.Get(Proxy.Instance, organizationTypeCondition);
                }
                else
                {
                    // Matches on _id, so the list holds at most the user's own organization.
                    Condition condition = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                    organizathionList = Directory<OrganizationView>.Get(Proxy.Instance, condition);
                }

                //если фильтрация по состонию
                if (_prescriptionState.HasValue
                    && (((_prescriptionState == PrescriptionState.Written || _prescriptionState == PrescriptionState.Expired) && User.Instance.Actions.Contains(ActionCode.ShowWriteOutPrescriptionJournal))
                        || (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.ShowReleasePrescriptionJournal))
                        || (_prescriptionState == PrescriptionState.Deferred && User.Instance.Actions.Contains(ActionCode.ShowDeferPrescriptionJournal))))
                {
                    // Reached only when a state is set and the user has that journal's right:
                    // Written and Expired need ShowWriteOutPrescriptionJournal, Released needs
                    // ShowReleasePrescriptionJournal, Deferred needs ShowDeferPrescriptionJournal.
                    // The Created, Canceled and unfiltered journals never allow deleting.
                    TypedView.CanDeleteJournalElement = true;

                    TypedView.DeleteSelected += TypedView_DeleteSelected;

                }

                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    // Target states offered in the change-state menu: Released can be moved back
                    // to Written or Deferred, Canceled only back to Written. Any other journal
                    // passes an empty list to the menu, but the handler is still attached.
                    List<PrescriptionState> psStateList = new List<PrescriptionState>();

                    if (_prescriptionState == PrescriptionState.Released)
                    {
                        psStateList.Add(PrescriptionState.Written);
                        psStateList.Add(PrescriptionState.Deferred);
                    }
                    else if (_prescriptionState == PrescriptionState.Canceled)
                    {
                        psStateList.Add(PrescriptionState.Written);
                    }

                    TypedView.InitChangeStateMenu(psStateList);

                    TypedView.ChangePrescriptionState += TypedView_ChangePrescriptionState;
                }

            }
            catch (Exception ex)
            {
                // Returning here also skips installing the search panel below, so the journal
                // cannot be searched after this failure.
                OnException(ex);
                return;
            }


            // The Deferred and Written journals use the LPU search panel; every other journal,
            // including the unfiltered one, uses the general panel.
            if (_prescriptionState == PrescriptionState.Deferred || _prescriptionState == PrescriptionState.Written)
            {
                TypedView.Journal.JournalSearch = new PrescriptionLpuSearchPanel();
                ((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = organizathionList;

                // Only ManageAllOrganizations unlocks the organization picker here. Otherwise it
                // is disabled, fixed to the user's own organization, and the editor's second
                // button is hidden.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                { ((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true; }
                else
                {
                    ((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                    ((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                    ((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
                }
            }
            else
            {
                // Here the picker is also unlocked for the Released journal with
                // ShowAllOrgsReleasePrescriptionJournal, matching the wider organization list
                // loaded above.
                TypedView.Journal.JournalSearch = new PrescriptionSearchPanel();
                ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = organizathionList;

                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)
                    || (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.ShowAllOrgsReleasePrescriptionJournal)))
                { ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true; }
                else
                {
                    ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                    ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                    ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
                }
            }

            // Handlers are attached only after the search panel exists, because SearchBegin
            // belongs to that panel instance.
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;


            TypedView.Journal.JournalDoubleClick += Journal_JournalDoubleClick;

            TypedView.PrintPrescription += TypedView_PrintPrescription;


        }

        /// <summary>
        /// Builds the caption from the state phrase plus an organization-type suffix. For example,
        /// Released with a pharmacy user gives "Журнал отпущенных рецептов по аптеке". Expired and
        /// the null state both fall to the generic "рецептов".
        /// </summary>
        protected override string GetCaption()
        {
            StringBuilder caption = new StringBuilder("Журнал ");
            if (_prescriptionState == PrescriptionState.Canceled)
            {
                caption.Append("удаленных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Created)
            {
                caption.Append("созданных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Deferred)
            {
                caption.Append("отсроченных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Released)
            {
                caption.Append("отпущенных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Written)
            {
                caption.Append("выписанных рецептов");
            }
            else
            {
                caption.Append("рецептов");
            }

            // Users whose organization is neither pharmacy nor LPU get no suffix.
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                caption.Append(" по аптеке");
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Lpu)
            {
                caption.Append(" по ЛПУ");
            }

            // Writes the text into the view's caption label as well as returning it to the base
            // class.
            TypedView.JournalFormCaption.Text = caption.ToString();

            return caption.ToString();
        }

        #endregion

        #region Печать рецепта
        /// <summary>
        /// Prints the selected prescription: isQuick sends the RDLC report straight to
        /// QuickPrintHelper, otherwise a report work item opens in a tab. Printing from the
        /// Canceled journal is refused with an error, and with no selection nothing happens.
        /// </summary>
        void TypedView_PrintPrescription(bool isQuick)
        {
            if (_prescriptionState == PrescriptionState.Canceled)
            {
                OnException(new ProgramLogicException("Нельзя распечатать удаленный рецепт"));
                return;
            }

            object obj = TypedView.Journal.GetSelected();
            if (obj == null)
            {
                return;
            }

            PrescriptionView pv = (PrescriptionView)obj;

            if (isQuick)
            {
                var reportViewer = new LocalReport();
                // Must be set before printing starts, because report_SubreportProcessing reads
                // this field when the report asks for subreport data.
                _currentPrView = pv;

                // The report file is resolved relative to the application base directory, not the
                // current working directory, so printing does not depend on where the client was
                // started from.
                reportViewer.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports\\PrescriptionReport\\Prescription.rdlc"); ;
                reportViewer.SubreportProcessing += report_SubreportProcessing;

                try
                {
                    // Print failures, such as a missing report file or printer errors, are
                    // reported through OnException rather than escaping the event handler.
                    QuickPrintHelper.Print(reportViewer);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
            else
            {
                //открываем рецепт в режиме просмотра и печатаем
                WorkItem item = new PrescriptionReportWorkItem(pv);
                // The non-quick path only opens a viewing tab; the work item handles the printing.
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
        }

        /// <summary>
        /// Prescription currently being quick-printed; shared between TypedView_PrintPrescription
        /// and report_SubreportProcessing and overwritten by each quick print.
        /// </summary>
        private PrescriptionView _currentPrView = null;
        /// <summary>
        /// Supplies the subreport's data. The data source name must equal the dataset name defined
        /// in the report, otherwise the subreport gets no rows.
        /// </summary>
        private void report_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            var reportSource = new BindingSource();
            reportSource.DataSource = _currentPrView;
            e.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PrescriptionView", reportSource));
        }

        #endregion

        /// <summary>
        /// Moves the selected prescription to the state chosen in the change-state menu. No
        /// selection raises a BusinessLogicException, which the catch shows through OnException
        /// like any other failure.
        /// </summary>
        private void TypedView_ChangePrescriptionState(ChangePrescriptionStateEventArgs args)
        {
            try
            {
                PrescriptionView pView = (PrescriptionView)TypedView.Journal.GetSelected();
                if (pView == null)
                {
                    throw new BusinessLogicException("Рецепт не выбран");
                }

                // The journal row is a lightweight view; GetExtendEntity gives the full
                // Prescription that can change state.
                Prescription prescription = (Prescription)pView.GetExtendEntity();

                prescription.RestoreState(args.State);

                // After its state changes the prescription no longer belongs to this
                // state-filtered journal, so its row is removed locally instead of rerunning the
                // search.
                TypedView.Journal.JournalBindingSource.Remove(pView);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }


        /// <summary>
        /// Cancels the selected prescription after a Yes/No confirmation; No does nothing. The
        /// checks, the cancel and the row removal all run inside one try, so any failure is shown
        /// and the row stays in the grid.
        /// </summary>
        void TypedView_DeleteSelected(object sender, EventArgs e)
        {
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(
                    @"Вы действительно хотите удалить выбранный рецепт?",
                    @"Удаление",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                try
                {
                    PrescriptionView view = (PrescriptionView)TypedView.Journal.GetSelected();
                    if (view == null)
                    {
                        throw new BusinessLogicException("Рецепт не выбран");
                    }

                    // Guards against cancelling twice when a Canceled row is shown.
                    if (view.State == PrescriptionState.Canceled)
                    {
                        throw new BusinessLogicException("Рецепт уже удален");
                    }

                    Prescription prescription = (Prescription)view.GetExtendEntity();

                    prescription.Cancel();

                    // Removed only after Cancel returns without throwing.
                    TypedView.Journal.JournalBindingSource.Remove(view);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        #region LoadEntityBck
        /// <summary>
        /// Runs on the base class's background worker; e.Argument is the LogicalOperation from the
        /// search. With a null argument no Result is set, and the completed handler only re-enables
        /// the view.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                LogicalOperation operationCondition = (LogicalOperation)e.Argument;

                e.Result = LoadPrescriptionViews(operationCondition);
            }
        }

        /// <summary>
        /// Runs back on the UI thread after the load: it always re-enables the view first, then
        /// reports the error or binds and formats the result.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);

            if (e.Error != null)
            {
                // A NullReferenceException from the load is logged in detail to the server and
                // then replaced by a generic "retry the search" message; other errors are shown as
                // they are.
                if (e.Error is NullReferenceException)
                {
                    try
                    {
                        // Walks the InnerException chain. Each level adds its message, type and
                        // stack trace, and the levels are separated by a dashed line. For a fault
                        // wrapping one inner exception the text has two blocks and one separator.
                        string exceptions = null;
                        Exception ex = e.Error;
                        while (ex != null)
                        {
                            if (exceptions == null)
                                exceptions = string.Empty;
                            else
                                exceptions += "\n---------------------\n";

                            exceptions += string.Format("{0}\nException type: {1}\nStack trace: {2}",
                                   ex.Message, ex.GetType().ToString(), ex.StackTrace);

                            // For WCF string faults, the server-side detail text is also added.
                            if (ex is System.ServiceModel.FaultException<string>)
                                exceptions += "\nFaultException.Detail: " + (ex as System.ServiceModel.FaultException<string>).Detail;

                            ex = ex.InnerException;
                        }
                        // Sent with the entry assembly's version and the user id. The empty catch
                        // below keeps a failure to log from hiding the message shown next.
                        Proxy.Instance.AddClientActivityInfo("Ошибка, приводящая к падению (PrescriptionJournalPresenter)", exceptions, Assembly.GetEntryAssembly().GetName().Version.ToString(), User.Instance.UserId);
                    }
                    catch { }
                    OnException(new BusinessLogicException("Произошла ошибка при получении данных. Попробуйте повторить поиск"));
                }
                else
                {
                    OnException(e.Error);
                }
            }
            else if (e.Result != null)
            {

                // The worker returns a List<PrescriptionView>, so this cast matches
                // LoadPrescriptionViews.
                List<PrescriptionView> entityList = (List<PrescriptionView>)e.Result;

                TypedView.Journal.SetData(entityList);



                // Column keys are field names of PrescriptionView; a missing key would make the
                // indexer return null and the following member access throw.
                TypedView.Journal.JournalGridView.Columns["PrescriptionNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

                // Created prescriptions have no release data yet, so the release and availability
                // columns are hidden.
                if (_prescriptionState == PrescriptionState.Created)//отображаемые рецепты - только выписанные 
                {
                    TypedView.Journal.JournalGridView.Columns["ReleaseDate"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleaseFio"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleaseDrugName"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].Visible = false;                    
                    TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;                    
                    TypedView.Journal.JournalGridView.Columns["IsEssential"].Visible = false;                                        
                }
                else if (_prescriptionState == PrescriptionState.Released)//отображаемые рецепты - только отпущенные 
                {
                    TypedView.Journal.JournalGridView.Columns["WriteOutEmployee"].Visible = false;
                }
                else if (_prescriptionState == PrescriptionState.Canceled)
                {
                    TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                }
                else if (_prescriptionState == PrescriptionState.Deferred)
                {
                    TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                }


                // Prices are hidden for every state journal except Released and Written. Those two
                // journals and the unfiltered one show the footer with the totals configured
                // below.
                if (_prescriptionState.HasValue && (_prescriptionState != PrescriptionState.Released && _prescriptionState != PrescriptionState.Written))
                {
                    TypedView.Journal.JournalGridView.Columns["Price"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].Visible = false;
                }
                else
                {
                    TypedView.Journal.JournalGridView.OptionsView.ShowFooter = true;
                }

                // Price and ReleasePriceSum use a currency format with two decimals, right-aligned
                // for Price.
                TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatString = "{0:c2}";
                TypedView.Journal.JournalGridView.Columns["Price"].AppearanceCell.Options.UseTextOptions = true;
                TypedView.Journal.JournalGridView.Columns["Price"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                // Footer totals: a currency sum of ReleasePriceSum and a plain sum of
                // ReleaseDrugCount.
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.FieldName = "ReleasePriceSum";
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.DisplayFormat = "{0:c2}";
                TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.FieldName = "ReleaseDrugCount";
                TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatString = "{0:c2}";
                


                // Any column whose caption contains "Сумма" is widened to 150 pixels so the
                // currency totals fit.
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in TypedView.Journal.JournalGridView.Columns)
                {
                    if (column.Caption.Contains("Сумма"))
                    {
                        column.Width = 150;
                    }
                }
                // Refreshes the column customization list after the visibility changes above.
                TypedView.Journal.JournalGridView.UpdateColumnsCustomization();                

                // This handler runs after every search, so the group total is added only when the
                // second group summary is not already ReleasePriceSum. For example, with one
                // existing summary the first search adds it as the second item, and later searches
                // skip adding it.
                if (TypedView.Journal.JournalGridView.GroupSummary.Count < 2 || TypedView.Journal.JournalGridView.GroupSummary[1].FieldName != "ReleasePriceSum")
                {
                    TypedView.Journal.JournalGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]{
                new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ReleasePriceSum", null, "Итого: {0:c2}")});
                }
            }
        }
        #endregion

        /// <summary>
        /// Condition of the last accepted search, including the _state condition that
        /// LoadPrescriptionViews appends to it. GetEntityView reuses it, and RefreshEntity does
        /// nothing while it is null.
        /// </summary>
        private LogicalOperation _searchCondition;

        /// <summary>
        /// Starts a search from the panel. Invalid input is only reported, so no load starts and
        /// the view stays editable.
        /// </summary>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            // The view is locked and shows progress until LoadEntityBck_RunWorkerCompleted unlocks
            // it.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;

            // The same object is then passed to the worker, so the state condition it adds there
            // also ends up in the stored condition.
            _searchCondition = args.Condition;

            RunAsyncLoad(args.Condition);
        }


        /// <summary>
        /// Adds the journal's state filter to the condition, modifying it in place, and runs the
        /// directory query. A set state adds _state Equal to that state; no state adds _state
        /// NotEqual Canceled.
        /// </summary>
        private List<PrescriptionView> LoadPrescriptionViews(LogicalOperation condition)
        {
            if (_prescriptionState.HasValue)
            {
                // The Released and Deferred journals are filtered by organization in their own
                // way, so the pharmacy criterion from the panel is dropped.
                if (_prescriptionState == PrescriptionState.Released || _prescriptionState == PrescriptionState.Deferred)
                {
                    //условие по аптеке убирается из поиска
                    for (int i = 0; i < condition.Conditions.Count; i++)
                    {
                        // Looks two levels down: inside each top-level LogicalOperation, it checks
                        // each child group whose first entry is a Condition on _pharmacyId.
                        if (condition.Conditions[i] is LogicalOperation)
                        {
                            LogicalOperation lo = (LogicalOperation)condition.Conditions[i];
                            for (int j = 0; j < lo.Conditions.Count; j++)
                            { 
                                if (lo.Conditions[j] is LogicalOperation)
                                {
                                    LogicalOperation childLo = (LogicalOperation)lo.Conditions[j];
                                    if (((Condition)childLo.Conditions[0]).FieldName == "_pharmacyId")
                                    {
                                        // Only the first matching group within each top-level
                                        // operation is removed, and the break stops the loop right
                                        // after RemoveAt, so no index is skipped.
                                        lo.Conditions.RemoveAt(j);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                condition.Conditions.Add(new Condition("_state", Comparison.Equal, _prescriptionState));
            }
            else
                condition.Conditions.Add(new Condition("_state", Comparison.NotEqual, PrescriptionState.Canceled));

            // Runs on the worker thread; its exceptions reach the completed handler as e.Error.
            List<PrescriptionView> list = Directory<PrescriptionView>.Get(Proxy.Instance, condition);

            return list;
        }

        /// <summary>
        /// Opens the selected prescription for editing when the organization and edit rules allow
        /// it, and otherwise explains why not. The Canceled journal and an empty selection are
        /// ignored.
        /// </summary>
        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            if (_prescriptionState == PrescriptionState.Canceled)
            {
                return;
            }
            object obj = TypedView.Journal.GetSelected();
            if (obj == null)
            {
                return;
            }

            // Organization in whose context the editor opens; it decides which of the edit rules
            // below apply.
            OrganizationView organizationView = null;

            //если в фильтре был отмечен ЛПУ, то берем её как текущую
            //в противном случае узнаем информацию о рецепте
            if (TypedView.Journal.JournalSearch is PrescriptionLpuSearchPanel)
            {
                // Looks up the row of the bound organization list for the picker's current key.
                // With no organization picked this gives null, and the prescription's own data is
                // used next.
                organizationView = (OrganizationView)((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue(((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue);
            }
            else if (TypedView.Journal.JournalSearch is PrescriptionSearchPanel)
            {
                organizationView = (OrganizationView)((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue(((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue);
            }


            if (organizationView == null)
            {
                try
                {
                    Prescription prescription = (Prescription)((PrescriptionView)obj).GetExtendEntity();
                    List<OrganizationView> organizationViewList = new List<OrganizationView>();
                    // Outside the Released and Deferred journals the organization is the one that
                    // wrote the prescription; in those two it is the pharmacy.
                    if (_prescriptionState != PrescriptionState.Released && _prescriptionState != PrescriptionState.Deferred)
                    {
                        organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescription.WriteOutInstitutionId));
                    }
                    else
                    {
                        organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescription.PharmacyId));
                    }

                    // Only an exact single match is used; zero results leave organizationView
                    // null, which the edit checks report as an error.
                    if (organizationViewList.Count == 1)
                    {
                        organizationView = organizationViewList[0];
                    }
                }
                catch (Exception ex)
                {
                    OnException(ex);
                    return;
                }
            }

            // The check is for the exact type, so rows of a type derived from PrescriptionView do
            // nothing.
            if (obj.GetType() == typeof(PrescriptionView))
            {
                // Prescriptions flagged IsOld can never be edited, whatever the user's rights.
                if (((PrescriptionView)obj).IsOld)//рецепты предыдущих версий
                {
                    System.Windows.Forms.MessageBox.Show("Изменять рецепты, выписанные предыдущей версией программы, нельзя.",
                        "Внимание!",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                // The order of these checks decides who may edit. An LPU may always edit created
                // or written-out prescriptions. An LPU or pharmacy may then edit anything not yet
                // released, anything released within Prescription.ReleasedEditDays, and anything
                // at all if the user is a region operator. After that, only a pharmacy may edit
                // expired prescriptions. Every other case falls through to the "more than a day
                // since release" message. When the lookup found no single organization, a message
                // is shown instead.
                if (organizationView == null)
                {
                    // Guards the OrganizationTypeId accesses below.
                    OnException(new BusinessLogicException("Не удалось определить организацию рецепта"));
                    return;
                }
                if (organizationView.OrganizationTypeId == OrganizationType.Lpu
                    && (((PrescriptionView)obj).State == PrescriptionState.Created || ((PrescriptionView)obj).State == PrescriptionState.Written))
                {
                    PrescriptionWorkItem item = new PrescriptionWorkItem(organizationView);
                    item.EditPrescription((PrescriptionView)obj);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                    return;
                }

                // Example for the release window: if ReleasedEditDays were 1 and the release was
                // entered on the 10th, the limit is the 11th, which is later than today only on
                // the 10th. So an LPU or pharmacy could edit it on the release day only, unless it
                // has ManageAllOrganizations.
                if (organizationView.OrganizationTypeId == OrganizationType.Pharmacy || organizationView.OrganizationTypeId == OrganizationType.Lpu)
                {
                    if (((PrescriptionView)obj).State != PrescriptionState.Released//рецепт не отпущен
                        || ((PrescriptionView)obj).ReleaseInputDate.Value.Date
                            .AddDays(Prescription.ReleasedEditDays)
                            .CompareTo(DateTime.Today) > 0
                        //если сегодняшняя дата меньше, чем дата редактирования (т.е. можно еще редактировать)
                        || User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)//имеет право редактировать старые рецепты
                        )
                    {
                        PrescriptionWorkItem item = new PrescriptionWorkItem(organizationView);
                        item.EditPrescription((PrescriptionView)obj);
                        SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                        return;
                    }
                }

                // Expired prescriptions reach this point only when they were not opened above;
                // from here only a pharmacy may open them.
                if (((PrescriptionView)obj).State == PrescriptionState.Expired && organizationView.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    PrescriptionWorkItem item = new PrescriptionWorkItem(organizationView);
                    item.EditPrescription((PrescriptionView)obj);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);

                    return;
                }

                // An LPU or other organization gets a specific "expired" message instead of the
                // generic one.
                if (((PrescriptionView)obj).State == PrescriptionState.Expired && organizationView.OrganizationTypeId != OrganizationType.Pharmacy)
                {
                    System.Windows.Forms.MessageBox.Show("Данный рецепт изменять нельзя, т.к. он просрочен",
                        "Внимание!",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                // Fallback for released prescriptions outside the edit window without the
                // manage-all right.
                System.Windows.Forms.MessageBox.Show("Данный рецепт изменять нельзя, т.к. прошло более суток с момента его отпуска",
                    "Внимание!",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Keeps the grid in step with a prescription changed elsewhere, without rerunning the
        /// whole search. ADD and SAVE re-query that one prescription through the stored search
        /// condition, so it appears only if it still matches this journal's filter.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            // Before the first search the grid is empty, so there is nothing to sync.
            if (_searchCondition == null)
            {
                return;
            }
            BindingSource source = TypedView.Journal.JournalBindingSource;
            int position = -1;
            // Linear search by Identifier; position stays -1 when the prescription is not in the
            // grid.
            for (int i = 0; i < source.Count; i++)
            {
                if (((Entity)source.List[i]).Identifier.Equals(entity.Identifier))
                {
                    position = i;
                    break;
                }
            }

            Entity view;
            switch (action)
            {
                // A new prescription is added only if it matches the current filter.
                case EntityAction.ADD:
                    view = GetEntityView(entity);
                    if (view != null)
                    {
                        source.Add(view);
                    }
                    break;
                // Deletion removes the row if present and needs no server query.
                case EntityAction.DELETE:
                    if (position != -1)
                    {
                        source.RemoveAt(position);
                    }
                    break;
                // A save can move a prescription in or out of the filter. No match while shown
                // removes the row, a match while not shown adds it, and a match while shown
                // replaces the row in place.
                case EntityAction.SAVE:
                    view = GetEntityView(entity);
                    if (view == null && position != -1)
                    {
                        source.RemoveAt(position);
                    }
                    else if (view != null && position == -1)
                    {
                        source.Add(view);
                    }
                    else if (view != null && position != -1)
                    {
                        source.List[position] = view;
                    }
                    break;
            }
            // ResetBindings(true) tells the bound grid that both data and metadata changed, so it
            // redraws after any of the cases.
            source.ResetBindings(true);
        }

        /// <summary>
        /// The entity type is Prescription, not PrescriptionView, and RefreshEntity's entity is
        /// cast to Prescription in GetEntityView.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(Prescription); }
        }


        /// <summary>
        /// Fetches the current journal view of one prescription, restricted by the stored search.
        /// It returns null unless exactly one row comes back.
        /// </summary>
        private Entity GetEntityView(Entity entity)
        {
            // And-combining the copied search conditions with the id condition means the view is
            // found only when the prescription satisfies the whole search. Adding the id to the
            // new operation leaves the stored condition unchanged.
            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);

            if (_searchCondition != null)
            {
                lo.Conditions.AddRange(_searchCondition.Conditions);
            }

            Entity e = null;

            // Clearing the directory cache makes the query return the changed prescription's
            // current data.
            Directory<PrescriptionView>.ClearCache();

            lo.Conditions.Add(new Condition("_id", Comparison.Equal, ((Prescription)entity).Id));

            List<PrescriptionView> views = Directory<PrescriptionView>.Get(Proxy.Instance, lo);
            // Zero matches means the prescription fell outside the filter, and RefreshEntity
            // treats null that way.
            if (views.Count == 1)
            {
                e = views[0];
            }
            return e;
        }
    }
}
