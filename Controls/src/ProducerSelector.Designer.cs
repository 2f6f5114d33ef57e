namespace Controls
{
    partial class ProducerSelector
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, созданный конструктором компонентов

        /// <summary> 
        /// Необходимый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода в редакторе кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._removeButton = new DevExpress.XtraEditors.SimpleButton();
            this._addButton = new DevExpress.XtraEditors.SimpleButton();
            this.FindDrugGrid = new DevExpress.XtraGrid.GridControl();
            this._drugProducerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._clearButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.FindDrugGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugProducerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _removeButton
            // 
            this._removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._removeButton.Enabled = false;
            this._removeButton.Location = new System.Drawing.Point(82, 224);
            this._removeButton.LookAndFeel.SkinName = "Blue";
            this._removeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new System.Drawing.Size(76, 23);
            this._removeButton.TabIndex = 12;
            this._removeButton.Text = "Удалить";
            this._removeButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // _addButton
            // 
            this._addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._addButton.Location = new System.Drawing.Point(3, 224);
            this._addButton.LookAndFeel.SkinName = "Blue";
            this._addButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(76, 23);
            this._addButton.TabIndex = 12;
            this._addButton.Text = "Добавить";
            this._addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // FindDrugGrid
            // 
            this.FindDrugGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FindDrugGrid.DataSource = this._drugProducerBindingSource;
            // 
            // 
            // 
            this.FindDrugGrid.EmbeddedNavigator.Name = "";
            this.FindDrugGrid.Location = new System.Drawing.Point(3, 3);
            this.FindDrugGrid.MainView = this.gridViewMain;
            this.FindDrugGrid.Name = "FindDrugGrid";
            this.FindDrugGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemMemoEdit1,
            this.repositoryItemLookUpEdit1});
            this.FindDrugGrid.Size = new System.Drawing.Size(643, 215);
            this.FindDrugGrid.TabIndex = 32;
            this.FindDrugGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            // 
            // _drugProducerBindingSource
            // 
            this._drugProducerBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // gridViewMain
            // 
            this.gridViewMain.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gridViewMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewMain.AppearancePrint.Preview.Options.UseTextOptions = true;
            this.gridViewMain.AppearancePrint.Preview.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewMain.AppearancePrint.Row.Options.UseTextOptions = true;
            this.gridViewMain.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._nameColumn});
            this.gridViewMain.GridControl = this.FindDrugGrid;
            this.gridViewMain.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridViewMain.GroupFormat = "";
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewMain.OptionsBehavior.Editable = false;
            this.gridViewMain.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMain.OptionsCustomization.AllowGroup = false;
            this.gridViewMain.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMain.OptionsMenu.EnableFooterMenu = false;
            this.gridViewMain.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMain.OptionsSelection.MultiSelect = true;
            this.gridViewMain.OptionsView.RowAutoHeight = true;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewMain_SelectionChanged);
            // 
            // _nameColumn
            // 
            this._nameColumn.Caption = "Производитель";
            this._nameColumn.FieldName = "FullName";
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.OptionsColumn.AllowEdit = false;
            this._nameColumn.OptionsColumn.AllowMove = false;
            this._nameColumn.OptionsColumn.ReadOnly = true;
            this._nameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this._nameColumn.Visible = true;
            this._nameColumn.VisibleIndex = 0;
            this._nameColumn.Width = 328;
            // 
            // _repositoryItemMemoEdit1
            // 
            this._repositoryItemMemoEdit1.Name = "_repositoryItemMemoEdit1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            // 
            // _clearButton
            // 
            this._clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._clearButton.Location = new System.Drawing.Point(570, 224);
            this._clearButton.LookAndFeel.SkinName = "Blue";
            this._clearButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._clearButton.Name = "_clearButton";
            this._clearButton.Size = new System.Drawing.Size(76, 23);
            this._clearButton.TabIndex = 12;
            this._clearButton.Text = "Очистить";
            this._clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // ProducerSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FindDrugGrid);
            this.Controls.Add(this._addButton);
            this.Controls.Add(this._clearButton);
            this.Controls.Add(this._removeButton);
            this.Name = "ProducerSelector";
            this.Size = new System.Drawing.Size(649, 250);
            ((System.ComponentModel.ISupportInitialize)(this.FindDrugGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugProducerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _removeButton;
        private DevExpress.XtraEditors.SimpleButton _addButton;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit _repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.SimpleButton _clearButton;
        public DevExpress.XtraGrid.GridControl FindDrugGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource _drugProducerBindingSource;

    }
}
