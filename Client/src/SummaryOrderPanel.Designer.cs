namespace Client
{
    partial class SummaryOrderPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridCustomTotal pivotGridCustomTotal1 = new DevExpress.XtraPivotGrid.PivotGridCustomTotal();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugGroupNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmGroup655BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemCalcEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.yearLabel = new System.Windows.Forms.Label();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._summaryPivotGridControl = new DevExpress.XtraPivotGrid.PivotGridControl();
            this._summaryOrderPositionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._lpuPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this._drugGroupPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this._pharmGroupPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this._countPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this._pricePivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this._summPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this._remainsPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._lpuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this._selectedPriceButtonEdit = new DevExpress.XtraEditors.CalcEdit();
            this._selectedMnnEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this._maxSummPurchaseCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this._autoSetSumSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._selectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._deselectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this._summaryOrderToPurchaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this._selectedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._numberGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._mnnGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._phGroupGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._priceGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countToPurchaceGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countInPurchaseGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._summBandedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._summInPurchasebandedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._validColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.journal2 = new Controls.Journal();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.journal1 = new Controls.Journal();
            this._summaryOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this._createPurchaseSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupNameBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroup655BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryPivotGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryOrderPositionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lpuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._selectedPriceButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedMnnEdit.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxSummPurchaseCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryOrderToPurchaseBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._summaryOrderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DataSource = this._drugGroupNameBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            // 
            // _drugGroupNameBindingSource
            // 
            this._drugGroupNameBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugGroup);
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name1")});
            this.repositoryItemLookUpEdit2.DataSource = this._pharmGroup655BindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "Name";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullValuePrompt = "не указана фарм группа";
            this.repositoryItemLookUpEdit2.ShowHeader = false;
            this.repositoryItemLookUpEdit2.ValueMember = "Id";
            // 
            // _pharmGroup655BindingSource
            // 
            this._pharmGroup655BindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PharmacologicalGroup665);
            // 
            // repositoryItemCalcEdit2
            // 
            this.repositoryItemCalcEdit2.AutoHeight = false;
            this.repositoryItemCalcEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCalcEdit2.Name = "repositoryItemCalcEdit2";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemMemoEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemMemoEdit1.LinesCount = 5;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // yearLabel
            // 
            this.yearLabel.AutoSize = true;
            this.yearLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.yearLabel.Location = new System.Drawing.Point(7, 4);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(141, 18);
            this.yearLabel.TabIndex = 5;
            this.yearLabel.Text = "Сводная заявка за";
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(613, 550);
            this._closeButton.LookAndFeel.SkinName = "Lilian";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 9;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _summaryPivotGridControl
            // 
            this._summaryPivotGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._summaryPivotGridControl.Appearance.GrandTotalCell.BackColor2 = System.Drawing.Color.White;
            this._summaryPivotGridControl.Appearance.GrandTotalCell.BorderColor = System.Drawing.Color.SkyBlue;
            this._summaryPivotGridControl.Appearance.GrandTotalCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._summaryPivotGridControl.Appearance.GrandTotalCell.Options.UseBorderColor = true;
            this._summaryPivotGridControl.Appearance.TotalCell.BackColor = System.Drawing.Color.White;
            this._summaryPivotGridControl.Appearance.TotalCell.BackColor2 = System.Drawing.Color.SkyBlue;
            this._summaryPivotGridControl.Appearance.TotalCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._summaryPivotGridControl.Appearance.TotalCell.Options.UseBackColor = true;
            this._summaryPivotGridControl.DataSource = this._summaryOrderPositionsBindingSource;
            this._summaryPivotGridControl.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this._lpuPivotGridField,
            this._drugGroupPivotGridField,
            this._pharmGroupPivotGridField,
            this._countPivotGridField,
            this._pricePivotGridField,
            this._summPivotGridField,
            this._remainsPivotGridField});
            this._summaryPivotGridControl.Location = new System.Drawing.Point(3, 3);
            this._summaryPivotGridControl.Name = "_summaryPivotGridControl";
            this._summaryPivotGridControl.OptionsBehavior.BestFitMode = DevExpress.XtraPivotGrid.PivotGridBestFitMode.FieldValue;
            this._summaryPivotGridControl.OptionsChartDataSource.SelectionOnly = false;
            this._summaryPivotGridControl.OptionsChartDataSource.ShowColumnCustomTotals = false;
            this._summaryPivotGridControl.OptionsChartDataSource.ShowColumnGrandTotals = false;
            this._summaryPivotGridControl.OptionsChartDataSource.ShowColumnTotals = false;
            this._summaryPivotGridControl.OptionsChartDataSource.ShowRowCustomTotals = false;
            this._summaryPivotGridControl.OptionsChartDataSource.ShowRowGrandTotals = false;
            this._summaryPivotGridControl.OptionsChartDataSource.ShowRowTotals = false;
            this._summaryPivotGridControl.OptionsSelection.MultiSelect = false;
            this._summaryPivotGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit1,
            this.repositoryItemTextEdit1});
            this._summaryPivotGridControl.Size = new System.Drawing.Size(675, 391);
            this._summaryPivotGridControl.TabIndex = 31;
            this._summaryPivotGridControl.EditValueChanged += new DevExpress.XtraPivotGrid.EditValueChangedEventHandler(this._summaryPivotGridControl_EditValueChanged);
            this._summaryPivotGridControl.FocusedCellChanged += new System.EventHandler(this._summaryPivotGridControl_FocusedCellChanged);
            this._summaryPivotGridControl.CellSelectionChanged += new System.EventHandler(this._summaryPivotGridControl_CellSelectionChanged);
            this._summaryPivotGridControl.CustomDrawFieldValue += new DevExpress.XtraPivotGrid.PivotCustomDrawFieldValueEventHandler(this.pivotGridControl1_CustomDrawFieldValue);
            // 
            // _summaryOrderPositionsBindingSource
            // 
            this._summaryOrderPositionsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.SummaryOrderPosition);
            // 
            // _lpuPivotGridField
            // 
            this._lpuPivotGridField.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.ColumnArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.FilterArea;
            this._lpuPivotGridField.Appearance.Value.Options.UseTextOptions = true;
            this._lpuPivotGridField.Appearance.Value.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._lpuPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this._lpuPivotGridField.AreaIndex = 0;
            this._lpuPivotGridField.Caption = "ЛПУ";
            this._lpuPivotGridField.ColumnValueLineCount = 3;
            this._lpuPivotGridField.FieldName = "HcuName";
            this._lpuPivotGridField.Name = "_lpuPivotGridField";
            this._lpuPivotGridField.RowValueLineCount = 3;
            this._lpuPivotGridField.Width = 75;
            // 
            // _drugGroupPivotGridField
            // 
            this._drugGroupPivotGridField.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.ColumnArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.FilterArea;
            this._drugGroupPivotGridField.Appearance.Cell.Options.UseTextOptions = true;
            this._drugGroupPivotGridField.Appearance.Cell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._drugGroupPivotGridField.Appearance.Header.Options.UseTextOptions = true;
            this._drugGroupPivotGridField.Appearance.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._drugGroupPivotGridField.Appearance.Value.Options.UseTextOptions = true;
            this._drugGroupPivotGridField.Appearance.Value.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._drugGroupPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this._drugGroupPivotGridField.AreaIndex = 0;
            this._drugGroupPivotGridField.Caption = "МНН (дозировка, фасовка)";
            this._drugGroupPivotGridField.ColumnValueLineCount = 4;
            this._drugGroupPivotGridField.FieldEdit = this.repositoryItemMemoEdit1;
            this._drugGroupPivotGridField.FieldName = "GroupName";
            this._drugGroupPivotGridField.Name = "_drugGroupPivotGridField";
            this._drugGroupPivotGridField.RowValueLineCount = 4;
            this._drugGroupPivotGridField.Width = 220;
            // 
            // _pharmGroupPivotGridField
            // 
            this._pharmGroupPivotGridField.Appearance.Value.Options.UseTextOptions = true;
            this._pharmGroupPivotGridField.Appearance.Value.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._pharmGroupPivotGridField.AreaIndex = 0;
            this._pharmGroupPivotGridField.Caption = "Фарм. группа";
            this._pharmGroupPivotGridField.ColumnValueLineCount = 2;
            this._pharmGroupPivotGridField.FieldName = "PharmGroupName";
            this._pharmGroupPivotGridField.Name = "_pharmGroupPivotGridField";
            this._pharmGroupPivotGridField.RowValueLineCount = 2;
            this._pharmGroupPivotGridField.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
            // 
            // _countPivotGridField
            // 
            this._countPivotGridField.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            this._countPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this._countPivotGridField.AreaIndex = 0;
            this._countPivotGridField.Caption = "Необходмое кол-во";
            this._countPivotGridField.CellFormat.FormatString = "{0:n2}";
            this._countPivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countPivotGridField.FieldEdit = this.repositoryItemCalcEdit1;
            this._countPivotGridField.FieldName = "Count";
            this._countPivotGridField.Name = "_countPivotGridField";
            this._countPivotGridField.Width = 118;
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemCalcEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCalcEdit1.DisplayFormat.FormatString = "{0:n2}";
            this.repositoryItemCalcEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            // 
            // _pricePivotGridField
            // 
            this._pricePivotGridField.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            this._pricePivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this._pricePivotGridField.AreaIndex = 1;
            this._pricePivotGridField.Caption = "Цена";
            this._pricePivotGridField.CellFormat.FormatString = "{0:c2}";
            this._pricePivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridCustomTotal1.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            this._pricePivotGridField.CustomTotals.AddRange(new DevExpress.XtraPivotGrid.PivotGridCustomTotal[] {
            pivotGridCustomTotal1});
            this._pricePivotGridField.FieldName = "Price";
            this._pricePivotGridField.MinWidth = 1;
            this._pricePivotGridField.Name = "_pricePivotGridField";
            this._pricePivotGridField.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            this._pricePivotGridField.Options.AllowDragInCustomizationForm = DevExpress.Utils.DefaultBoolean.False;
            this._pricePivotGridField.Options.ReadOnly = true;
            this._pricePivotGridField.Options.ShowInCustomizationForm = false;
            this._pricePivotGridField.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Average;
            this._pricePivotGridField.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.CustomTotals;
            this._pricePivotGridField.Width = 1;
            // 
            // _summPivotGridField
            // 
            this._summPivotGridField.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.FilterArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            this._summPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this._summPivotGridField.AreaIndex = 2;
            this._summPivotGridField.Caption = "ИТОГО";
            this._summPivotGridField.CellFormat.FormatString = "{0:c2}";
            this._summPivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._summPivotGridField.FieldName = "Summ";
            this._summPivotGridField.Name = "_summPivotGridField";
            // 
            // _remainsPivotGridField
            // 
            this._remainsPivotGridField.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.FilterArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            this._remainsPivotGridField.Appearance.Header.Options.UseTextOptions = true;
            this._remainsPivotGridField.Appearance.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._remainsPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this._remainsPivotGridField.AreaIndex = 3;
            this._remainsPivotGridField.Caption = "Остаток в аптеках";
            this._remainsPivotGridField.CellFormat.FormatString = "n2";
            this._remainsPivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._remainsPivotGridField.FieldName = "Remains";
            this._remainsPivotGridField.Name = "_remainsPivotGridField";
            this._remainsPivotGridField.Width = 120;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "{0:n2}";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // _lpuBindingSource
            // 
            this._lpuBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Organization);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 55);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(688, 489);
            this.xtraTabControl1.TabIndex = 32;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this._selectedPriceButtonEdit);
            this.xtraTabPage1.Controls.Add(this._selectedMnnEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl2);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this._summaryPivotGridControl);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(681, 460);
            this.xtraTabPage1.Text = "Сводная заявка";
            // 
            // _selectedPriceButtonEdit
            // 
            this._selectedPriceButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._selectedPriceButtonEdit.Location = new System.Drawing.Point(410, 414);
            this._selectedPriceButtonEdit.Name = "_selectedPriceButtonEdit";
            this._selectedPriceButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Изменить", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this._selectedPriceButtonEdit.Properties.DisplayFormat.FormatString = "{0:c2}";
            this._selectedPriceButtonEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._selectedPriceButtonEdit.Properties.EditFormat.FormatString = "{0:c2}";
            this._selectedPriceButtonEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._selectedPriceButtonEdit.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this._selectedPriceButtonEdit.Properties.Mask.EditMask = "c";
            this._selectedPriceButtonEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._selectedPriceButtonEdit_ButtonClick);
            this._selectedPriceButtonEdit.Size = new System.Drawing.Size(184, 20);
            this._selectedPriceButtonEdit.TabIndex = 36;
            // 
            // _selectedMnnEdit
            // 
            this._selectedMnnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._selectedMnnEdit.EditValue = "<щелкните поле \"МНН (...\">";
            this._selectedMnnEdit.Location = new System.Drawing.Point(5, 415);
            this._selectedMnnEdit.Name = "_selectedMnnEdit";
            this._selectedMnnEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this._selectedMnnEdit.Properties.Appearance.Options.UseFont = true;
            this._selectedMnnEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this._selectedMnnEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._selectedMnnEdit.Properties.ReadOnly = true;
            this._selectedMnnEdit.Size = new System.Drawing.Size(388, 38);
            this._selectedMnnEdit.TabIndex = 35;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl2.Location = new System.Drawing.Point(410, 400);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "Цена:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(5, 400);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(85, 13);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "Выбранное МНН:";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.checkEdit3);
            this.xtraTabPage2.Controls.Add(this.checkEdit2);
            this.xtraTabPage2.Controls.Add(this.labelControl4);
            this.xtraTabPage2.Controls.Add(this._maxSummPurchaseCalcEdit);
            this.xtraTabPage2.Controls.Add(this.checkEdit1);
            this.xtraTabPage2.Controls.Add(this.labelControl3);
            this.xtraTabPage2.Controls.Add(this._autoSetSumSimpleButton);
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(681, 460);
            this.xtraTabPage2.Text = "Распределение по закупкам";
            // 
            // checkEdit3
            // 
            this.checkEdit3.Location = new System.Drawing.Point(3, 49);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Показывать только неверно заполненные записи";
            this.checkEdit3.Size = new System.Drawing.Size(292, 19);
            this.checkEdit3.TabIndex = 36;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(3, 28);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Показывать связанные с позицией закупки";
            this.checkEdit2.Size = new System.Drawing.Size(247, 19);
            this.checkEdit2.TabIndex = 36;
            this.checkEdit2.Visible = false;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Enabled = false;
            this.labelControl4.Location = new System.Drawing.Point(449, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(153, 13);
            this.labelControl4.TabIndex = 35;
            this.labelControl4.Text = "Максимальная сумма закупки:";
            // 
            // _maxSummPurchaseCalcEdit
            // 
            this._maxSummPurchaseCalcEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._maxSummPurchaseCalcEdit.Enabled = false;
            this._maxSummPurchaseCalcEdit.Location = new System.Drawing.Point(449, 49);
            this._maxSummPurchaseCalcEdit.Name = "_maxSummPurchaseCalcEdit";
            this._maxSummPurchaseCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._maxSummPurchaseCalcEdit.Size = new System.Drawing.Size(229, 20);
            this._maxSummPurchaseCalcEdit.TabIndex = 34;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit1.Location = new System.Drawing.Point(447, 4);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Автоматическое формирование закупок";
            this.checkEdit1.Size = new System.Drawing.Size(231, 19);
            this.checkEdit1.TabIndex = 33;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.Location = new System.Drawing.Point(5, 9);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(326, 13);
            this.labelControl3.TabIndex = 33;
            this.labelControl3.Text = "Автоматически проставить количество в выбранных позициях:";
            // 
            // _autoSetSumSimpleButton
            // 
            this._autoSetSumSimpleButton.Location = new System.Drawing.Point(337, 5);
            this._autoSetSumSimpleButton.LookAndFeel.SkinName = "Lilian";
            this._autoSetSumSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._autoSetSumSimpleButton.Name = "_autoSetSumSimpleButton";
            this._autoSetSumSimpleButton.Size = new System.Drawing.Size(75, 23);
            this._autoSetSumSimpleButton.TabIndex = 9;
            this._autoSetSumSimpleButton.Text = "Выполнить";
            this._autoSetSumSimpleButton.Click += new System.EventHandler(this._autoSetSumSimpleButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.journal2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 76);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(675, 381);
            this.tableLayoutPanel1.TabIndex = 37;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._selectAllSimpleButton);
            this.panel1.Controls.Add(this._deselectAllSimpleButton);
            this.panel1.Controls.Add(this.gridControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(669, 219);
            this.panel1.TabIndex = 0;
            // 
            // _selectAllSimpleButton
            // 
            this._selectAllSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._selectAllSimpleButton.Image = global::Client.Properties.Resources.selectAll;
            this._selectAllSimpleButton.Location = new System.Drawing.Point(559, 5);
            this._selectAllSimpleButton.LookAndFeel.SkinName = "Lilian";
            this._selectAllSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._selectAllSimpleButton.Name = "_selectAllSimpleButton";
            this._selectAllSimpleButton.Size = new System.Drawing.Size(39, 23);
            this._selectAllSimpleButton.TabIndex = 9;
            this._selectAllSimpleButton.ToolTip = "Выбрать все";
            this._selectAllSimpleButton.Click += new System.EventHandler(this._selectAllSimpleButton_Click);
            // 
            // _deselectAllSimpleButton
            // 
            this._deselectAllSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._deselectAllSimpleButton.Image = global::Client.Properties.Resources.deselectAll;
            this._deselectAllSimpleButton.Location = new System.Drawing.Point(604, 5);
            this._deselectAllSimpleButton.LookAndFeel.SkinName = "Lilian";
            this._deselectAllSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deselectAllSimpleButton.Name = "_deselectAllSimpleButton";
            this._deselectAllSimpleButton.Size = new System.Drawing.Size(39, 23);
            this._deselectAllSimpleButton.TabIndex = 9;
            this._deselectAllSimpleButton.ToolTip = "Снять выдление у всех";
            this._deselectAllSimpleButton.Click += new System.EventHandler(this._deselectAllSimpleButton_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this._summaryOrderToPurchaseBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit4});
            this.gridControl1.Size = new System.Drawing.Size(669, 219);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.BandPanelRowHeight = 1;
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand1,
            this.gridBand5});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this._numberGridColumn,
            this._selectedGridColumn,
            this._mnnGridColumn,
            this._priceGridColumn,
            this._countGridColumn,
            this._countToPurchaceGridColumn,
            this._countInPurchaseGridColumn,
            this._phGroupGridColumn,
            this._summBandedGridColumn,
            this._summInPurchasebandedGridColumn,
            this._validColumn});
            this.advBandedGridView1.GridControl = this.gridControl1;
            this.advBandedGridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CountToPurchases", this._mnnGridColumn, "Кол-во в закупку: {0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "_summInPurchasebandedGridColumn", this._phGroupGridColumn, "Итого в закупку: {0:c2}")});
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowFooter = true;
            this.advBandedGridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.advBandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.advBandedGridView1_CustomDrawCell);
            this.advBandedGridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            // 
            // _selectedGridColumn
            // 
            this._selectedGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this._selectedGridColumn.AppearanceCell.BackColor2 = System.Drawing.Color.Khaki;
            this._selectedGridColumn.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this._selectedGridColumn.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._selectedGridColumn.AppearanceCell.Options.UseBackColor = true;
            this._selectedGridColumn.AppearanceCell.Options.UseForeColor = true;
            this._selectedGridColumn.AutoFillDown = true;
            this._selectedGridColumn.Caption = "Выбрать";
            this._selectedGridColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._selectedGridColumn.FieldName = "Selected";
            this._selectedGridColumn.Name = "_selectedGridColumn";
            this._selectedGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this._selectedGridColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._selectedGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._selectedGridColumn.OptionsColumn.AllowShowHide = false;
            this._selectedGridColumn.OptionsColumn.AllowSize = false;
            this._selectedGridColumn.OptionsColumn.FixedWidth = true;
            this._selectedGridColumn.Visible = true;
            this._selectedGridColumn.Width = 56;
            // 
            // _numberGridColumn
            // 
            this._numberGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
            this._numberGridColumn.AppearanceCell.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 192);
            this._numberGridColumn.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this._numberGridColumn.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._numberGridColumn.AppearanceCell.Options.UseBackColor = true;
            this._numberGridColumn.AppearanceCell.Options.UseForeColor = true;
            this._numberGridColumn.AutoFillDown = true;
            this._numberGridColumn.Caption = "№ п/п";
            this._numberGridColumn.FieldName = "_numberGridColumn";
            this._numberGridColumn.Name = "_numberGridColumn";
            this._numberGridColumn.OptionsColumn.AllowEdit = false;
            this._numberGridColumn.OptionsColumn.AllowFocus = false;
            this._numberGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._numberGridColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._numberGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._numberGridColumn.OptionsColumn.AllowMove = false;
            this._numberGridColumn.OptionsColumn.AllowShowHide = false;
            this._numberGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._numberGridColumn.OptionsColumn.FixedWidth = true;
            this._numberGridColumn.OptionsColumn.ReadOnly = true;
            this._numberGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this._numberGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._numberGridColumn.Visible = true;
            this._numberGridColumn.Width = 65;
            // 
            // _mnnGridColumn
            // 
            this._mnnGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
            this._mnnGridColumn.AppearanceCell.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 192);
            this._mnnGridColumn.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this._mnnGridColumn.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._mnnGridColumn.AppearanceCell.Options.UseBackColor = true;
            this._mnnGridColumn.AppearanceCell.Options.UseForeColor = true;
            this._mnnGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this._mnnGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._mnnGridColumn.AutoFillDown = true;
            this._mnnGridColumn.Caption = "МНН (дозировка/фасовка)";
            this._mnnGridColumn.ColumnEdit = this.repositoryItemLookUpEdit3;
            this._mnnGridColumn.FieldName = "GroupId";
            this._mnnGridColumn.Name = "_mnnGridColumn";
            this._mnnGridColumn.OptionsColumn.AllowEdit = false;
            this._mnnGridColumn.OptionsColumn.AllowFocus = false;
            this._mnnGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._mnnGridColumn.OptionsColumn.FixedWidth = true;
            this._mnnGridColumn.OptionsColumn.ReadOnly = true;
            this._mnnGridColumn.Visible = true;
            this._mnnGridColumn.Width = 360;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DataSource = this._drugGroupNameBindingSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "Name";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ValueMember = "Id";
            // 
            // _phGroupGridColumn
            // 
            this._phGroupGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this._phGroupGridColumn.AppearanceCell.BackColor2 = System.Drawing.Color.Khaki;
            this._phGroupGridColumn.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this._phGroupGridColumn.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._phGroupGridColumn.AppearanceCell.Options.UseBackColor = true;
            this._phGroupGridColumn.AppearanceCell.Options.UseForeColor = true;
            this._phGroupGridColumn.AutoFillDown = true;
            this._phGroupGridColumn.Caption = "Фарм. группа";
            this._phGroupGridColumn.ColumnEdit = this.repositoryItemLookUpEdit4;
            this._phGroupGridColumn.FieldName = "PhGroup665Id";
            this._phGroupGridColumn.Name = "_phGroupGridColumn";
            this._phGroupGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._phGroupGridColumn.OptionsColumn.FixedWidth = true;
            this._phGroupGridColumn.Visible = true;
            this._phGroupGridColumn.Width = 343;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name2")});
            this.repositoryItemLookUpEdit4.DataSource = this._pharmGroup655BindingSource;
            this.repositoryItemLookUpEdit4.DisplayMember = "Name";
            this.repositoryItemLookUpEdit4.DropDownRows = 10;
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.ShowFooter = false;
            this.repositoryItemLookUpEdit4.ShowHeader = false;
            this.repositoryItemLookUpEdit4.ValueMember = "Id";
            // 
            // _priceGridColumn
            // 
            this._priceGridColumn.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this._priceGridColumn.AppearanceCell.Options.UseForeColor = true;
            this._priceGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this._priceGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._priceGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._priceGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._priceGridColumn.AutoFillDown = true;
            this._priceGridColumn.Caption = "Цена";
            this._priceGridColumn.DisplayFormat.FormatString = "{0:c2}";
            this._priceGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._priceGridColumn.FieldName = "Price";
            this._priceGridColumn.Name = "_priceGridColumn";
            this._priceGridColumn.OptionsColumn.AllowEdit = false;
            this._priceGridColumn.OptionsColumn.AllowFocus = false;
            this._priceGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._priceGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._priceGridColumn.OptionsColumn.AllowMove = false;
            this._priceGridColumn.OptionsColumn.FixedWidth = true;
            this._priceGridColumn.OptionsColumn.ReadOnly = true;
            this._priceGridColumn.OptionsFilter.AllowFilter = false;
            this._priceGridColumn.Visible = true;
            this._priceGridColumn.Width = 104;
            // 
            // _countToPurchaceGridColumn
            // 
            this._countToPurchaceGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this._countToPurchaceGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._countToPurchaceGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._countToPurchaceGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._countToPurchaceGridColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._countToPurchaceGridColumn.AutoFillDown = true;
            this._countToPurchaceGridColumn.Caption = "Кол-во для закупки";
            this._countToPurchaceGridColumn.ColumnEdit = this.repositoryItemCalcEdit2;
            this._countToPurchaceGridColumn.DisplayFormat.FormatString = "n2";
            this._countToPurchaceGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countToPurchaceGridColumn.FieldName = "CountToPurchases";
            this._countToPurchaceGridColumn.Name = "_countToPurchaceGridColumn";
            this._countToPurchaceGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._countToPurchaceGridColumn.OptionsColumn.AllowMove = false;
            this._countToPurchaceGridColumn.OptionsColumn.FixedWidth = true;
            this._countToPurchaceGridColumn.OptionsFilter.AllowFilter = false;
            this._countToPurchaceGridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._countToPurchaceGridColumn.Visible = true;
            this._countToPurchaceGridColumn.Width = 103;
            // 
            // _countGridColumn
            // 
            this._countGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this._countGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._countGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._countGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._countGridColumn.AutoFillDown = true;
            this._countGridColumn.Caption = "Заявленное кол-во";
            this._countGridColumn.DisplayFormat.FormatString = "n2";
            this._countGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countGridColumn.FieldName = "Count";
            this._countGridColumn.Name = "_countGridColumn";
            this._countGridColumn.OptionsColumn.AllowEdit = false;
            this._countGridColumn.OptionsColumn.AllowFocus = false;
            this._countGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._countGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._countGridColumn.OptionsColumn.AllowMove = false;
            this._countGridColumn.OptionsColumn.FixedWidth = true;
            this._countGridColumn.OptionsColumn.ReadOnly = true;
            this._countGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this._countGridColumn.OptionsFilter.AllowFilter = false;
            this._countGridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._countGridColumn.Visible = true;
            this._countGridColumn.Width = 166;
            // 
            // _countInPurchaseGridColumn
            // 
            this._countInPurchaseGridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this._countInPurchaseGridColumn.AppearanceCell.BackColor2 = System.Drawing.Color.Khaki;
            this._countInPurchaseGridColumn.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._countInPurchaseGridColumn.AppearanceCell.Options.UseBackColor = true;
            this._countInPurchaseGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this._countInPurchaseGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._countInPurchaseGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._countInPurchaseGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._countInPurchaseGridColumn.AutoFillDown = true;
            this._countInPurchaseGridColumn.Caption = "Распределенное кол-во";
            this._countInPurchaseGridColumn.DisplayFormat.FormatString = "{0:n2}";
            this._countInPurchaseGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countInPurchaseGridColumn.FieldName = "CountInPurchases";
            this._countInPurchaseGridColumn.Name = "_countInPurchaseGridColumn";
            this._countInPurchaseGridColumn.OptionsColumn.AllowEdit = false;
            this._countInPurchaseGridColumn.OptionsColumn.AllowFocus = false;
            this._countInPurchaseGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._countInPurchaseGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._countInPurchaseGridColumn.OptionsColumn.AllowMove = false;
            this._countInPurchaseGridColumn.OptionsColumn.AllowShowHide = false;
            this._countInPurchaseGridColumn.OptionsColumn.FixedWidth = true;
            this._countInPurchaseGridColumn.OptionsColumn.ReadOnly = true;
            this._countInPurchaseGridColumn.OptionsFilter.AllowFilter = false;
            this._countInPurchaseGridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._countInPurchaseGridColumn.Visible = true;
            this._countInPurchaseGridColumn.Width = 133;
            // 
            // _summBandedGridColumn
            // 
            this._summBandedGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this._summBandedGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._summBandedGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._summBandedGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._summBandedGridColumn.AutoFillDown = true;
            this._summBandedGridColumn.Caption = "Итого";
            this._summBandedGridColumn.DisplayFormat.FormatString = "{0:c2}";
            this._summBandedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._summBandedGridColumn.FieldName = "_summBandedGridColumn";
            this._summBandedGridColumn.Name = "_summBandedGridColumn";
            this._summBandedGridColumn.OptionsColumn.AllowEdit = false;
            this._summBandedGridColumn.OptionsColumn.AllowFocus = false;
            this._summBandedGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._summBandedGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._summBandedGridColumn.OptionsColumn.AllowMove = false;
            this._summBandedGridColumn.OptionsColumn.FixedWidth = true;
            this._summBandedGridColumn.OptionsColumn.ReadOnly = true;
            this._summBandedGridColumn.OptionsFilter.AllowFilter = false;
            this._summBandedGridColumn.SummaryItem.DisplayFormat = "{0:c2}";
            this._summBandedGridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._summBandedGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._summBandedGridColumn.Visible = true;
            this._summBandedGridColumn.Width = 108;
            // 
            // _summInPurchasebandedGridColumn
            // 
            this._summInPurchasebandedGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this._summInPurchasebandedGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._summInPurchasebandedGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._summInPurchasebandedGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._summInPurchasebandedGridColumn.AutoFillDown = true;
            this._summInPurchasebandedGridColumn.Caption = "Итого в закупку";
            this._summInPurchasebandedGridColumn.DisplayFormat.FormatString = "{0:c2}";
            this._summInPurchasebandedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._summInPurchasebandedGridColumn.FieldName = "_summInPurchasebandedGridColumn";
            this._summInPurchasebandedGridColumn.Name = "_summInPurchasebandedGridColumn";
            this._summInPurchasebandedGridColumn.OptionsColumn.AllowEdit = false;
            this._summInPurchasebandedGridColumn.OptionsColumn.AllowFocus = false;
            this._summInPurchasebandedGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._summInPurchasebandedGridColumn.OptionsColumn.AllowMove = false;
            this._summInPurchasebandedGridColumn.OptionsColumn.FixedWidth = true;
            this._summInPurchasebandedGridColumn.OptionsColumn.ReadOnly = true;
            this._summInPurchasebandedGridColumn.OptionsFilter.AllowFilter = false;
            this._summInPurchasebandedGridColumn.RowIndex = 1;
            this._summInPurchasebandedGridColumn.SummaryItem.DisplayFormat = "{0:c2}";
            this._summInPurchasebandedGridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._summInPurchasebandedGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._summInPurchasebandedGridColumn.Visible = true;
            // 
            // _validColumn
            // 
            this._validColumn.AutoFillDown = true;
            this._validColumn.Caption = "_validColumn";
            this._validColumn.FieldName = "IsValid";
            this._validColumn.Name = "_validColumn";
            // 
            // journal2
            // 
            this.journal2.CanAddJournalElement = false;
            this.journal2.DeleteVisible = false;
            this.journal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journal2.IsSearchPanelVisible = false;
            this.journal2.JournalSearch = null;
            this.journal2.Location = new System.Drawing.Point(3, 228);
            this.journal2.MultiSelect = false;
            this.journal2.Name = "journal2";
            this.journal2.ShowBindingNavigator = false;
            this.journal2.ShowGroupPanel = false;
            this.journal2.Size = new System.Drawing.Size(669, 150);
            this.journal2.TabIndex = 1;
            this.journal2.Visible = false;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.journal1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(681, 460);
            this.xtraTabPage3.Text = "Связанные закупки";
            // 
            // journal1
            // 
            this.journal1.CanAddJournalElement = false;
            this.journal1.DeleteVisible = false;
            this.journal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journal1.IsSearchPanelVisible = false;
            this.journal1.JournalSearch = null;
            this.journal1.Location = new System.Drawing.Point(0, 0);
            this.journal1.MultiSelect = false;
            this.journal1.Name = "journal1";
            this.journal1.ShowBindingNavigator = false;
            this.journal1.ShowGroupPanel = true;
            this.journal1.Size = new System.Drawing.Size(681, 460);
            this.journal1.TabIndex = 0;
            // 
            // _summaryOrderBindingSource
            // 
            this._summaryOrderBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.SummaryOrder);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(193, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "-ое полугодие";
            // 
            // label2
            // 
            this.label2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._summaryOrderBindingSource, "Year", true));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(284, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 24);
            this.label2.TabIndex = 5;
            this.label2.Text = "<нет>";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(358, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "года";
            // 
            // label4
            // 
            this.label4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._summaryOrderBindingSource, "HalfYear", true));
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(144, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 24);
            this.label4.TabIndex = 5;
            this.label4.Text = "<нет>";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(7, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(201, 18);
            this.label5.TabIndex = 5;
            this.label5.Text = "Источник финансирования:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._summaryOrderBindingSource, "BudgetStr", true));
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(210, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "<нет>";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton1.Location = new System.Drawing.Point(5, 550);
            this.simpleButton1.LookAndFeel.SkinName = "Lilian";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "Сохранить";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // _createPurchaseSimpleButton
            // 
            this._createPurchaseSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._createPurchaseSimpleButton.Enabled = false;
            this._createPurchaseSimpleButton.Location = new System.Drawing.Point(86, 550);
            this._createPurchaseSimpleButton.LookAndFeel.SkinName = "Lilian";
            this._createPurchaseSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._createPurchaseSimpleButton.Name = "_createPurchaseSimpleButton";
            this._createPurchaseSimpleButton.Size = new System.Drawing.Size(147, 23);
            this._createPurchaseSimpleButton.TabIndex = 9;
            this._createPurchaseSimpleButton.Text = "Сформировать закупку";
            this._createPurchaseSimpleButton.Click += new System.EventHandler(this._createPurchaseSimpleButton_Click);
            // 
            // _printButton
            // 
            this._printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._printButton.Location = new System.Drawing.Point(532, 550);
            this._printButton.LookAndFeel.SkinName = "Lilian";
            this._printButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(75, 23);
            this._printButton.TabIndex = 9;
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this._selectedGridColumn);
            this.gridBand2.Columns.Add(this._numberGridColumn);
            this.gridBand2.MinWidth = 20;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.OptionsBand.AllowPress = false;
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.OptionsBand.ShowCaption = false;
            this.gridBand2.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand2.Width = 121;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3";
            this.gridBand3.Columns.Add(this._mnnGridColumn);
            this.gridBand3.Columns.Add(this._phGroupGridColumn);
            this.gridBand3.MinWidth = 20;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.AllowMove = false;
            this.gridBand3.OptionsBand.AllowPress = false;
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.OptionsBand.ShowCaption = false;
            this.gridBand3.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand3.Width = 703;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand4";
            this.gridBand4.Columns.Add(this._priceGridColumn);
            this.gridBand4.Columns.Add(this._countToPurchaceGridColumn);
            this.gridBand4.MinWidth = 20;
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.OptionsBand.AllowMove = false;
            this.gridBand4.OptionsBand.AllowPress = false;
            this.gridBand4.OptionsBand.FixedWidth = true;
            this.gridBand4.OptionsBand.ShowCaption = false;
            this.gridBand4.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand4.Width = 207;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this._countGridColumn);
            this.gridBand1.Columns.Add(this._countInPurchaseGridColumn);
            this.gridBand1.MinWidth = 20;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.AllowMove = false;
            this.gridBand1.OptionsBand.AllowPress = false;
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.OptionsBand.ShowCaption = false;
            this.gridBand1.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand1.Width = 299;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBand5";
            this.gridBand5.Columns.Add(this._summBandedGridColumn);
            this.gridBand5.Columns.Add(this._summInPurchasebandedGridColumn);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.OptionsBand.ShowCaption = false;
            this.gridBand5.Width = 108;
            // 
            // SummaryOrderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.yearLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this._createPurchaseSimpleButton);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Name = "SummaryOrderPanel";
            this.Size = new System.Drawing.Size(691, 576);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupNameBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroup655BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryPivotGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryOrderPositionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lpuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._selectedPriceButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedMnnEdit.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxSummPurchaseCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryOrderToPurchaseBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._summaryOrderBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraPivotGrid.PivotGridControl _summaryPivotGridControl;
        private System.Windows.Forms.BindingSource _drugGroupNameBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroup655BindingSource;
        private System.Windows.Forms.BindingSource _lpuBindingSource;
        private System.Windows.Forms.BindingSource _summaryOrderPositionsBindingSource;
        private DevExpress.XtraPivotGrid.PivotGridField _lpuPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField _drugGroupPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField _pharmGroupPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField _countPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField _pricePivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField _summPivotGridField;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.Label yearLabel;
        private System.Windows.Forms.BindingSource _summaryOrderBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraPivotGrid.PivotGridField _remainsPivotGridField;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.MemoEdit _selectedMnnEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource _summaryOrderToPurchaseBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _selectedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _mnnGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countToPurchaceGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countInPurchaseGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _phGroupGridColumn;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton _createPurchaseSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _selectAllSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _deselectAllSimpleButton;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summBandedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summInPurchasebandedGridColumn;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton _autoSetSumSimpleButton;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CalcEdit _maxSummPurchaseCalcEdit;
        private DevExpress.XtraEditors.CalcEdit _selectedPriceButtonEdit;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _validColumn;
        private Controls.Journal journal1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private Controls.Journal journal2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
    }
}
