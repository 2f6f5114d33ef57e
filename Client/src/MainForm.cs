/*
 * Builds the main window and routes the navigation panel. After the designer layout is created, it
 * binds the tab control and the form itself to SmartApplication as the tab and window workspaces,
 * and sends critical errors to the exception-reporting service. It then hides every navigation
 * item whose Tag names none of the current user's action codes, hides groups left with no visible
 * link, and fills the title and status bar from the user's account and subdivision. Most link
 * handlers then create a work item and show it in one of the two workspaces. The prescription
 * handlers first resolve the issuing organization. Closing the form asks for confirmation and lets
 * SmartApplication veto it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client {
    /// <summary>
    /// Главная форма
    /// </summary>
    public partial class MainForm : Form
    {
        #region Конструктор
        /// <summary>
        /// Конструктор главной формы
        /// </summary>
        public MainForm()
        {
            // InitializeComponent has to run first, because the workspace setup and the visibility
            // pass below use xtraTabControl1 and navBarControl, and these exist only after it.
            InitializeComponent();
            // Work items passed to TabWorkspace.ShowWorkItem are hosted by this tab control, which
            // fills the right panel of the split container.
            SmartApplication.Instance.InitTabWorkspace(xtraTabControl1);
            // The form itself becomes the window workspace that handlers calling
            // WindowWorkspace.ShowWorkItem use.
            SmartApplication.Instance.InitWindowWorkspace(this);
            // The subscription lasts for the life of the form, so any critical error raised
            // through SmartApplication reaches OnCriticalError.
            SmartApplication.Instance.CriticalError += new ExceptionEventHandler(OnCriticalError);
            // Runs last, after the workspaces exist. It reads User.Instance for actions, user id
            // and subdivision id, so the user must already be set up before this form is
            // constructed.
            InitClientLayout();
        }
        #endregion

        #region Методы
        /// <summary>
        /// Forwards the exception to Program.SendExceptionToService under one fixed caption and
        /// adds no UI of its own.
        /// </summary>
        private void OnCriticalError(Exception ex) {
            Program.SendExceptionToService(ex, "Незапланированная ошибка");
        }
        /// <summary>
        /// Инициализирует интерфейс клиентского приложения
        /// </summary>
        private void InitClientLayout()
        {
            // Item pass: every item starts hidden and is shown only if its Tag is the marker
            // "*all*" or contains the name of one of the user's action codes.
            foreach (NavElement item in navBarControl.Items)
            {
                // Hiding first means an item with a null Tag, or with no matching action code,
                // stays hidden.
                item.Visible = false;
                if (item.Tag != null)
                {
                    // Only the version info item carries "*all*", so it is shown to every user
                    // whatever their actions are.
                    if (item.Tag.ToString() == "*all*")
                    {
                        item.Visible = true;
                        continue;
                    }
                    // A Tag may list several action code names separated by spaces. The check is a
                    // substring test on the whole Tag text, so Tag "ShowWarehouseReports
                    // ShowLPUReport" is shown to a user holding either code. The first match ends
                    // the loop.
                    foreach (ActionCode actionCode in User.Instance.Actions )
                    {
                        if (item.Tag.ToString().Contains(actionCode.ToString()))
                        {
                            item.Visible = true;
                            break;
                        }
                    }
                }
            }

            // Group pass: it reads each link's Visible, which reflects the item visibility set
            // above, so it must run after the item pass. A group with no visible link is hidden,
            // so no empty header appears.
            foreach (NavBarGroup groupLink in navBarControl.Groups)
            {
                groupLink.Visible = false;
                foreach (NavBarItemLink itemLink in groupLink.ItemLinks)
                {
                    if (itemLink.Visible)
                    {
                        groupLink.Visible = true;
                        break;
                    }
                }
            }

            // Looks up the account by the current user id and expects exactly one row.
            List<Condition> conditionList = new List<Condition>();
            conditionList.Add(new Condition("_id", Comparison.Equal, User.Instance.UserId));
            List<Account> result;
            try
            {
                result = Directory<Account>.Get(Proxy.Instance, conditionList);
                // Zero rows and several rows both end with "не найден" appended to the title. The
                // status labels then keep their "<неизвестно>" placeholder text.
                if (result.Count != 1)
                    Text = Text + "не найден";
                else
                {
                    // Text still holds the designer caption, which ends in "Пользователь: ", so
                    // the login follows directly after it.
                    Text = Text + result[0].UserLogin;

                    // An account without EmployeeInfo leaves the organization and employee labels
                    // at their placeholder.
                    if (result[0].EmployeeInfo != null)
                    {
                        _organizationNameStatus.Text = result[0].EmployeeInfo.OrganizationName;
                        // The employee label takes the form "<PersonFio> (<JobName>)".
                        _employeeNameStatus.Text = result[0].EmployeeInfo.PersonFio + " (" + result[0].EmployeeInfo.JobName + ")";
                    }

                    // The subdivision is queried only when the account was found. It uses the
                    // SubdivisionId held by User.Instance, not a value from the account row.
                    ICondition condition = new Condition("_id", Comparison.Equal, User.Instance.SubdivisionId);
                    List<Subdivision> subdivisions = Directory<Subdivision>.Get(Proxy.Instance, condition);
                    if (subdivisions.Count == 1)
                        _subDivisionNameLabel.Text = subdivisions[0].Name;
                    else
                    {
                        // When the subdivision is not found exactly once, both the caption label
                        // and the value label are hidden instead of showing a placeholder.
                        _subDivisionNameLabel.Visible = false;
                        toolStripStatusLabel3.Visible = false;
                    }
                }
            }
            catch
            {
                // Any exception from either query ends up here. Labels already filled before the
                // failure keep their values, and the form still opens.
                Text = Text + " (не удалось загрузить данные пользователя)";
            }
        }
        #endregion

        #region Обработчики событий
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The confirmation comes first. Answering No marks the close as cancelled.
            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Закрыть программу?", "Завершение работы", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                e.Cancel = true;

            // Because of short-circuit evaluation, CloseApplication is called only after the user
            // confirms. A false result vetoes the close. The final assignment replaces whatever
            // Cancel held before.
            if (!e.Cancel && SmartApplication.Instance.CloseApplication())
                e.Cancel = false;
            else
                e.Cancel = true;
        }
        #endregion
        #region Обработчики событий создания рецепта
        /// <summary>
        /// The designer attaches this handler to _createRegPrescriptionItem. The three creation
        /// links differ only in the PrescriptionType they pass to CreatePrescription.
        /// </summary>
        private void navBarItem2_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CreatePrescription(PrescriptionType.Regional);
        }
        private void СreateFedPrescriptionItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CreatePrescription(PrescriptionType.Federal);
        }
        private void CreateSevenNosPrescriptionItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CreatePrescription(PrescriptionType.SevenNosology);
        }
        /// <summary>
        /// Chooses the issuing organization in one of two ways. LPU users always issue from their
        /// own organization. Non-pharmacy users holding ManageAllOrganizations pick an LPU in a
        /// dialog. Every other user gets neither a work item nor a message.
        /// </summary>
        private void CreatePrescription(PrescriptionType prescriptionType)
        {
            if (User.Instance.OrganizationTypeId == OrganizationType.Lpu)
            {
                List<OrganizationView> orgViewList = null;
                try
                {
                    // Fetches the view of the user's own organization by its id.
                    orgViewList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
                }
                catch(Exception ex)
                {
                    // A load failure is shown through Presenter_ShowErrors and ends the method, so
                    // orgViewList is non-null from here on.
                    WorkItem.Presenter_ShowErrors(ex, null);
                    return;
                }
                // A result of other than one row raises an exception out of this click handler
                // instead of going through Presenter_ShowErrors.
                if (orgViewList.Count != 1)
                    throw new Exception("Невозможно загрузить текущую организацию");

                // The work item receives the organization first. The new prescription of the
                // requested type is then created inside it before the tab is shown.
                PrescriptionWorkItem wi = new PrescriptionWorkItem(orgViewList[0]);

                wi.CreatePrescription(prescriptionType);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
            else
            {
                // Pharmacy users, and non-LPU users without ManageAllOrganizations, skip this
                // block and see nothing.
                if (User.Instance.OrganizationTypeId != OrganizationType.Pharmacy && User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    OrganizationSelector frm = new OrganizationSelector();
                    try
                    {
                        // The selector lists every organization whose type is LPU. A load error is
                        // shown and the dialog never opens.
                        frm.OrganizationViewBindingSource.DataSource = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu));
                    }
                    catch (Exception ex)
                    {
                        WorkItem.Presenter_ShowErrors(ex, null);
                        return;
                    }
                    // Cancel closes the dialog with no effect. OK without a selection shows a
                    // prompt and returns, so the user must click the link again to retry.
                    if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog())
                    {
                        if (frm.OrgView == null)
                        {
                            System.Windows.Forms.MessageBox.Show("Необходимо выбрать ЛПУ, от которого будет выписан рецепт.");
                            return;
                        }


                        PrescriptionWorkItem wi = new PrescriptionWorkItem(frm.OrgView);
                        wi.CreatePrescription(prescriptionType);
                        SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                    }
                }
            }
        }
        #endregion
        #region Обработчики событий navBarControl1

        #region обработчики событий документов
        private void navBarItem3_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PrescriptionView pviev = new PrescriptionView(Proxy.Instance);
            WorkItem wi = new Torg12ReportWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }
        /// <summary>
        /// Opens the prescription journal with no state argument. The links handled by
        /// navBarItem15, 16, 17 and 50 open the same journal filtered by one PrescriptionState.
        /// </summary>
        private void navBarItem4_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PrescriptionJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem5_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PatientJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }
        private void navBarItem6_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DrugItemJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }
        private void navBarItem7_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
        }

        private void navBarItem8_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
        }

        private void navBarItem9_LinkClicked(object sender, NavBarLinkEventArgs e)
        {

        }

        /// <summary>
        /// Opened in the window workspace (this form), not as a tab.
        /// </summary>
        private void navBarItem10_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new OrganizationWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem11_LinkClicked(object sender, NavBarLinkEventArgs e)
        {

        }
        /// <summary>
        /// Handler for the "Поступление ЛС" link. That item is tagged with two invoice-editing
        /// action codes, so holding either one shows it.
        /// </summary>
        private void navBarItem12_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InvoiceWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem13_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new FileUpdateWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem14_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InvoiceWWWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem16_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PrescriptionJournalWorkItem(PrescriptionState.Released);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem15_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PrescriptionJournalWorkItem(PrescriptionState.Written);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }
        private void navBarItem17_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PrescriptionJournalWorkItem(PrescriptionState.Deferred);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem1_LinkClicked_1(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DocumentJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }
        /// <summary>
        /// Despite its name, the designer attaches this to the LinkClicked event of
        /// _userRoleManagement.
        /// </summary>
        private void _userRoleManagement_ItemChanged(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new RoleActionManagementWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }


        private void navBarItem2_LinkClicked_1(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new BalanceOfDrugWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// navBarItem18 and _userRoleManagement carry identical Tags, so they are always shown or
        /// hidden together.
        /// </summary>
        private void navBarItem18_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new UserRoleManagementWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Starts from a new, empty Certificate and shows it in the window workspace.
        /// </summary>
        private void navBarItem19_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new CertificateWorkItem(new Certificate());
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Loads the order whose _id equals 1 and opens it only when exactly one row comes back.
        /// Otherwise the click has no visible effect.
        /// </summary>
        private void navBarItem20_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            List<Condition> conditionList = new List<Condition>();
            conditionList.Add(new Condition("_id", Comparison.Equal, 1));
            List<Order> orderList = Directory<Order>.Get(Proxy.Instance, conditionList);
            if (orderList.Count == 1)
            {
                WorkItem wi = new OrderWorkItem(orderList[0]);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
        }

        #endregion

        private void navBarItem21_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new CertificateJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }


        private void navBarItem22_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new OrganizationJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }


        private void navBarItem23_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DrugDirectoryWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// The selector supplies half-year, year and budget. Cancelling opens nothing. navBarItem57
        /// uses the same dialog for a different work item.
        /// </summary>
        private void navBarItem24_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            SummaryOrderSelector frm = new SummaryOrderSelector();
            if (DialogResult.OK == frm.ShowDialog(this))
            {
                WorkItem wi = new SummaryOrderWorkItem(frm.HalfYear, frm.Year, frm.Budget);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
        }

        private void navBarItem25_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new OrderEditorWorkItem(null);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem26_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DeductionInvoiceWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem27_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new OrderPositionsWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void _productsMovingReportItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new ProductsMovingReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem28_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InvoiceWPWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Counterpart of navBarItem6's drug item journal, opened by the "Журнал ЛС (аптека)" link
        /// under the ShowPharmacyDrugJournal code.
        /// </summary>
        private void navBarItem29_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DrugItemJournalInPharmaciesWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem30_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InvoicePWWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem31_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InvoicePPWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem32_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InvoiceWCWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void _039PUItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PuReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void _039RUItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new RuReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void _productsMovingAndRemains_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new ProductsMovingAndRemainsWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem33_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new EmployeeToRoleWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }



        /// <summary>
        /// Shown in the window workspace, using the parameterless BenefitWorkItem constructor.
        /// </summary>
        private void _addBenefitLink_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new BenefitWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        private void _removeBenefitLink_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The only difference from _addBenefitLink_LinkClicked is the true argument, passed by
            // the "Снять льготника с учета" link.
            WorkItem wi = new BenefitWorkItem(true);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem34_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new ProductRegCardWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem35_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InventoryWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// This is the handler the designer actually attaches to navBarItem3. It passes 1, while
        /// navBarItem36_LinkClicked passes 2. Their captions name appendices 2 and 4 respectively.
        /// </summary>
        private void navBarItem3_LinkClicked_1(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new BuhReportWorkItem(1);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem36_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new BuhReportWorkItem(2);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem37_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new BenefitJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// The "Справочник МнН ЛС" link passes true. navBarItem23 ("Справочник ТрН ЛС") uses the
        /// parameterless constructor of the same work item.
        /// </summary>
        private void navBarItem38_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DrugDirectoryWorkItem(true);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);

        }

        private void navBarItem39_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new LpuDloReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem40_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DoctorJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem41_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DoctorDloReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem42_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new RegistryDocWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem43_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PurchaseJournalWorkItem wi = new PurchaseJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// The "Неоприходованный товар" link shares the ShowWarehouseDrugJournal code with
        /// navBarItem6, so the two appear together.
        /// </summary>
        private void navBarItem44_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new NeoJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem45_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ArrivalListWorkItem wi = new ArrivalListWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem46_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DrugJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem47_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new InputOldDrugDocumentWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem48_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The code is chosen from the month: January through June gives 1, July through
            // December gives 2. For example, 15 March gives 1 and 1 July gives 2. The year is
            // always the current one.
            byte purchaseTypeCode = 0;
            if (DateTime.Today.Month < 7)
                purchaseTypeCode = 1;
            else
                purchaseTypeCode = 2;

            WorkItem wi = new PurchaseWorkItem(purchaseTypeCode, DateTime.Today.Year);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);

        }

        /// <summary>
        /// Reachable by every user, because its item is the one tagged "*all*".
        /// </summary>
        private void navBarItem49_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            Client.VersionInfo.VersionInfoWorkItem wi = new Client.VersionInfo.VersionInfoWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// PrescriptionState.Canceled backs the "Удаленные рецепты" link. It shares the
        /// ShowWriteOutPrescriptionJournal code with navBarItem15.
        /// </summary>
        private void navBarItem50_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PrescriptionJournalWorkItem(PrescriptionState.Canceled);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItemFomsImport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            FomsImportWorkItem wi = new FomsImportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItemPfrImport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PfrImportWorkItem wi = new PfrImportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItemFederalDoctorLicenseImport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            FederalDoctorCertificateImportWorkItem wi = new FederalDoctorCertificateImportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void СustomRemainsReport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new CustomRemainsReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void CustomPrescriptionsReport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new CustomPrescriptionReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void ImportPrescriptionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            EfarmaPrescriptionImportWorkItem wi = new EfarmaPrescriptionImportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Like the benefit and patient-merge links, this uses the window workspace, not a tab.
        /// </summary>
        private void StampNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            StampWorkItem wi = new StampWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        private void NotImportedPrescBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            NotImportedPrescriptionJournalWorkItem wi = new NotImportedPrescriptionJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void BenefitsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            BenefitReportWorkItem wi = new BenefitReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void PrMonitoringNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WriteOutPrMonitoringWorkItem wi = new WriteOutPrMonitoringWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void PrCountNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PrReportByBenefitWorkItem wi = new PrReportByBenefitWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void PrCountByNosologyNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PrReportByNosologyWorkItem wi = new PrReportByNosologyWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem51_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            BenefitCategoryJournalWorkItem wi = new BenefitCategoryJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem52_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PharmacologicalGroupJournalWorkItem wi = new PharmacologicalGroupJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem53_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            DosageFormJournalWorkItem wi = new DosageFormJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem54_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            MeasureUnitJournalWorkItem wi = new MeasureUnitJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem55_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PackingNameJournalWorkItem wi = new PackingNameJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void DiseaseDirectoryNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            DiseaseDirectoryWorkItem wi = new DiseaseDirectoryWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void MergePatientsBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Uses the window workspace. The link requires ManageAllOrganizations, the same code
            // that gates non-LPU prescription creation.
            MergePatientsWorkItem workItem = new MergePatientsWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        private void PharmGroupItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PharmacologicalGroup665JournalWorkItem wi = new PharmacologicalGroup665JournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem56_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new AllOrdersJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void _purchaseTypeItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            PurchaseTypeJournalWorkItem wi = new PurchaseTypeJournalWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Same selector and same three values as navBarItem24_LinkClicked, but it opens the order
        /// template work item.
        /// </summary>
        private void navBarItem57_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            SummaryOrderSelector frm = new SummaryOrderSelector();
            if (DialogResult.OK == frm.ShowDialog(this))
            {
                WorkItem wi = new OrderTemplateWorkItem(frm.HalfYear, frm.Year, frm.Budget);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
        }

        /// <summary>
        /// This directory link is gated by CreateAndEditSummaryOrder, not EditDirectory like most
        /// of the other directory items.
        /// </summary>
        private void navBarItem58_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DrugGroupDirectoryWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);

        }

        private void OnlsReportBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new ONLSWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void _pensionersReportBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PensionersReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void _disabledReportBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new DisabledReportWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        private void navBarItem59_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new PrReportByCatWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Shares the PfrImport code with the PFR import link and with navBarItem61, so all three
        /// appear together.
        /// </summary>
        private void navBarItem60_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WorkItem wi = new SevenNosologyWorkItem();
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// A bulk change over all benefit holders, guarded by a Yes/No prompt. Answering No makes
        /// no call and shows nothing.
        /// </summary>
        private void navBarItem61_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try {
                if(MessageBox.Show("Вы действительно хотите удалить признак \"отказник\" у всех льготников?", "Внимание", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // Passes the current user id. The success message appears only after this call
                    // returns without throwing.
                    Proxy.Instance.ClearRecusantAttribute(User.Instance.UserId);
                    MessageBox.Show("Удаление признака \"отказник\" у всех льготников прошло успешно.","Внимание", MessageBoxButtons.OK);
                }
            }
            catch(Exception ex) {
                // Any exception, including one from the prompt or the success message, is reported
                // by its Message text alone with a null work item.
                SmartApplication.Instance.ShowErrors((WorkItem)null, ex.Message);
            }
        }

        #endregion
    }
}
