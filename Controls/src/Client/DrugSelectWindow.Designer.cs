namespace Client
{
    partial class DrugSelectWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn _codeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _producerColumn;
        private DevExpress.XtraGrid.GridControl _findDrugGrid;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClearSelection;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn _dosageColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._dosageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._producerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._findDrugGrid = new DevExpress.XtraGrid.GridControl();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClearSelection = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._findDrugGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gridView1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.Preview.Options.UseTextOptions = true;
            this.gridView1.AppearancePrint.Preview.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.AppearancePrint.Row.Options.UseTextOptions = true;
            this.gridView1.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._codeColumn,
            this._nameColumn,
            this._dosageColumn,
            this._producerColumn});
            this.gridView1.GridControl = this._findDrugGrid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowChildrenInGroupPanel = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._nameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // _codeColumn
            // 
            this._codeColumn.Caption = "Код";
            this._codeColumn.FieldName = "Code";
            this._codeColumn.Name = "_codeColumn";
            this._codeColumn.OptionsColumn.AllowEdit = false;
            this._codeColumn.OptionsColumn.AllowMove = false;
            this._codeColumn.OptionsColumn.FixedWidth = true;
            this._codeColumn.OptionsColumn.ReadOnly = true;
            this._codeColumn.Width = 45;
            // 
            // _nameColumn
            // 
            this._nameColumn.Caption = "Наименование";
            this._nameColumn.FieldName = "Name";
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.OptionsColumn.AllowEdit = false;
            this._nameColumn.OptionsColumn.AllowMove = false;
            this._nameColumn.OptionsColumn.ReadOnly = true;
            this._nameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this._nameColumn.Visible = true;
            this._nameColumn.VisibleIndex = 0;
            this._nameColumn.Width = 328;
            // 
            // _dosageColumn
            // 
            this._dosageColumn.Caption = "Дозировка";
            this._dosageColumn.FieldName = "Dosage";
            this._dosageColumn.Name = "_dosageColumn";
            this._dosageColumn.OptionsColumn.AllowEdit = false;
            this._dosageColumn.OptionsColumn.AllowMove = false;
            this._dosageColumn.OptionsColumn.ReadOnly = true;
            this._dosageColumn.Width = 104;
            // 
            // _producerColumn
            // 
            this._producerColumn.Caption = "Производитель";
            this._producerColumn.FieldName = "Producer";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.OptionsColumn.AllowEdit = false;
            this._producerColumn.OptionsColumn.AllowMove = false;
            this._producerColumn.OptionsColumn.ReadOnly = true;
            this._producerColumn.Width = 145;
            // 
            // _findDrugGrid
            // 
            this._findDrugGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._findDrugGrid.EmbeddedNavigator.Name = "";
            this._findDrugGrid.Location = new System.Drawing.Point(0, 0);
            this._findDrugGrid.MainView = this.gridView1;
            this._findDrugGrid.Name = "_findDrugGrid";
            this._findDrugGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemLookUpEdit1});
            this._findDrugGrid.Size = new System.Drawing.Size(636, 332);
            this._findDrugGrid.TabIndex = 1;
            this._findDrugGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this._findDrugGrid.DoubleClick += new System.EventHandler(this._findDrugGrid_DoubleClick);
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemLookUpEdit1.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(3, 336);
            this.simpleButtonSelectAll.LookAndFeel.SkinName = "Black";
            this.simpleButtonSelectAll.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonSelectAll.TabIndex = 2;
            this.simpleButtonSelectAll.Text = "Выделить все";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonApply.Location = new System.Drawing.Point(542, 336);
            this.simpleButtonApply.LookAndFeel.SkinName = "Blue";
            this.simpleButtonApply.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonApply.TabIndex = 2;
            this.simpleButtonApply.Text = "Выбрать";
            this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
            // 
            // simpleButtonClearSelection
            // 
            this.simpleButtonClearSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonClearSelection.Location = new System.Drawing.Point(98, 336);
            this.simpleButtonClearSelection.LookAndFeel.SkinName = "Black";
            this.simpleButtonClearSelection.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonClearSelection.Name = "simpleButtonClearSelection";
            this.simpleButtonClearSelection.Size = new System.Drawing.Size(110, 23);
            this.simpleButtonClearSelection.TabIndex = 2;
            this.simpleButtonClearSelection.Text = "Снять выделение";
            this.simpleButtonClearSelection.Click += new System.EventHandler(this.simpleButtonClearSelection_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.Location = new System.Drawing.Point(450, 336);
            this.simpleButtonClose.LookAndFeel.SkinName = "Black";
            this.simpleButtonClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonClose.TabIndex = 2;
            this.simpleButtonClose.Text = "Закрыть";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // DrugSelectWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 363);
            this.Controls.Add(this.simpleButtonClearSelection);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonApply);
            this.Controls.Add(this.simpleButtonSelectAll);
            this.Controls.Add(this._findDrugGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "DrugSelectWindow";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Лекарственные средства";
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._findDrugGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
