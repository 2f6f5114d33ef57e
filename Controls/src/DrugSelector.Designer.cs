namespace Controls
{
  partial class DrugSelector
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
        this.simpleButtonDelDrug = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonAddDrug = new DevExpress.XtraEditors.SimpleButton();
        this.FindDrugGrid = new DevExpress.XtraGrid.GridControl();
        this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
        this._codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this._repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        this._dosageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this._producerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this._drugProducerBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.FindDrugGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._drugProducerBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).BeginInit();
        this.SuspendLayout();
        // 
        // simpleButtonDelDrug
        // 
        this.simpleButtonDelDrug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.simpleButtonDelDrug.Enabled = false;
        this.simpleButtonDelDrug.Location = new System.Drawing.Point(82, 224);
        this.simpleButtonDelDrug.LookAndFeel.SkinName = "Blue";
        this.simpleButtonDelDrug.LookAndFeel.UseDefaultLookAndFeel = false;
        this.simpleButtonDelDrug.Name = "simpleButtonDelDrug";
        this.simpleButtonDelDrug.Size = new System.Drawing.Size(76, 23);
        this.simpleButtonDelDrug.TabIndex = 12;
        this.simpleButtonDelDrug.Text = "Удалить";
        this.simpleButtonDelDrug.Click += new System.EventHandler(this.simpleButtonDelDrug_Click);
        // 
        // simpleButtonAddDrug
        // 
        this.simpleButtonAddDrug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.simpleButtonAddDrug.Location = new System.Drawing.Point(3, 224);
        this.simpleButtonAddDrug.LookAndFeel.SkinName = "Blue";
        this.simpleButtonAddDrug.LookAndFeel.UseDefaultLookAndFeel = false;
        this.simpleButtonAddDrug.Name = "simpleButtonAddDrug";
        this.simpleButtonAddDrug.Size = new System.Drawing.Size(76, 23);
        this.simpleButtonAddDrug.TabIndex = 12;
        this.simpleButtonAddDrug.Text = "Добавить";
        this.simpleButtonAddDrug.Click += new System.EventHandler(this.simpleButtonAddDrug_Click);
        // 
        // FindDrugGrid
        // 
        this.FindDrugGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.FindDrugGrid.EmbeddedNavigator.Name = "";
        this.FindDrugGrid.Location = new System.Drawing.Point(3, 3);
        this.FindDrugGrid.MainView = this.gridViewMain;
        this.FindDrugGrid.Name = "FindDrugGrid";
        this.FindDrugGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemMemoEdit1,this.repositoryItemLookUpEdit1});
        this.FindDrugGrid.Size = new System.Drawing.Size(643, 215);
        this.FindDrugGrid.TabIndex = 32;
        this.FindDrugGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
        // 
        // gridViewMain
        // 
        this.gridViewMain.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.gridViewMain.Appearance.FocusedCell.Options.UseBackColor = true;
        this.gridViewMain.AppearancePrint.Preview.Options.UseTextOptions = true;
        this.gridViewMain.AppearancePrint.Preview.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.gridViewMain.AppearancePrint.Row.Options.UseTextOptions = true;
        this.gridViewMain.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._codeColumn,
            this._nameColumn,
            this._dosageColumn,
            this._producerColumn});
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
        this._nameColumn.Caption = "Наименование ЛС";
        this._nameColumn.ColumnEdit = this._repositoryItemMemoEdit1;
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
        // _repositoryItemMemoEdit1
        // 
        this._repositoryItemMemoEdit1.Name = "_repositoryItemMemoEdit1";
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
        this._producerColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
        this._producerColumn.Name = "_producerColumn";
        this._producerColumn.OptionsColumn.AllowEdit = false;
        this._producerColumn.OptionsColumn.AllowMove = false;
        this._producerColumn.OptionsColumn.ReadOnly = true;
        this._producerColumn.Width = 145;
        // 
        // repositoryItemLookUpEdit1
        // 
        this.repositoryItemLookUpEdit1.AutoHeight = false;
        this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemLookUpEdit1.DataSource = this._drugProducerBindingSource;
        this.repositoryItemLookUpEdit1.DisplayMember = "FullName";
        this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        this.repositoryItemLookUpEdit1.NullText = "";
        this.repositoryItemLookUpEdit1.ValueMember = "Id";
        // 
        // _drugProducerBindingSource
        // 
        this._drugProducerBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
        // 
        // _drugBindingSource
        // 
        this._drugBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
        // 
        // simpleButtonClear
        // 
        this.simpleButtonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.simpleButtonClear.Location = new System.Drawing.Point(570, 224);
        this.simpleButtonClear.LookAndFeel.SkinName = "Blue";
        this.simpleButtonClear.LookAndFeel.UseDefaultLookAndFeel = false;
        this.simpleButtonClear.Name = "simpleButtonClear";
        this.simpleButtonClear.Size = new System.Drawing.Size(76, 23);
        this.simpleButtonClear.TabIndex = 12;
        this.simpleButtonClear.Text = "Очистить";
        this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
        // 
        // DrugSelector
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.FindDrugGrid);
        this.Controls.Add(this.simpleButtonAddDrug);
        this.Controls.Add(this.simpleButtonClear);
        this.Controls.Add(this.simpleButtonDelDrug);
        this.Name = "DrugSelector";
        this.Size = new System.Drawing.Size(649, 250);
        ((System.ComponentModel.ISupportInitialize)(this.FindDrugGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._repositoryItemMemoEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._drugProducerBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton simpleButtonDelDrug;
    private DevExpress.XtraEditors.SimpleButton simpleButtonAddDrug;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
    private DevExpress.XtraGrid.Columns.GridColumn _codeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit _repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn _producerColumn;
        private System.Windows.Forms.BindingSource _drugBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraGrid.Columns.GridColumn _dosageColumn;
        public DevExpress.XtraGrid.GridControl FindDrugGrid;
        private System.Windows.Forms.BindingSource _drugProducerBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
  }
}
