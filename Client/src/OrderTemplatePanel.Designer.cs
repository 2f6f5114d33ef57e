namespace Client
{
    partial class OrderTemplatePanel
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
            System.Windows.Forms.Label periodLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lpuLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fileLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label sheetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label optionsLabel = new System.Windows.Forms.Label();
            this._templateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._lpuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._positionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._yearLabel = new System.Windows.Forms.Label();
            this._halfYearLabel = new System.Windows.Forms.Label();
            this._budgetLabel = new System.Windows.Forms.Label();
            this._lpuCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._colRegNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colPhGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugGroupLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmGroupLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._fileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._sheetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._firstRowEdit = new System.Windows.Forms.NumericUpDown();
            this._nameColumnEdit = new System.Windows.Forms.NumericUpDown();
            this._rowCountEdit = new System.Windows.Forms.NumericUpDown();
            this._groupColumnEdit = new System.Windows.Forms.NumericUpDown();
            this._loadButton = new DevExpress.XtraEditors.SimpleButton();
            this._infoLabel = new System.Windows.Forms.Label();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._templateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lpuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sheetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._firstRowEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameColumnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowCountEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._groupColumnEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            periodLabel.AutoSize = true;
            periodLabel.Location = new System.Drawing.Point(4, 8);
            periodLabel.Text = "Год / полугодие / бюджет:";
            lpuLabel.AutoSize = true;
            lpuLabel.Location = new System.Drawing.Point(4, 32);
            lpuLabel.Text = "ЛПУ:";
            fileLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            fileLabel.AutoSize = true;
            fileLabel.Location = new System.Drawing.Point(4, 489);
            fileLabel.Text = "Файл Excel:";
            sheetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            sheetLabel.AutoSize = true;
            sheetLabel.Location = new System.Drawing.Point(470, 489);
            sheetLabel.Text = "Лист:";
            optionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            optionsLabel.AutoSize = true;
            optionsLabel.Location = new System.Drawing.Point(4, 515);
            optionsLabel.Text = "Первая строка / столбец МНН / строк / столбец группы:";
            // 
            // binding sources
            // 
            this._templateBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrderTemplate);
            this._lpuBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Organization);
            this._drugGroupBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugGroup);
            this._pharmGroupBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PharmacologicalGroup665);
            this._positionsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugGroupTemplate);
            // 
            // bound labels
            // 
            this._yearLabel.AutoSize = true;
            this._yearLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._templateBindingSource, "Year", true));
            this._yearLabel.Location = new System.Drawing.Point(160, 8);
            this._yearLabel.Name = "_yearLabel";
            this._halfYearLabel.AutoSize = true;
            this._halfYearLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._templateBindingSource, "HalfYear", true));
            this._halfYearLabel.Location = new System.Drawing.Point(210, 8);
            this._halfYearLabel.Name = "_halfYearLabel";
            this._budgetLabel.AutoSize = true;
            this._budgetLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._templateBindingSource, "BudgetStr", true));
            this._budgetLabel.Location = new System.Drawing.Point(240, 8);
            this._budgetLabel.Name = "_budgetLabel";
            // 
            // _lpuCheckedListBox
            // 
            this._lpuCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._lpuCheckedListBox.CheckOnClick = true;
            this._lpuCheckedListBox.DataSource = this._lpuBindingSource;
            this._lpuCheckedListBox.DisplayMember = "FullName";
            this._lpuCheckedListBox.IntegralHeight = false;
            this._lpuCheckedListBox.Location = new System.Drawing.Point(4, 50);
            this._lpuCheckedListBox.Name = "_lpuCheckedListBox";
            this._lpuCheckedListBox.Size = new System.Drawing.Size(250, 430);
            this._lpuCheckedListBox.TabIndex = 0;
            // 
            // _gridControl
            // 
            this._gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._gridControl.DataSource = this._positionsBindingSource;
            this._gridControl.Location = new System.Drawing.Point(260, 50);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugGroupLookUpEdit,
            this._pharmGroupLookUpEdit});
            this._gridControl.Size = new System.Drawing.Size(504, 430);
            this._gridControl.TabIndex = 1;
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._colRegNo,
            this._colGroupId,
            this._colPhGroupId,
            this._colComment});
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._gridView.OptionsView.ShowGroupPanel = false;
            // 
            // columns
            // 
            this._colRegNo.Caption = "№";
            this._colRegNo.FieldName = "RegNo";
            this._colRegNo.Name = "_colRegNo";
            this._colRegNo.Visible = true;
            this._colRegNo.VisibleIndex = 0;
            this._colRegNo.Width = 40;
            this._colGroupId.Caption = "ЛС (МНН)";
            this._colGroupId.ColumnEdit = this._drugGroupLookUpEdit;
            this._colGroupId.FieldName = "GroupId";
            this._colGroupId.Name = "_colGroupId";
            this._colGroupId.Visible = true;
            this._colGroupId.VisibleIndex = 1;
            this._colGroupId.Width = 180;
            this._colPhGroupId.Caption = "Фармгруппа";
            this._colPhGroupId.ColumnEdit = this._pharmGroupLookUpEdit;
            this._colPhGroupId.FieldName = "PhGroup665Id";
            this._colPhGroupId.Name = "_colPhGroupId";
            this._colPhGroupId.Visible = true;
            this._colPhGroupId.VisibleIndex = 2;
            this._colPhGroupId.Width = 150;
            this._colComment.Caption = "Сопоставление";
            this._colComment.FieldName = "Comment";
            this._colComment.Name = "_colComment";
            this._colComment.OptionsColumn.ReadOnly = true;
            this._colComment.Visible = true;
            this._colComment.VisibleIndex = 3;
            this._colComment.Width = 130;
            // 
            // _drugGroupLookUpEdit
            // 
            this._drugGroupLookUpEdit.DataSource = this._drugGroupBindingSource;
            this._drugGroupLookUpEdit.DisplayMember = "Name";
            this._drugGroupLookUpEdit.ValueMember = "Id";
            this._drugGroupLookUpEdit.NullText = "";
            this._drugGroupLookUpEdit.Name = "_drugGroupLookUpEdit";
            // 
            // _pharmGroupLookUpEdit
            // 
            this._pharmGroupLookUpEdit.DataSource = this._pharmGroupBindingSource;
            this._pharmGroupLookUpEdit.DisplayMember = "Name";
            this._pharmGroupLookUpEdit.ValueMember = "Id";
            this._pharmGroupLookUpEdit.NullText = "";
            this._pharmGroupLookUpEdit.Name = "_pharmGroupLookUpEdit";
            // 
            // _fileButtonEdit
            // 
            this._fileButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._fileButtonEdit.Location = new System.Drawing.Point(80, 486);
            this._fileButtonEdit.Name = "_fileButtonEdit";
            this._fileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._fileButtonEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._fileButtonEdit_ButtonClick);
            this._fileButtonEdit.Size = new System.Drawing.Size(380, 20);
            this._fileButtonEdit.TabIndex = 2;
            // 
            // _sheetTextEdit
            // 
            this._sheetTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._sheetTextEdit.EditValue = "Лист1";
            this._sheetTextEdit.Location = new System.Drawing.Point(510, 486);
            this._sheetTextEdit.Name = "_sheetTextEdit";
            this._sheetTextEdit.Size = new System.Drawing.Size(120, 20);
            this._sheetTextEdit.TabIndex = 3;
            // 
            // numeric options
            // 
            this._firstRowEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._firstRowEdit.Location = new System.Drawing.Point(310, 512);
            this._firstRowEdit.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this._firstRowEdit.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this._firstRowEdit.Size = new System.Drawing.Size(60, 20);
            this._firstRowEdit.TabIndex = 4;
            this._firstRowEdit.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this._nameColumnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._nameColumnEdit.Location = new System.Drawing.Point(376, 512);
            this._nameColumnEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._nameColumnEdit.Size = new System.Drawing.Size(50, 20);
            this._nameColumnEdit.TabIndex = 5;
            this._nameColumnEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._rowCountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._rowCountEdit.Location = new System.Drawing.Point(432, 512);
            this._rowCountEdit.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this._rowCountEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._rowCountEdit.Size = new System.Drawing.Size(60, 20);
            this._rowCountEdit.TabIndex = 6;
            this._rowCountEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._groupColumnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._groupColumnEdit.Location = new System.Drawing.Point(498, 512);
            this._groupColumnEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._groupColumnEdit.Size = new System.Drawing.Size(50, 20);
            this._groupColumnEdit.TabIndex = 7;
            this._groupColumnEdit.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // _loadButton
            // 
            this._loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._loadButton.Enabled = false;
            this._loadButton.Location = new System.Drawing.Point(640, 484);
            this._loadButton.Name = "_loadButton";
            this._loadButton.Size = new System.Drawing.Size(124, 23);
            this._loadButton.TabIndex = 8;
            this._loadButton.Text = "Загрузить из Excel";
            this._loadButton.Click += new System.EventHandler(this._loadButton_Click);
            // 
            // _infoLabel
            // 
            this._infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._infoLabel.AutoSize = true;
            this._infoLabel.Location = new System.Drawing.Point(4, 541);
            this._infoLabel.Name = "_infoLabel";
            // 
            // _saveButton
            // 
            this._saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._saveButton.Enabled = false;
            this._saveButton.Location = new System.Drawing.Point(4, 566);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 9;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(689, 566);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 10;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // OrderTemplatePanel
            // 
            this.Controls.Add(periodLabel);
            this.Controls.Add(lpuLabel);
            this.Controls.Add(fileLabel);
            this.Controls.Add(sheetLabel);
            this.Controls.Add(optionsLabel);
            this.Controls.Add(this._yearLabel);
            this.Controls.Add(this._halfYearLabel);
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._lpuCheckedListBox);
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._fileButtonEdit);
            this.Controls.Add(this._sheetTextEdit);
            this.Controls.Add(this._firstRowEdit);
            this.Controls.Add(this._nameColumnEdit);
            this.Controls.Add(this._rowCountEdit);
            this.Controls.Add(this._groupColumnEdit);
            this.Controls.Add(this._loadButton);
            this.Controls.Add(this._infoLabel);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._closeButton);
            this.Name = "OrderTemplatePanel";
            this.Size = new System.Drawing.Size(770, 594);
            ((System.ComponentModel.ISupportInitialize)(this._templateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lpuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroupLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sheetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._firstRowEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameColumnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowCountEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._groupColumnEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _templateBindingSource;
        private System.Windows.Forms.BindingSource _lpuBindingSource;
        private System.Windows.Forms.BindingSource _drugGroupBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroupBindingSource;
        private System.Windows.Forms.BindingSource _positionsBindingSource;
        private System.Windows.Forms.Label _yearLabel;
        private System.Windows.Forms.Label _halfYearLabel;
        private System.Windows.Forms.Label _budgetLabel;
        private System.Windows.Forms.CheckedListBox _lpuCheckedListBox;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _colRegNo;
        private DevExpress.XtraGrid.Columns.GridColumn _colGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn _colPhGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn _colComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugGroupLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _pharmGroupLookUpEdit;
        private DevExpress.XtraEditors.ButtonEdit _fileButtonEdit;
        private DevExpress.XtraEditors.TextEdit _sheetTextEdit;
        private System.Windows.Forms.NumericUpDown _firstRowEdit;
        private System.Windows.Forms.NumericUpDown _nameColumnEdit;
        private System.Windows.Forms.NumericUpDown _rowCountEdit;
        private System.Windows.Forms.NumericUpDown _groupColumnEdit;
        private DevExpress.XtraEditors.SimpleButton _loadButton;
        private System.Windows.Forms.Label _infoLabel;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
