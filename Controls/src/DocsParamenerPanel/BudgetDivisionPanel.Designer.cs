namespace Controls.DocsParamenerPanel
{
    partial class BudgetDivisionPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this._checkEditAllDivisions = new DevExpress.XtraEditors.CheckEdit();
            this._warehouseDivisionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._currentDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._budgetPanel = new System.Windows.Forms.Panel();
            this._divisionPanel = new System.Windows.Forms.Panel();
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkEditAllDivisions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentDivisionBindingSource)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this._budgetPanel.SuspendLayout();
            this._divisionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(71, 1);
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
            this._budgetLookUpEdit.Size = new System.Drawing.Size(303, 20);
            this._budgetLookUpEdit.TabIndex = 55;
            this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this._budgetLookUpEdit_EditValueChanged);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(1, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 17);
            this.label9.TabIndex = 54;
            this.label9.Text = "Бюджет";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _checkEditAllDivisions
            // 
            this._checkEditAllDivisions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._checkEditAllDivisions.Location = new System.Drawing.Point(282, 2);
            this._checkEditAllDivisions.Name = "_checkEditAllDivisions";
            this._checkEditAllDivisions.Properties.Caption = "Все отделы";
            this._checkEditAllDivisions.Size = new System.Drawing.Size(82, 19);
            this._checkEditAllDivisions.TabIndex = 53;
            this._checkEditAllDivisions.CheckedChanged += new System.EventHandler(this._checkEditAllDivisions_CheckedChanged);
            // 
            // _warehouseDivisionLookUpEdit
            // 
            this._warehouseDivisionLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._warehouseDivisionLookUpEdit.Location = new System.Drawing.Point(71, 1);
            this._warehouseDivisionLookUpEdit.Name = "_warehouseDivisionLookUpEdit";
            this._warehouseDivisionLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._warehouseDivisionLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._warehouseDivisionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._warehouseDivisionLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._warehouseDivisionLookUpEdit.Properties.DataSource = this._currentDivisionBindingSource;
            this._warehouseDivisionLookUpEdit.Properties.DisplayMember = "Name";
            this._warehouseDivisionLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._warehouseDivisionLookUpEdit.Properties.NullText = "";
            this._warehouseDivisionLookUpEdit.Properties.ShowFooter = false;
            this._warehouseDivisionLookUpEdit.Properties.ShowHeader = false;
            this._warehouseDivisionLookUpEdit.Properties.ValueMember = "Id";
            this._warehouseDivisionLookUpEdit.Size = new System.Drawing.Size(203, 20);
            this._warehouseDivisionLookUpEdit.TabIndex = 52;
            this._warehouseDivisionLookUpEdit.EditValueChanged += new System.EventHandler(this._warehouseDivisionLookUpEdit_EditValueChanged);
            // 
            // _currentDivisionBindingSource
            // 
            this._currentDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 56;
            this.label1.Text = "Отдел";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this._budgetPanel);
            this.flowLayoutPanel.Controls.Add(this._divisionPanel);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(380, 50);
            this.flowLayoutPanel.TabIndex = 57;
            // 
            // _budgetPanel
            // 
            this._budgetPanel.Controls.Add(this._budgetLookUpEdit);
            this._budgetPanel.Controls.Add(this.label9);
            this._budgetPanel.Location = new System.Drawing.Point(1, 1);
            this._budgetPanel.Margin = new System.Windows.Forms.Padding(1);
            this._budgetPanel.Name = "_budgetPanel";
            this._budgetPanel.Size = new System.Drawing.Size(379, 24);
            this._budgetPanel.TabIndex = 58;
            // 
            // _divisionPanel
            // 
            this._divisionPanel.Controls.Add(this._warehouseDivisionLookUpEdit);
            this._divisionPanel.Controls.Add(this._checkEditAllDivisions);
            this._divisionPanel.Controls.Add(this.label1);
            this._divisionPanel.Location = new System.Drawing.Point(1, 27);
            this._divisionPanel.Margin = new System.Windows.Forms.Padding(1);
            this._divisionPanel.Name = "_divisionPanel";
            this._divisionPanel.Size = new System.Drawing.Size(379, 24);
            this._divisionPanel.TabIndex = 59;
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // BudgetDivisionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "BudgetDivisionPanel";
            this.Size = new System.Drawing.Size(380, 50);
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkEditAllDivisions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentDivisionBindingSource)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this._budgetPanel.ResumeLayout(false);
            this._divisionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.CheckEdit _checkEditAllDivisions;
        private DevExpress.XtraEditors.LookUpEdit _warehouseDivisionLookUpEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _currentDivisionBindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel _budgetPanel;
        private System.Windows.Forms.Panel _divisionPanel;
    }
}
