namespace Controls
{
	partial class CommonParametersPanel
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.label9 = new System.Windows.Forms.Label();
			this._filterButton = new DevExpress.XtraEditors.SimpleButton();
			this._warehouseDivisionComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this._reportEndDate = new MaskDateEdit();
			this._reportDate = new MaskDateEdit();
			this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _organizationLookUpEdit
			// 
			this._organizationLookUpEdit.Location = new System.Drawing.Point(94, 35);
			this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
			this._organizationLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
			this._organizationLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._organizationLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
			this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
			this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
			this._organizationLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
			this._organizationLookUpEdit.Properties.NullText = "";
			this._organizationLookUpEdit.Properties.ShowFooter = false;
			this._organizationLookUpEdit.Properties.ShowHeader = false;
			this._organizationLookUpEdit.Properties.ValueMember = "Id";
			this._organizationLookUpEdit.Size = new System.Drawing.Size(286, 20);
			this._organizationLookUpEdit.TabIndex = 58;
			this._organizationLookUpEdit.EditValueChanged += new System.EventHandler(this._organizationLookUpEdit_EditValueChanged);
			// 
			// _organizationBindingSource
			// 
			this._organizationBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
			// 
			// _budgetLookUpEdit
			// 
			this._budgetLookUpEdit.Location = new System.Drawing.Point(94, 61);
			this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
			this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
			this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
			this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
			this._budgetLookUpEdit.Properties.DisplayMember = "Value";
			this._budgetLookUpEdit.Properties.DropDownRows = 2;
			this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
			this._budgetLookUpEdit.Properties.NullText = "";
			this._budgetLookUpEdit.Properties.ShowFooter = false;
			this._budgetLookUpEdit.Properties.ShowHeader = false;
			this._budgetLookUpEdit.Properties.ValueMember = "Id";
			this._budgetLookUpEdit.Size = new System.Drawing.Size(286, 20);
			this._budgetLookUpEdit.TabIndex = 57;
			this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this._budgetLookUpEdit_EditValueChanged);
			// 
			// _budgetBindingSource
			// 
			this._budgetBindingSource.AllowNew = true;
			this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(22, 38);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(66, 13);
			this.labelControl2.TabIndex = 55;
			this.labelControl2.Text = "Организация";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(41, 64);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(47, 13);
			this.label9.TabIndex = 59;
			this.label9.Text = "Бюджет";
			// 
			// _filterButton
			// 
			this._filterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._filterButton.Location = new System.Drawing.Point(94, 118);
			this._filterButton.LookAndFeel.SkinName = "Blue";
			this._filterButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._filterButton.Name = "_filterButton";
			this._filterButton.Size = new System.Drawing.Size(75, 23);
			this._filterButton.TabIndex = 60;
			this._filterButton.Text = "Фильтры";
			this._filterButton.Click += new System.EventHandler(this.FilterButton_Click);
			// 
			// _warehouseDivisionComboBoxEdit
			// 
			this._warehouseDivisionComboBoxEdit.Location = new System.Drawing.Point(94, 87);
			this._warehouseDivisionComboBoxEdit.Name = "_warehouseDivisionComboBoxEdit";
			this._warehouseDivisionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._warehouseDivisionComboBoxEdit.Properties.SelectAllItemCaption = "(Выбрать все...)";
			this._warehouseDivisionComboBoxEdit.Properties.ShowPopupCloseButton = false;
			this._warehouseDivisionComboBoxEdit.Size = new System.Drawing.Size(286, 20);
			this._warehouseDivisionComboBoxEdit.TabIndex = 61;
			this._warehouseDivisionComboBoxEdit.EditValueChanged += new System.EventHandler(this._warehouseDivisionComboBoxEdit_EditValueChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(8, 90);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(80, 13);
			this.labelControl1.TabIndex = 62;
			this.labelControl1.Text = "Отделы склада";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(43, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 13);
			this.label1.TabIndex = 64;
			this.label1.Text = "Период";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(200, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 13);
			this.label2.TabIndex = 64;
			this.label2.Text = "-";
			// 
			// _reportEndDate
			// 
			this._reportEndDate.EditValue = new System.DateTime(2008, 7, 21, 18, 19, 9, 0);
			this._reportEndDate.EnterMoveNextControl = true;
			this._reportEndDate.Location = new System.Drawing.Point(216, 9);
			this._reportEndDate.Name = "_reportEndDate";
			this._reportEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this._reportEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._reportEndDate.Properties.Mask.BeepOnError = true;
			this._reportEndDate.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
			this._reportEndDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this._reportEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this._reportEndDate.Size = new System.Drawing.Size(100, 20);
			this._reportEndDate.TabIndex = 63;
			this._reportEndDate.EditValueChanged += new System.EventHandler(this._reportEndDate_EditValueChanged);
			// 
			// _reportDate
			// 
			this._reportDate.EditValue = new System.DateTime(2008, 7, 21, 18, 19, 9, 0);
			this._reportDate.EnterMoveNextControl = true;
			this._reportDate.Location = new System.Drawing.Point(94, 9);
			this._reportDate.Name = "_reportDate";
			this._reportDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this._reportDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._reportDate.Properties.Mask.BeepOnError = true;
			this._reportDate.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
			this._reportDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this._reportDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this._reportDate.Size = new System.Drawing.Size(100, 20);
			this._reportDate.TabIndex = 63;
			this._reportDate.EditValueChanged += new System.EventHandler(this._reportDate_EditValueChanged);
			// 
			// _warehouseDivisionBindingSource
			// 
			this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
			// 
			// CommonParametersPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._reportEndDate);
			this.Controls.Add(this._reportDate);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this._warehouseDivisionComboBoxEdit);
			this.Controls.Add(this._filterButton);
			this.Controls.Add(this.label9);
			this.Controls.Add(this._organizationLookUpEdit);
			this.Controls.Add(this._budgetLookUpEdit);
			this.Controls.Add(this.labelControl2);
			this.Name = "CommonParametersPanel";
			this.Size = new System.Drawing.Size(395, 152);
			((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private System.Windows.Forms.Label label9;
		private DevExpress.XtraEditors.SimpleButton _filterButton;
		private DevExpress.XtraEditors.CheckedComboBoxEdit _warehouseDivisionComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.Label label1;
		private MaskDateEdit _reportDate;
		private MaskDateEdit _reportEndDate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.BindingSource _organizationBindingSource;
		private System.Windows.Forms.BindingSource _budgetBindingSource;
		private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
	}
}
