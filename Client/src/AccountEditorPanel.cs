/*
 * Edits one account in a WinForms panel with two tabs: a general tab with login, password,
 * confirmation, deleted flag and employee picker, and a roles tab with a grid of assigned roles.
 * The host fills the four binding sources. The editors bind to the account and employee sources,
 * and the grid rows come from the account-roles source, whose role Ids are shown through a lookup
 * over the role source. Button clicks, row checks and Close reach the host only as events. A
 * progress overlay added in the constructor covers the panel while ShowProgress is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// The host supplies data through the four binding sources and reacts to the events.
    /// </summary>
    internal class AccountEditorPanel : UserControl, IAccountEditorView, IView
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed to Account. Login, password, confirmation, the deleted flag and the picker's
        /// Employee are bound to it, and BindingData returns it too.
        /// </summary>
        private System.Windows.Forms.BindingSource _accountBindingSource;
        private DevExpress.XtraEditors.TextEdit userLoginTextEdit;
        private DevExpress.XtraEditors.TextEdit jobNameTextEdit;
        /// <summary>
        /// Typed to Employee. Only the organisation memo is bound to it; job and unit text are set
        /// in code from the picker.
        /// </summary>
        private System.Windows.Forms.BindingSource _employeeInfoBindingSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// Created hidden in InitializeComponent, and its Click is the only place ApplyRoles is
        /// raised.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton _applyRolesSimpleButton;
        private DevExpress.XtraGrid.GridControl _roleGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton _applyButton;
        /// <summary>
        /// Its Employee is bound to the account's EmployeeInfo, and its ValueChanged copies the
        /// employee's details into the read-only fields.
        /// </summary>
        private Controls.PatientControl patientControl1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.MemoEdit _orgNameMemo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox _roleRepositoryComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn colAssignedRoles;
        /// <summary>
        /// Editor of the grid's single column: the cell stores a role Id, shows the matching Name
        /// from _roleBindingSource, and writes the chosen role's Id back.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _userRolesItemLookUpEdit;
        private System.Windows.Forms.BindingSource _roleBindingSource;
        /// <summary>
        /// Supplies the grid rows. gridView1_ValidateRow casts each row to Role, so every item must
        /// be a Role.
        /// </summary>
        private System.Windows.Forms.BindingSource _accountRolesBindingSource;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private DevExpress.XtraEditors.CheckEdit _deletedCheckEdit;
        private DevExpress.XtraEditors.TextEdit _subDivisionTextEdit;
        /// <summary>
        /// Bound through Text rather than EditValue, to the account's CheckPassword.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit _passwordCheckTextEdit;

        #endregion

        #region Properties

        #region AccountBindingSource

        /// <summary>
        /// The host sets DataSource on these designer-made sources. The bindings made in
        /// InitializeComponent stay attached to the same BindingSource objects.
        /// </summary>
        public BindingSource AccountBindingSource
        {
            get { return _accountBindingSource; }
        }

        #endregion

        #region EmployeeInfoBindingSource

        public BindingSource EmployeeInfoBindingSource
        {
            get { return _employeeInfoBindingSource; }
        }

        #endregion

        #region RoleBindingSource

        public BindingSource RoleBindingSource
        {
            get { return _roleBindingSource; }
        }

        #endregion

        #region AccountRolesBindingSource

        public BindingSource AccountRolesBindingSource
        {
            get { return _accountRolesBindingSource; }
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// ApplyRoles, Closing and ApplyAccountSettings are raised with this as sender and null
        /// EventArgs.
        /// </summary>
        public event EventHandler ApplyRoles;
        public event EventHandler Closing;
        public event EventHandler Shown;
        public event EventHandler ApplyAccountSettings;

        #endregion

        #region Constructors

        public AccountEditorPanel()
        {
            InitializeComponent();
            // Hidden and docked to fill, so when ShowProgress turns it on it covers the tabs and
            // the apply button.
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            Controls.Add(_progressPanel);
        }

        #endregion

        #region HelperFunctions

        #region ValidateRow

        /// <summary>
        /// Raised with the grid's arguments after a row passes the duplicate check, and with null
        /// sender and args when the row count changes.
        /// </summary>
        public new event ValidateRowEventHandler ValidateRow;

        #endregion

        #region _applyButton_Click

        /// <summary>
        /// Raised with null EventArgs, so handlers must not read them.
        /// </summary>
        private void _applyButton_Click(object sender, EventArgs e)
        {
            // The null check is needed because invoking an event with no subscribers would throw.
            if (ApplyAccountSettings != null)
                ApplyAccountSettings(this, null);
        }
        #endregion

        #region patientControl1_ValueChanged

        /// <summary>
        /// Wired to the picker's ValueChanged in InitializeComponent.
        /// </summary>
        private void patientControl1_ValueChanged(object sender, EventArgs e)
        {
            // With no employee selected, the job, organisation and unit fields keep their previous
            // text.
            if (patientControl1.Employee != null)
            {
                // Job and unit are not data-bound, so this handler is the only code that fills
                // them.
                jobNameTextEdit.EditValue = patientControl1.Employee.JobName;
                _orgNameMemo.EditValue = patientControl1.Employee.OrganizationName;
                _subDivisionTextEdit.Text = patientControl1.Employee.SubdivisionName;
            }
        }
        #endregion

        #region _applyRolesSimpleButton_Click

        private void _applyRolesSimpleButton_Click(object sender, EventArgs e)
        {
            if (ApplyRoles != null)
                ApplyRoles(this, null);
        }

        #endregion

        #region gridView1_ValidateRow

        /// <summary>
        /// Rejects a role whose Id is already on another visible row, so an account never holds the
        /// same role twice. The host's ValidateRow is raised only for rows that pass this check.
        /// </summary>
        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (e.Row != null)
            {
                Role roleToAdd = (Role)e.Row;
                // Handles are grid identifiers, not positions, so the walk starts from visible
                // index 0 and advances with GetNextVisibleRow. Example: rows holding Ids 3 and 5
                // and another row set to 5; the Id 3 row passes, and the Id 5 row fails the check
                // and stops the walk.
                int rowHandle = gridView1.GetVisibleRowHandle(0);
                // The grid returns int.MinValue as the handle once no visible row is left, which
                // ends the walk.
                while (rowHandle != int.MinValue)
                {
                    Role existedRole = (Role)gridView1.GetRow(rowHandle);
                    // A null row also ends the walk, so any rows after it are not compared.
                    if (existedRole == null)
                        break;

                    // Skips the row being validated; without this it would match its own Id and no
                    // role could ever be saved.
                    if (!existedRole.Equals(roleToAdd))
                    {
                        if (existedRole.Id == roleToAdd.Id)
                        {
                            e.Valid = false;
                            e.ErrorText = @"Обнаружено дублирование ролей. ";
                            // Marks the role column with the message.
                            // gridView1_InvalidRowException then shows ErrorText instead of
                            // throwing.
                            gridView1.SetColumnError(colAssignedRoles, @"Обнаружено дублирование ролей");
                            break;
                        }
                    }

                    rowHandle = gridView1.GetNextVisibleRow(rowHandle);
                }
            }
            // A null e.Row leaves Valid unchanged, so the host is still called for it.
            if (ValidateRow != null && e.Valid)
                ValidateRow(sender, e);
        }

        #endregion

        #region gridView1_InvalidRowException

        private void gridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Shows the ErrorText set during validation to the user instead of raising an
            // exception.
            e.ExceptionMode = ExceptionMode.DisplayError;
        }
        #endregion

        #region IView

        /// <summary>
        /// Added to Controls in the constructor after InitializeComponent has run.
        /// </summary>
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public BindingSource BindingData
        {
            get { return _accountBindingSource; }
        }

        /// <summary>
        /// Write-only: the host switches the overlay but cannot read its state back.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // Added last, the panel sits behind the tab control and button in z-order, so it
                // must be raised each time or it would stay hidden under them.
                _progressPanel.BringToFront();
            }
        }

        #endregion

        #region PasswordCheck

        public string PasswordCheck
        {
            // The confirmation as typed. The same editor is also bound to CheckPassword on the
            // account.
            get { return _passwordCheckTextEdit.Text; }
        }

        #endregion

        #region gridView1_RowCountChanged

        /// <summary>
        /// Asks the host to revalidate after rows are added or removed. Here sender and args are
        /// both null, so handlers must accept nulls.
        /// </summary>
        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            if (ValidateRow != null)
                ValidateRow(null, null);
        }

        #endregion

        #region Close

        /// <summary>
        /// Only raises Closing; the host decides what happens to the panel.
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, null);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// components owns the four binding sources, which were created with it. base.Dispose
        /// disposes the child controls, including the progress panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run before any field is used, as the constructor does. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs apply all settings as one batch. The grid puts its
        /// new-item row at the bottom for adding roles, and the navigator hides its append, edit
        /// and move buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.userLoginTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._accountBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.jobNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._employeeInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this._subDivisionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._deletedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._passwordCheckTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._orgNameMemo = new DevExpress.XtraEditors.MemoEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.patientControl1 = new Controls.PatientControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this._roleGridControl = new DevExpress.XtraGrid.GridControl();
            this._accountRolesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAssignedRoles = new DevExpress.XtraGrid.Columns.GridColumn();
            this._userRolesItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._roleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._roleRepositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this._applyRolesSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._applyButton = new DevExpress.XtraEditors.SimpleButton();
            System.Windows.Forms.Label userLoginLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label jobNameLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label organizationNameLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label passwordLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.userLoginTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accountBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._subDivisionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deletedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordCheckTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._orgNameMemo.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._roleGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accountRolesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userRolesItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleRepositoryComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // userLoginLabel
            // 
            userLoginLabel.AutoSize = true;
            userLoginLabel.Location = new System.Drawing.Point(3, 147);
            userLoginLabel.Name = "userLoginLabel";
            userLoginLabel.Size = new System.Drawing.Size(106, 13);
            userLoginLabel.TabIndex = 1;
            userLoginLabel.Text = "Имя пользователя:";
            // 
            // jobNameLabel
            // 
            jobNameLabel.AutoSize = true;
            jobNameLabel.Location = new System.Drawing.Point(3, 43);
            jobNameLabel.Name = "jobNameLabel";
            jobNameLabel.Size = new System.Drawing.Size(68, 13);
            jobNameLabel.TabIndex = 5;
            jobNameLabel.Text = "Должность:";
            // 
            // organizationNameLabel
            // 
            organizationNameLabel.AutoSize = true;
            organizationNameLabel.Location = new System.Drawing.Point(3, 69);
            organizationNameLabel.Name = "organizationNameLabel";
            organizationNameLabel.Size = new System.Drawing.Size(77, 13);
            organizationNameLabel.TabIndex = 7;
            organizationNameLabel.Text = "Организация:";
            // 
            // passwordLabel
            // 
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new System.Drawing.Point(3, 173);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new System.Drawing.Size(48, 13);
            passwordLabel.TabIndex = 12;
            passwordLabel.Text = "Пароль:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 107);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 13);
            label2.TabIndex = 15;
            label2.Text = "Подразделение:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 199);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(130, 13);
            label3.TabIndex = 12;
            label3.Text = "Подтверждение пароля:";
            // 
            // userLoginTextEdit
            // 
            this.userLoginTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._accountBindingSource, "UserLogin", true));
            this.userLoginTextEdit.Location = new System.Drawing.Point(137, 144);
            this.userLoginTextEdit.Name = "userLoginTextEdit";
            this.userLoginTextEdit.Size = new System.Drawing.Size(100, 20);
            this.userLoginTextEdit.TabIndex = 4;
            // 
            // _accountBindingSource
            // 
            this._accountBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Account);
            // 
            // jobNameTextEdit
            // 
            this.jobNameTextEdit.Location = new System.Drawing.Point(115, 40);
            this.jobNameTextEdit.Name = "jobNameTextEdit";
            this.jobNameTextEdit.Properties.ReadOnly = true;
            this.jobNameTextEdit.Size = new System.Drawing.Size(428, 20);
            this.jobNameTextEdit.TabIndex = 1;
            // 
            // _employeeInfoBindingSource
            // 
            this._employeeInfoBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Employee);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(555, 275);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.Text = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.AutoScroll = true;
            this.xtraTabPage1.Controls.Add(this._subDivisionTextEdit);
            this.xtraTabPage1.Controls.Add(label2);
            this.xtraTabPage1.Controls.Add(this._deletedCheckEdit);
            this.xtraTabPage1.Controls.Add(label3);
            this.xtraTabPage1.Controls.Add(passwordLabel);
            this.xtraTabPage1.Controls.Add(this._passwordCheckTextEdit);
            this.xtraTabPage1.Controls.Add(this.passwordTextEdit);
            this.xtraTabPage1.Controls.Add(this._orgNameMemo);
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Controls.Add(this.patientControl1);
            this.xtraTabPage1.Controls.Add(this.userLoginTextEdit);
            this.xtraTabPage1.Controls.Add(organizationNameLabel);
            this.xtraTabPage1.Controls.Add(userLoginLabel);
            this.xtraTabPage1.Controls.Add(this.jobNameTextEdit);
            this.xtraTabPage1.Controls.Add(jobNameLabel);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(546, 244);
            this.xtraTabPage1.Text = "Общая информация";
            // 
            // _subDivisionTextEdit
            // 
            this._subDivisionTextEdit.Location = new System.Drawing.Point(115, 104);
            this._subDivisionTextEdit.Name = "_subDivisionTextEdit";
            this._subDivisionTextEdit.Properties.ReadOnly = true;
            this._subDivisionTextEdit.Size = new System.Drawing.Size(428, 20);
            this._subDivisionTextEdit.TabIndex = 3;
            // 
            // _deletedCheckEdit
            // 
            this._deletedCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._deletedCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._accountBindingSource, "Deleted", true));
            this._deletedCheckEdit.Location = new System.Drawing.Point(468, 144);
            this._deletedCheckEdit.Name = "_deletedCheckEdit";
            this._deletedCheckEdit.Properties.Caption = "удален";
            this._deletedCheckEdit.Size = new System.Drawing.Size(75, 19);
            this._deletedCheckEdit.TabIndex = 6;
            // 
            // _passwordCheckTextEdit
            // 
            this._passwordCheckTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._accountBindingSource, "CheckPassword", true));
            this._passwordCheckTextEdit.EditValue = "";
            this._passwordCheckTextEdit.Location = new System.Drawing.Point(137, 196);
            this._passwordCheckTextEdit.Name = "_passwordCheckTextEdit";
            this._passwordCheckTextEdit.Properties.PasswordChar = '*';
            this._passwordCheckTextEdit.Size = new System.Drawing.Size(100, 20);
            this._passwordCheckTextEdit.TabIndex = 5;
            // 
            // passwordTextEdit
            // 
            this.passwordTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._accountBindingSource, "Password", true));
            this.passwordTextEdit.EditValue = "";
            this.passwordTextEdit.Location = new System.Drawing.Point(137, 170);
            this.passwordTextEdit.Name = "passwordTextEdit";
            this.passwordTextEdit.Properties.PasswordChar = '*';
            this.passwordTextEdit.Size = new System.Drawing.Size(100, 20);
            this.passwordTextEdit.TabIndex = 5;
            // 
            // _orgNameMemo
            // 
            this._orgNameMemo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._employeeInfoBindingSource, "OrganizationName", true));
            this._orgNameMemo.Location = new System.Drawing.Point(115, 66);
            this._orgNameMemo.Name = "_orgNameMemo";
            this._orgNameMemo.Properties.ReadOnly = true;
            this._orgNameMemo.Size = new System.Drawing.Size(428, 32);
            this._orgNameMemo.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Работник:";
            // 
            // patientControl1
            // 
            this.patientControl1.DataBindings.Add(new System.Windows.Forms.Binding("Employee", this._accountBindingSource, "EmployeeInfo", true));
            this.patientControl1.Employee = null;
            this.patientControl1.IsPatient = false;
            this.patientControl1.Location = new System.Drawing.Point(115, 13);
            this.patientControl1.LpuId = null;
            this.patientControl1.Name = "patientControl1";
            this.patientControl1.Patient = null;
            this.patientControl1.ReadOnly = false;
            this.patientControl1.Size = new System.Drawing.Size(428, 23);
            this.patientControl1.TabIndex = 0;
            this.patientControl1.ValueChanged += new System.EventHandler(this.patientControl1_ValueChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this._roleGridControl);
            this.xtraTabPage2.Controls.Add(this._applyRolesSimpleButton);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(546, 244);
            this.xtraTabPage2.Text = "Роли пользователя";
            // 
            // _roleGridControl
            // 
            this._roleGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._roleGridControl.DataSource = this._accountRolesBindingSource;
            this._roleGridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this._roleGridControl.EmbeddedNavigator.Name = "";
            this._roleGridControl.Location = new System.Drawing.Point(3, 3);
            this._roleGridControl.MainView = this.gridView1;
            this._roleGridControl.Name = "_roleGridControl";
            this._roleGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._roleRepositoryComboBox,
            this._userRolesItemLookUpEdit});
            this._roleGridControl.ShowOnlyPredefinedDetails = true;
            this._roleGridControl.Size = new System.Drawing.Size(540, 238);
            this._roleGridControl.TabIndex = 11;
            this._roleGridControl.UseEmbeddedNavigator = true;
            this._roleGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // _accountRolesBindingSource
            // 
            this._accountRolesBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Role);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAssignedRoles});
            this.gridView1.GridControl = this._roleGridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            // 
            // colAssignedRoles
            // 
            this.colAssignedRoles.Caption = "Назначенные роли";
            this.colAssignedRoles.ColumnEdit = this._userRolesItemLookUpEdit;
            this.colAssignedRoles.FieldName = "Id";
            this.colAssignedRoles.Name = "colAssignedRoles";
            this.colAssignedRoles.OptionsColumn.AllowMove = false;
            this.colAssignedRoles.Visible = true;
            this.colAssignedRoles.VisibleIndex = 0;
            // 
            // _userRolesItemLookUpEdit
            // 
            this._userRolesItemLookUpEdit.AutoHeight = false;
            this._userRolesItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._userRolesItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Роль", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this._userRolesItemLookUpEdit.DataSource = this._roleBindingSource;
            this._userRolesItemLookUpEdit.DisplayMember = "Name";
            this._userRolesItemLookUpEdit.DropDownRows = 10;
            this._userRolesItemLookUpEdit.Name = "_userRolesItemLookUpEdit";
            this._userRolesItemLookUpEdit.ShowFooter = false;
            this._userRolesItemLookUpEdit.ShowHeader = false;
            this._userRolesItemLookUpEdit.ValueMember = "Id";
            // 
            // _roleBindingSource
            // 
            this._roleBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Role);
            // 
            // _roleRepositoryComboBox
            // 
            this._roleRepositoryComboBox.AutoHeight = false;
            this._roleRepositoryComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._roleRepositoryComboBox.Name = "_roleRepositoryComboBox";
            // 
            // _applyRolesSimpleButton
            // 
            this._applyRolesSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._applyRolesSimpleButton.Location = new System.Drawing.Point(436, 218);
            this._applyRolesSimpleButton.LookAndFeel.SkinName = "Lilian";
            this._applyRolesSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applyRolesSimpleButton.Name = "_applyRolesSimpleButton";
            this._applyRolesSimpleButton.Size = new System.Drawing.Size(107, 23);
            this._applyRolesSimpleButton.TabIndex = 0;
            this._applyRolesSimpleButton.Text = "Применить роли";
            this._applyRolesSimpleButton.Visible = false;
            this._applyRolesSimpleButton.Click += new System.EventHandler(this._applyRolesSimpleButton_Click);
            // 
            // _applyButton
            // 
            this._applyButton.Location = new System.Drawing.Point(474, 281);
            this._applyButton.LookAndFeel.SkinName = "Lilian";
            this._applyButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(75, 23);
            this._applyButton.TabIndex = 7;
            this._applyButton.Text = "Принять";
            this._applyButton.Click += new System.EventHandler(this._applyButton_Click);
            // 
            // AccountEditorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this._applyButton);
            this.Name = "AccountEditorPanel";
            this.Size = new System.Drawing.Size(555, 307);
            ((System.ComponentModel.ISupportInitialize)(this.userLoginTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accountBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._subDivisionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deletedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordCheckTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._orgNameMemo.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._roleGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accountRolesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userRolesItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleRepositoryComboBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
