namespace Client
{
    partial class EmployeeToRoleEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.employeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.personFioTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.organizationNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.jobNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._roleGridControl = new DevExpress.XtraGrid.GridControl();
            this.rolesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAssignedRoles = new DevExpress.XtraGrid.Columns.GridColumn();
            this._userRolesItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.roleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._roleRepositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this._applyButton = new DevExpress.XtraEditors.SimpleButton();
            this._employeeControl = new Controls.PatientControl();
            System.Windows.Forms.Label personFioLabel;
            System.Windows.Forms.Label organizationNameLabel;
            System.Windows.Forms.Label jobNameLabel;
            System.Windows.Forms.Label label2;
            personFioLabel = new System.Windows.Forms.Label();
            organizationNameLabel = new System.Windows.Forms.Label();
            jobNameLabel = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personFioTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rolesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userRolesItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleRepositoryComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // personFioLabel
            // 
            personFioLabel.AutoSize = true;
            personFioLabel.Location = new System.Drawing.Point(35, 24);
            personFioLabel.Name = "personFioLabel";
            personFioLabel.Size = new System.Drawing.Size(58, 13);
            personFioLabel.TabIndex = 1;
            personFioLabel.Text = "Работник:";
            // 
            // employeeBindingSource
            // 
            this.employeeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Employee);
            // 
            // personFioTextEdit
            // 
            this.personFioTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.employeeBindingSource, "PersonFio", true));
            this.personFioTextEdit.Location = new System.Drawing.Point(168, 43);
            this.personFioTextEdit.Name = "personFioTextEdit";
            this.personFioTextEdit.Properties.ReadOnly = true;
            this.personFioTextEdit.Size = new System.Drawing.Size(361, 20);
            this.personFioTextEdit.TabIndex = 1;
            // 
            // organizationNameLabel
            // 
            organizationNameLabel.AutoSize = true;
            organizationNameLabel.Location = new System.Drawing.Point(85, 73);
            organizationNameLabel.Name = "organizationNameLabel";
            organizationNameLabel.Size = new System.Drawing.Size(77, 13);
            organizationNameLabel.TabIndex = 2;
            organizationNameLabel.Text = "Организация:";
            // 
            // organizationNameTextEdit
            // 
            this.organizationNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.employeeBindingSource, "OrganizationName", true));
            this.organizationNameTextEdit.Location = new System.Drawing.Point(168, 69);
            this.organizationNameTextEdit.Name = "organizationNameTextEdit";
            this.organizationNameTextEdit.Properties.ReadOnly = true;
            this.organizationNameTextEdit.Size = new System.Drawing.Size(361, 20);
            this.organizationNameTextEdit.TabIndex = 2;
            // 
            // jobNameLabel
            // 
            jobNameLabel.AutoSize = true;
            jobNameLabel.Location = new System.Drawing.Point(94, 99);
            jobNameLabel.Name = "jobNameLabel";
            jobNameLabel.Size = new System.Drawing.Size(68, 13);
            jobNameLabel.TabIndex = 4;
            jobNameLabel.Text = "Должность:";
            // 
            // jobNameTextEdit
            // 
            this.jobNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.employeeBindingSource, "JobName", true));
            this.jobNameTextEdit.Location = new System.Drawing.Point(168, 95);
            this.jobNameTextEdit.Name = "jobNameTextEdit";
            this.jobNameTextEdit.Properties.ReadOnly = true;
            this.jobNameTextEdit.Size = new System.Drawing.Size(361, 20);
            this.jobNameTextEdit.TabIndex = 3;
            // 
            // _roleGridControl
            // 
            this._roleGridControl.DataSource = this.rolesBindingSource;
            // 
            // 
            // 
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
            this._roleGridControl.Location = new System.Drawing.Point(3, 121);
            this._roleGridControl.MainView = this.gridView1;
            this._roleGridControl.Name = "_roleGridControl";
            this._roleGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._roleRepositoryComboBox,
            this._userRolesItemLookUpEdit});
            this._roleGridControl.ShowOnlyPredefinedDetails = true;
            this._roleGridControl.Size = new System.Drawing.Size(526, 199);
            this._roleGridControl.TabIndex = 12;
            this._roleGridControl.UseEmbeddedNavigator = true;
            this._roleGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.rolesBindingSource.DataMember = "Roles";
            this.rolesBindingSource.DataSource = this.employeeBindingSource;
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
            this._userRolesItemLookUpEdit.DataSource = this.roleBindingSource;
            this._userRolesItemLookUpEdit.DisplayMember = "Name";
            this._userRolesItemLookUpEdit.DropDownRows = 10;
            this._userRolesItemLookUpEdit.Name = "_userRolesItemLookUpEdit";
            this._userRolesItemLookUpEdit.ShowFooter = false;
            this._userRolesItemLookUpEdit.ShowHeader = false;
            this._userRolesItemLookUpEdit.ValueMember = "Id";
            // 
            // roleBindingSource
            // 
            this.roleBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Role);
            // 
            // _roleRepositoryComboBox
            // 
            this._roleRepositoryComboBox.AutoHeight = false;
            this._roleRepositoryComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._roleRepositoryComboBox.Name = "_roleRepositoryComboBox";
            // 
            // _applyButton
            // 
            this._applyButton.Location = new System.Drawing.Point(417, 326);
            this._applyButton.LookAndFeel.SkinName = "Blue";
            this._applyButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(112, 23);
            this._applyButton.TabIndex = 4;
            this._applyButton.Text = "Применить роли";
            this._applyButton.Click += new System.EventHandler(this._applyButton_Click);
            // 
            // _employeeControl
            // 
            this._employeeControl.Employee = null;
            this._employeeControl.IsPatient = false;
            this._employeeControl.Location = new System.Drawing.Point(99, 20);
            this._employeeControl.LpuId = null;
            this._employeeControl.Name = "_employeeControl";
            this._employeeControl.Patient = null;
            this._employeeControl.ReadOnly = false;
            this._employeeControl.Size = new System.Drawing.Size(430, 20);
            this._employeeControl.TabIndex = 0;
            this._employeeControl.ValueChanged += new System.EventHandler(this._employeeControl_ValueChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(125, 46);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(37, 13);
            label2.TabIndex = 1;
            label2.Text = "ФИО:";
            // 
            // EmployeeToRoleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._employeeControl);
            this.Controls.Add(this._applyButton);
            this.Controls.Add(this._roleGridControl);
            this.Controls.Add(jobNameLabel);
            this.Controls.Add(this.jobNameTextEdit);
            this.Controls.Add(organizationNameLabel);
            this.Controls.Add(this.organizationNameTextEdit);
            this.Controls.Add(label2);
            this.Controls.Add(personFioLabel);
            this.Controls.Add(this.personFioTextEdit);
            this.Name = "EmployeeToRoleEditor";
            this.Size = new System.Drawing.Size(538, 356);
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personFioTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rolesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userRolesItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleRepositoryComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource employeeBindingSource;
        private DevExpress.XtraEditors.TextEdit personFioTextEdit;
        private DevExpress.XtraEditors.TextEdit organizationNameTextEdit;
        private DevExpress.XtraEditors.TextEdit jobNameTextEdit;
        private DevExpress.XtraGrid.GridControl _roleGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAssignedRoles;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _userRolesItemLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox _roleRepositoryComboBox;
        private DevExpress.XtraEditors.SimpleButton _applyButton;
        private Controls.PatientControl _employeeControl;
        private System.Windows.Forms.BindingSource rolesBindingSource;
        private System.Windows.Forms.BindingSource roleBindingSource;
    }
}
