namespace Client
{
    partial class OrderPositionsPanel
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
            System.Windows.Forms.Label yearLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label quarterLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            this._orderPositionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._quarterComboBox = new System.Windows.Forms.ComboBox();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._findButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._colLpuId = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colDrugGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colDrugName = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colMeasureUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colRemains = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._orderPositionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            yearLabel.AutoSize = true;
            yearLabel.Location = new System.Drawing.Point(4, 11);
            yearLabel.Text = "Год:";
            quarterLabel.AutoSize = true;
            quarterLabel.Location = new System.Drawing.Point(100, 11);
            quarterLabel.Text = "Квартал:";
            budgetLabel.AutoSize = true;
            budgetLabel.Location = new System.Drawing.Point(220, 11);
            budgetLabel.Text = "Бюджет:";
            // 
            // binding sources
            // 
            this._orderPositionsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrderPositionsView);
            this._drugBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Drug);
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Organization);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.Location = new System.Drawing.Point(40, 8);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            this._yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._yearTextEdit.Size = new System.Drawing.Size(50, 20);
            this._yearTextEdit.TabIndex = 0;
            // 
            // _quarterComboBox
            // 
            this._quarterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._quarterComboBox.Location = new System.Drawing.Point(160, 8);
            this._quarterComboBox.Name = "_quarterComboBox";
            this._quarterComboBox.Size = new System.Drawing.Size(50, 21);
            this._quarterComboBox.TabIndex = 1;
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(275, 8);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(180, 20);
            this._budgetLookUpEdit.TabIndex = 2;
            // 
            // _findButton
            // 
            this._findButton.Location = new System.Drawing.Point(465, 6);
            this._findButton.Name = "_findButton";
            this._findButton.Size = new System.Drawing.Size(75, 23);
            this._findButton.TabIndex = 3;
            this._findButton.Text = "Найти";
            this._findButton.Click += new System.EventHandler(this._findButton_Click);
            // 
            // _gridControl
            // 
            this._gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._gridControl.DataSource = this._orderPositionsBindingSource;
            this._gridControl.Location = new System.Drawing.Point(4, 36);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._organizationLookUpEdit,
            this._drugLookUpEdit});
            this._gridControl.Size = new System.Drawing.Size(760, 524);
            this._gridControl.TabIndex = 4;
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._colLpuId,
            this._colDrugGroupId,
            this._colDrugName,
            this._colMeasureUnit,
            this._colCount,
            this._colPrice,
            this._colRemains,
            this._colNote});
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsBehavior.Editable = false;
            // 
            // columns
            // 
            this._colLpuId.Caption = "ЛПУ";
            this._colLpuId.ColumnEdit = this._organizationLookUpEdit;
            this._colLpuId.FieldName = "LpuId";
            this._colLpuId.Name = "_colLpuId";
            this._colLpuId.Visible = true;
            this._colLpuId.VisibleIndex = 0;
            this._colLpuId.Width = 200;
            this._colDrugGroupId.Caption = "Препарат";
            this._colDrugGroupId.ColumnEdit = this._drugLookUpEdit;
            this._colDrugGroupId.FieldName = "DrugGroupId";
            this._colDrugGroupId.Name = "_colDrugGroupId";
            this._colDrugGroupId.Visible = true;
            this._colDrugGroupId.VisibleIndex = 1;
            this._colDrugGroupId.Width = 200;
            this._colDrugName.Caption = "Наименование ЛС";
            this._colDrugName.FieldName = "DrugName";
            this._colDrugName.Name = "_colDrugName";
            this._colDrugName.Visible = true;
            this._colDrugName.VisibleIndex = 2;
            this._colDrugName.Width = 150;
            this._colMeasureUnit.Caption = "Ед. изм.";
            this._colMeasureUnit.FieldName = "DrugMeasureUnit";
            this._colMeasureUnit.Name = "_colMeasureUnit";
            this._colMeasureUnit.Visible = true;
            this._colMeasureUnit.VisibleIndex = 3;
            this._colCount.Caption = "Количество";
            this._colCount.FieldName = "Count";
            this._colCount.Name = "_colCount";
            this._colCount.Visible = true;
            this._colCount.VisibleIndex = 4;
            this._colPrice.Caption = "Цена";
            this._colPrice.FieldName = "Price";
            this._colPrice.Name = "_colPrice";
            this._colPrice.Visible = true;
            this._colPrice.VisibleIndex = 5;
            this._colRemains.Caption = "Остаток";
            this._colRemains.FieldName = "Remains";
            this._colRemains.Name = "_colRemains";
            this._colRemains.Visible = true;
            this._colRemains.VisibleIndex = 6;
            this._colNote.Caption = "Примечание";
            this._colNote.FieldName = "Note";
            this._colNote.Name = "_colNote";
            this._colNote.Visible = true;
            this._colNote.VisibleIndex = 7;
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.DisplayMember = "FullName";
            this._organizationLookUpEdit.ValueMember = "Id";
            this._organizationLookUpEdit.NullText = "";
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            // 
            // _drugLookUpEdit
            // 
            this._drugLookUpEdit.DataSource = this._drugBindingSource;
            this._drugLookUpEdit.DisplayMember = "Name";
            this._drugLookUpEdit.ValueMember = "GroupId";
            this._drugLookUpEdit.NullText = "";
            this._drugLookUpEdit.Name = "_drugLookUpEdit";
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(689, 566);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 5;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // OrderPositionsPanel
            // 
            this.Controls.Add(yearLabel);
            this.Controls.Add(quarterLabel);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(this._yearTextEdit);
            this.Controls.Add(this._quarterComboBox);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._findButton);
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._closeButton);
            this.Name = "OrderPositionsPanel";
            this.Size = new System.Drawing.Size(770, 594);
            ((System.ComponentModel.ISupportInitialize)(this._orderPositionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _orderPositionsBindingSource;
        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private System.Windows.Forms.ComboBox _quarterComboBox;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _findButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _colLpuId;
        private DevExpress.XtraGrid.Columns.GridColumn _colDrugGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn _colDrugName;
        private DevExpress.XtraGrid.Columns.GridColumn _colMeasureUnit;
        private DevExpress.XtraGrid.Columns.GridColumn _colCount;
        private DevExpress.XtraGrid.Columns.GridColumn _colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn _colRemains;
        private DevExpress.XtraGrid.Columns.GridColumn _colNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
