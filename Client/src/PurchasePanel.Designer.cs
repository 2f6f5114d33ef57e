namespace Client
{
	partial class PurchasePanel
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
			System.Windows.Forms.Label auctionNumberLabel;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label6;
			System.Windows.Forms.Label label10;
			System.Windows.Forms.Label label4;
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.label7 = new System.Windows.Forms.Label();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this._saveButton = new DevExpress.XtraEditors.SimpleButton();
			this._purchaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._drugGroupsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._contractorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._purchaseTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this._purchaseTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this._purchasePositionViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._purchasePositionGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
			this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colPositionNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colLotNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colDrugId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this._drugNamePopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
			this._drugFilterTextEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.treeList1 = new DevExpress.XtraTreeList.TreeList();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colContractorId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this._contractorLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colPurchasedCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this._summColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colInvoiceCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this._summReal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this._dosagePackingPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._halfYearComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this._purchaseTotalSummTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._protocolNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._printButton = new DevExpress.XtraEditors.SimpleButton();
			auctionNumberLabel = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label10 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._purchaseBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._drugGroupsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contractorsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._purchaseTypeLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._purchaseTypeBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._purchasePositionViewBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._purchasePositionGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._drugNamePopupContainerEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
			this.popupContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._drugFilterTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._contractorLookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dosagePackingPopupContainerEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._halfYearComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._purchaseTotalSummTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._protocolNumberTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// auctionNumberLabel
			// 
			auctionNumberLabel.AutoSize = true;
			auctionNumberLabel.Location = new System.Drawing.Point(403, 53);
			auctionNumberLabel.Name = "auctionNumberLabel";
			auctionNumberLabel.Size = new System.Drawing.Size(77, 13);
			auctionNumberLabel.TabIndex = 16;
			auctionNumberLabel.Text = "№ протокола:";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(97, 14);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(19, 13);
			label1.TabIndex = 23;
			label1.Text = "за";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(166, 14);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(59, 13);
			label2.TabIndex = 23;
			label2.Text = "полугодие";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(292, 14);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(30, 13);
			label3.TabIndex = 23;
			label3.Text = "года";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(15, 53);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(50, 13);
			label6.TabIndex = 25;
			label6.Text = "Бюджет:";
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(15, 79);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(73, 13);
			label10.TabIndex = 30;
			label10.Text = "Вид закупки:";
			// 
			// label4
			// 
			label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(7, 478);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(88, 13);
			label4.TabIndex = 16;
			label4.Text = "Сумма закупки:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label7.Location = new System.Drawing.Point(10, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(77, 20);
			this.label7.TabIndex = 1;
			this.label7.Text = "Закупка";
			// 
			// simpleButton1
			// 
			this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton1.Location = new System.Drawing.Point(617, 508);
			this.simpleButton1.LookAndFeel.SkinName = "Blue";
			this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 8;
			this.simpleButton1.Text = "Закрыть";
			this.simpleButton1.Click += new System.EventHandler(this.button1_Click);
			// 
			// _saveButton
			// 
			this._saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._saveButton.Location = new System.Drawing.Point(10, 508);
			this._saveButton.LookAndFeel.SkinName = "Blue";
			this._saveButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._saveButton.Name = "_saveButton";
			this._saveButton.Size = new System.Drawing.Size(75, 23);
			this._saveButton.TabIndex = 7;
			this._saveButton.Text = "Сохранить";
			this._saveButton.Click += new System.EventHandler(this.button2_Click);
			// 
			// _purchaseBindingSource
			// 
			this._purchaseBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Purchase);
			// 
			// _drugGroupsBindingSource
			// 
			this._drugGroupsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugGroup);
			// 
			// _budgetLookUpEdit
			// 
			this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Budget", true));
			this._budgetLookUpEdit.Location = new System.Drawing.Point(90, 50);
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
			this._budgetLookUpEdit.Size = new System.Drawing.Size(287, 20);
			this._budgetLookUpEdit.TabIndex = 2;
			this._budgetLookUpEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this._budgetLookUpEdit_EditValueChanging);
			// 
			// _budgetBindingSource
			// 
			this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
			// 
			// _contractorsBindingSource
			// 
			this._contractorsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
			// 
			// _purchaseTypeLookUpEdit
			// 
			this._purchaseTypeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "PurchaseTypeId", true));
			this._purchaseTypeLookUpEdit.Location = new System.Drawing.Point(90, 76);
			this._purchaseTypeLookUpEdit.Name = "_purchaseTypeLookUpEdit";
			this._purchaseTypeLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
			this._purchaseTypeLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this._purchaseTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._purchaseTypeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
			this._purchaseTypeLookUpEdit.Properties.DataSource = this._purchaseTypeBindingSource;
			this._purchaseTypeLookUpEdit.Properties.DisplayMember = "Name";
			this._purchaseTypeLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
			this._purchaseTypeLookUpEdit.Properties.NullText = "";
			this._purchaseTypeLookUpEdit.Properties.ShowFooter = false;
			this._purchaseTypeLookUpEdit.Properties.ShowHeader = false;
			this._purchaseTypeLookUpEdit.Properties.ValueMember = "Id";
			this._purchaseTypeLookUpEdit.Size = new System.Drawing.Size(287, 20);
			this._purchaseTypeLookUpEdit.TabIndex = 3;
			// 
			// _purchaseTypeBindingSource
			// 
			this._purchaseTypeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PurchaseType);
			// 
			// gridControl1
			// 
			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl1.DataSource = this._purchasePositionViewBindingSource;
			this.gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.First.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.gridControl1.Location = new System.Drawing.Point(0, 102);
			this.gridControl1.MainView = this._purchasePositionGridView;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._contractorLookUpEdit,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit5,
            this.repositoryItemTextEdit7,
            this._drugNamePopupContainerEdit,
            this._dosagePackingPopupContainerEdit});
			this.gridControl1.Size = new System.Drawing.Size(707, 367);
			this.gridControl1.TabIndex = 5;
			this.gridControl1.UseEmbeddedNavigator = true;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._purchasePositionGridView});
			// 
			// _purchasePositionViewBindingSource
			// 
			this._purchasePositionViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PurchasePositionView);
			this._purchasePositionViewBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this._purchasePositionBindingSource_ListChanged);
			// 
			// _purchasePositionGridView
			// 
			this._purchasePositionGridView.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(182, 182, 182);
			this._purchasePositionGridView.Appearance.BandPanel.BorderColor = System.Drawing.Color.FromArgb(182, 182, 182);
			this._purchasePositionGridView.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._purchasePositionGridView.Appearance.BandPanel.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.BandPanel.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.BandPanel.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.BandPanel.Options.UseFont = true;
			this._purchasePositionGridView.Appearance.BandPanel.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.BandPanelBackground.BackColor = System.Drawing.Color.FromArgb(88, 140, 195);
			this._purchasePositionGridView.Appearance.BandPanelBackground.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(212, 212, 212);
			this._purchasePositionGridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
			this._purchasePositionGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this._purchasePositionGridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(223, 223, 223);
			this._purchasePositionGridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this._purchasePositionGridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
			this._purchasePositionGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
			this._purchasePositionGridView.Appearance.Empty.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
			this._purchasePositionGridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
			this._purchasePositionGridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this._purchasePositionGridView.Appearance.EvenRow.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.EvenRow.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
			this._purchasePositionGridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(118, 170, 225);
			this._purchasePositionGridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
			this._purchasePositionGridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this._purchasePositionGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(28, 80, 135);
			this._purchasePositionGridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(212, 208, 200);
			this._purchasePositionGridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this._purchasePositionGridView.Appearance.FilterPanel.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.FilterPanel.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
			this._purchasePositionGridView.Appearance.FixedLine.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
			this._purchasePositionGridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.FocusedCell.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.FocusedCell.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Gray;
			this._purchasePositionGridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.Gray;
			this._purchasePositionGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.FocusedRow.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.FocusedRow.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.FooterPanel.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.FooterPanel.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.GroupButton.BackColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.GroupButton.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.GroupButton.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.GroupButton.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(202, 202, 202);
			this._purchasePositionGridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(202, 202, 202);
			this._purchasePositionGridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.GroupFooter.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.GroupFooter.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
			this._purchasePositionGridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._purchasePositionGridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.GroupPanel.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.GroupPanel.Options.UseFont = true;
			this._purchasePositionGridView.Appearance.GroupPanel.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.GroupRow.BackColor = System.Drawing.Color.Gray;
			this._purchasePositionGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.GroupRow.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.GroupRow.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
			this._purchasePositionGridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this._purchasePositionGridView.Appearance.HeaderPanel.Options.UseFont = true;
			this._purchasePositionGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.FromArgb(98, 150, 205);
			this._purchasePositionGridView.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
			this._purchasePositionGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(212, 208, 200);
			this._purchasePositionGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.HorzLine.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this._purchasePositionGridView.Appearance.OddRow.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.OddRow.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.Preview.BackColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.Preview.ForeColor = System.Drawing.Color.Navy;
			this._purchasePositionGridView.Appearance.Preview.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.Preview.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.Row.BackColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this._purchasePositionGridView.Appearance.Row.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.Row.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(243, 243, 243);
			this._purchasePositionGridView.Appearance.RowSeparator.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(10, 10, 138);
			this._purchasePositionGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
			this._purchasePositionGridView.Appearance.SelectedRow.Options.UseBackColor = true;
			this._purchasePositionGridView.Appearance.SelectedRow.Options.UseForeColor = true;
			this._purchasePositionGridView.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
			this._purchasePositionGridView.Appearance.VertLine.Options.UseBackColor = true;
			this._purchasePositionGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand6,
            this.gridBand4,
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
			this._purchasePositionGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colContractorId,
            this.colDrugId,
            this.colPurchasedCount,
            this.colPrice,
            this.colInvoiceCount,
            this._summColumn,
            this._summReal,
            this.colLotNumber,
            this.colPositionNumber});
			this._purchasePositionGridView.GridControl = this.gridControl1;
			this._purchasePositionGridView.Name = "_purchasePositionGridView";
			this._purchasePositionGridView.OptionsCustomization.AllowFilter = false;
			this._purchasePositionGridView.OptionsNavigation.EnterMoveNextColumn = true;
			this._purchasePositionGridView.OptionsView.EnableAppearanceEvenRow = true;
			this._purchasePositionGridView.OptionsView.EnableAppearanceOddRow = true;
			this._purchasePositionGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this._purchasePositionGridView.OptionsView.ShowFooter = true;
			this._purchasePositionGridView.OptionsView.ShowGroupPanel = false;
			this._purchasePositionGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPositionNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
			this._purchasePositionGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.advBandedGridView1_CustomUnboundColumnData);
			this._purchasePositionGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.advBandedGridView1_FocusedColumnChanged);
			this._purchasePositionGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.advBandedGridView1_CellValueChanged);
			this._purchasePositionGridView.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.advBandedGridView1_InvalidValueException);
			this._purchasePositionGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.advBandedGridView1_InitNewRow);
			this._purchasePositionGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.advBandedGridView1_ValidateRow);
			// 
			// gridBand6
			// 
			this.gridBand6.Caption = "№";
			this.gridBand6.Columns.Add(this.colPositionNumber);
			this.gridBand6.Name = "gridBand6";
			this.gridBand6.Width = 54;
			// 
			// colPositionNumber
			// 
			this.colPositionNumber.AppearanceCell.Options.UseTextOptions = true;
			this.colPositionNumber.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colPositionNumber.AppearanceHeader.Options.UseTextOptions = true;
			this.colPositionNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colPositionNumber.AutoFillDown = true;
			this.colPositionNumber.Caption = "№ п/п";
			this.colPositionNumber.FieldName = "PositionNumber";
			this.colPositionNumber.Name = "colPositionNumber";
			this.colPositionNumber.OptionsColumn.AllowEdit = false;
			this.colPositionNumber.OptionsColumn.AllowFocus = false;
			this.colPositionNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colPositionNumber.OptionsColumn.AllowIncrementalSearch = false;
			this.colPositionNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colPositionNumber.OptionsColumn.AllowMove = false;
			this.colPositionNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colPositionNumber.OptionsColumn.FixedWidth = true;
			this.colPositionNumber.OptionsColumn.ReadOnly = true;
			this.colPositionNumber.Visible = true;
			this.colPositionNumber.Width = 54;
			// 
			// gridBand4
			// 
			this.gridBand4.Caption = "Лот";
			this.gridBand4.Columns.Add(this.colLotNumber);
			this.gridBand4.Name = "gridBand4";
			this.gridBand4.Width = 75;
			// 
			// colLotNumber
			// 
			this.colLotNumber.AutoFillDown = true;
			this.colLotNumber.Caption = "№ лота";
			this.colLotNumber.FieldName = "LotNumber";
			this.colLotNumber.Name = "colLotNumber";
			this.colLotNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colLotNumber.OptionsColumn.AllowIncrementalSearch = false;
			this.colLotNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colLotNumber.OptionsColumn.AllowMove = false;
			this.colLotNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colLotNumber.OptionsColumn.FixedWidth = true;
			this.colLotNumber.Visible = true;
			// 
			// gridBand1
			// 
			this.gridBand1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.gridBand1.AppearanceHeader.Options.UseFont = true;
			this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridBand1.Caption = "ЛС";
			this.gridBand1.Columns.Add(this.colDrugId);
			this.gridBand1.Columns.Add(this.colContractorId);
			this.gridBand1.Name = "gridBand1";
			this.gridBand1.Width = 420;
			// 
			// colDrugId
			// 
			this.colDrugId.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.colDrugId.AppearanceCell.Options.UseFont = true;
			this.colDrugId.Caption = "МНН (дозировка / фасовка)";
			this.colDrugId.ColumnEdit = this._drugNamePopupContainerEdit;
			this.colDrugId.FieldName = "DrugGroupId";
			this.colDrugId.Name = "colDrugId";
			this.colDrugId.OptionsColumn.AllowIncrementalSearch = false;
			this.colDrugId.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colDrugId.OptionsColumn.AllowMove = false;
			this.colDrugId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDrugId.OptionsColumn.FixedWidth = true;
			this.colDrugId.Visible = true;
			this.colDrugId.Width = 327;
			// 
			// _drugNamePopupContainerEdit
			// 
			this._drugNamePopupContainerEdit.AutoHeight = false;
			this._drugNamePopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._drugNamePopupContainerEdit.Name = "_drugNamePopupContainerEdit";
			this._drugNamePopupContainerEdit.PopupControl = this.popupContainerControl1;
			this._drugNamePopupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this._certificatePopupContainerEdit_QueryDisplayText);
			this._drugNamePopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this._certificatePopupContainerEdit_QueryResultValue);
			this._drugNamePopupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this._drugNamePopupContainerEdit_QueryPopUp);
			// 
			// popupContainerControl1
			// 
			this.popupContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.popupContainerControl1.Controls.Add(this._drugFilterTextEdit);
			this.popupContainerControl1.Controls.Add(this.label5);
			this.popupContainerControl1.Controls.Add(this.treeList1);
			this.popupContainerControl1.Location = new System.Drawing.Point(90, 266);
			this.popupContainerControl1.Name = "popupContainerControl1";
			this.popupContainerControl1.Size = new System.Drawing.Size(530, 203);
			this.popupContainerControl1.TabIndex = 34;
			// 
			// _drugFilterTextEdit
			// 
			this._drugFilterTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this._drugFilterTextEdit.Location = new System.Drawing.Point(49, 7);
			this._drugFilterTextEdit.Name = "_drugFilterTextEdit";
			this._drugFilterTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Найти далее", null, null, true)});
			this._drugFilterTextEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEdit3_Properties_ButtonClick);
			this._drugFilterTextEdit.Size = new System.Drawing.Size(478, 20);
			this._drugFilterTextEdit.TabIndex = 0;
			this._drugFilterTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit3_KeyUp);
			this._drugFilterTextEdit.TextChanged += new System.EventHandler(this.textEdit3_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(4, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(39, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Поиск";
			// 
			// treeList1
			// 
			this.treeList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.treeListColumn1});
			this.treeList1.DataSource = this._drugGroupsBindingSource;
			this.treeList1.KeyFieldName = "GroupId";
			this.treeList1.Location = new System.Drawing.Point(0, 33);
			this.treeList1.Name = "treeList1";
			this.treeList1.OptionsSelection.InvertSelection = true;
			this.treeList1.OptionsSelection.UseIndicatorForSelection = true;
			this.treeList1.ParentFieldName = "";
			this.treeList1.Size = new System.Drawing.Size(530, 170);
			this.treeList1.TabIndex = 1;
			this.treeList1.DoubleClick += new System.EventHandler(this._certificateJournal_JournalDoubleClick);
			// 
			// colName
			// 
			this.colName.Caption = "Наименование";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.OptionsColumn.ReadOnly = true;
			this.colName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			this.colName.Width = 423;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "ЖВНЛС";
			this.treeListColumn1.CustomizationCaption = "ЖВНЛС";
			this.treeListColumn1.FieldName = "IsEssential";
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.Visible = true;
			this.treeListColumn1.VisibleIndex = 1;
			this.treeListColumn1.Width = 86;
			// 
			// colContractorId
			// 
			this.colContractorId.Caption = "Поставщик";
			this.colContractorId.ColumnEdit = this._contractorLookUpEdit;
			this.colContractorId.FieldName = "ContractorId";
			this.colContractorId.Name = "colContractorId";
			this.colContractorId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.colContractorId.OptionsColumn.AllowIncrementalSearch = false;
			this.colContractorId.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colContractorId.OptionsColumn.AllowMove = false;
			this.colContractorId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colContractorId.OptionsColumn.FixedWidth = true;
			this.colContractorId.RowIndex = 1;
			this.colContractorId.Visible = true;
			this.colContractorId.Width = 420;
			// 
			// _contractorLookUpEdit
			// 
			this._contractorLookUpEdit.AutoHeight = false;
			this._contractorLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._contractorLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LegalAddress", "Юр. адрес")});
			this._contractorLookUpEdit.DataSource = this._contractorsBindingSource;
			this._contractorLookUpEdit.DisplayMember = "FullName";
			this._contractorLookUpEdit.Name = "_contractorLookUpEdit";
			this._contractorLookUpEdit.ValueMember = "Id";
			// 
			// gridBand2
			// 
			this.gridBand2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.gridBand2.AppearanceHeader.Options.UseFont = true;
			this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridBand2.Caption = "Закупка";
			this.gridBand2.Columns.Add(this.colPurchasedCount);
			this.gridBand2.Columns.Add(this.colPrice);
			this.gridBand2.Columns.Add(this._summColumn);
			this.gridBand2.Name = "gridBand2";
			this.gridBand2.Width = 263;
			// 
			// colPurchasedCount
			// 
			this.colPurchasedCount.AppearanceCell.Options.UseTextOptions = true;
			this.colPurchasedCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colPurchasedCount.AppearanceHeader.Options.UseTextOptions = true;
			this.colPurchasedCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colPurchasedCount.AutoFillDown = true;
			this.colPurchasedCount.Caption = "Количество";
			this.colPurchasedCount.ColumnEdit = this.repositoryItemTextEdit5;
			this.colPurchasedCount.DisplayFormat.FormatString = "{0:n2}";
			this.colPurchasedCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPurchasedCount.FieldName = "Count";
			this.colPurchasedCount.Name = "colPurchasedCount";
			this.colPurchasedCount.OptionsColumn.AllowIncrementalSearch = false;
			this.colPurchasedCount.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colPurchasedCount.OptionsColumn.AllowMove = false;
			this.colPurchasedCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colPurchasedCount.OptionsColumn.FixedWidth = true;
			this.colPurchasedCount.Visible = true;
			this.colPurchasedCount.Width = 85;
			// 
			// repositoryItemTextEdit5
			// 
			this.repositoryItemTextEdit5.AutoHeight = false;
			this.repositoryItemTextEdit5.Mask.EditMask = "[0-9]*";
			this.repositoryItemTextEdit5.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
			// 
			// colPrice
			// 
			this.colPrice.AppearanceCell.Options.UseTextOptions = true;
			this.colPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
			this.colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colPrice.AutoFillDown = true;
			this.colPrice.Caption = "Цена";
			this.colPrice.ColumnEdit = this.repositoryItemTextEdit3;
			this.colPrice.DisplayFormat.FormatString = "{0:n2}";
			this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPrice.FieldName = "Price";
			this.colPrice.Name = "colPrice";
			this.colPrice.OptionsColumn.AllowIncrementalSearch = false;
			this.colPrice.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colPrice.OptionsColumn.AllowMove = false;
			this.colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colPrice.OptionsColumn.FixedWidth = true;
			this.colPrice.Visible = true;
			this.colPrice.Width = 76;
			// 
			// repositoryItemTextEdit3
			// 
			this.repositoryItemTextEdit3.AutoHeight = false;
			this.repositoryItemTextEdit3.Mask.EditMask = "n2";
			this.repositoryItemTextEdit3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
			// 
			// _summColumn
			// 
			this._summColumn.AppearanceCell.Options.UseTextOptions = true;
			this._summColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this._summColumn.AppearanceHeader.Options.UseTextOptions = true;
			this._summColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this._summColumn.AutoFillDown = true;
			this._summColumn.Caption = "Сумма";
			this._summColumn.DisplayFormat.FormatString = "{0:n2}";
			this._summColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this._summColumn.FieldName = "_summColumn";
			this._summColumn.Name = "_summColumn";
			this._summColumn.OptionsColumn.AllowEdit = false;
			this._summColumn.OptionsColumn.AllowFocus = false;
			this._summColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this._summColumn.OptionsColumn.AllowIncrementalSearch = false;
			this._summColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this._summColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this._summColumn.OptionsColumn.FixedWidth = true;
			this._summColumn.OptionsColumn.ReadOnly = true;
			this._summColumn.SummaryItem.DisplayFormat = "{0:n2}";
			this._summColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this._summColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			this._summColumn.Visible = true;
			this._summColumn.Width = 102;
			// 
			// gridBand3
			// 
			this.gridBand3.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.gridBand3.AppearanceHeader.Options.UseFont = true;
			this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridBand3.Caption = "Получено";
			this.gridBand3.Columns.Add(this.colInvoiceCount);
			this.gridBand3.Columns.Add(this._summReal);
			this.gridBand3.Name = "gridBand3";
			this.gridBand3.Width = 218;
			// 
			// colInvoiceCount
			// 
			this.colInvoiceCount.AppearanceCell.Options.UseTextOptions = true;
			this.colInvoiceCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colInvoiceCount.AppearanceHeader.Options.UseTextOptions = true;
			this.colInvoiceCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colInvoiceCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.colInvoiceCount.AutoFillDown = true;
			this.colInvoiceCount.Caption = "Количество в поставках";
			this.colInvoiceCount.ColumnEdit = this.repositoryItemTextEdit7;
			this.colInvoiceCount.FieldName = "InvoiceCount";
			this.colInvoiceCount.Name = "colInvoiceCount";
			this.colInvoiceCount.OptionsColumn.AllowEdit = false;
			this.colInvoiceCount.OptionsColumn.AllowFocus = false;
			this.colInvoiceCount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colInvoiceCount.OptionsColumn.AllowIncrementalSearch = false;
			this.colInvoiceCount.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colInvoiceCount.OptionsColumn.AllowMove = false;
			this.colInvoiceCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colInvoiceCount.OptionsColumn.FixedWidth = true;
			this.colInvoiceCount.OptionsColumn.ReadOnly = true;
			this.colInvoiceCount.Visible = true;
			this.colInvoiceCount.Width = 104;
			// 
			// repositoryItemTextEdit7
			// 
			this.repositoryItemTextEdit7.AutoHeight = false;
			this.repositoryItemTextEdit7.DisplayFormat.FormatString = "{0:n2}";
			this.repositoryItemTextEdit7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit7.Mask.EditMask = "[0-9]*";
			this.repositoryItemTextEdit7.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
			// 
			// _summReal
			// 
			this._summReal.AppearanceCell.Options.UseTextOptions = true;
			this._summReal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this._summReal.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._summReal.AppearanceHeader.Options.UseTextOptions = true;
			this._summReal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this._summReal.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._summReal.AutoFillDown = true;
			this._summReal.Caption = "На общую сумму";
			this._summReal.FieldName = "TotalSum";
			this._summReal.Name = "_summReal";
			this._summReal.OptionsColumn.AllowEdit = false;
			this._summReal.OptionsColumn.AllowFocus = false;
			this._summReal.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this._summReal.OptionsColumn.AllowIncrementalSearch = false;
			this._summReal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this._summReal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this._summReal.OptionsColumn.FixedWidth = true;
			this._summReal.OptionsColumn.ReadOnly = true;
			this._summReal.Visible = true;
			this._summReal.Width = 114;
			// 
			// _dosagePackingPopupContainerEdit
			// 
			this._dosagePackingPopupContainerEdit.AutoHeight = false;
			this._dosagePackingPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._dosagePackingPopupContainerEdit.Name = "_dosagePackingPopupContainerEdit";
			this._dosagePackingPopupContainerEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			// 
			// _yearTextEdit
			// 
			this._yearTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Year", true));
			this._yearTextEdit.Location = new System.Drawing.Point(229, 11);
			this._yearTextEdit.Name = "_yearTextEdit";
			this._yearTextEdit.Properties.DisplayFormat.FormatString = "yyyy";
			this._yearTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this._yearTextEdit.Properties.Mask.EditMask = "yyyy";
			this._yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
			this._yearTextEdit.Size = new System.Drawing.Size(57, 20);
			this._yearTextEdit.TabIndex = 1;
			// 
			// _halfYearComboBoxEdit
			// 
			this._halfYearComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Quarter", true));
			this._halfYearComboBoxEdit.Location = new System.Drawing.Point(122, 11);
			this._halfYearComboBoxEdit.Name = "_halfYearComboBoxEdit";
			this._halfYearComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._halfYearComboBoxEdit.Properties.Items.AddRange(new object[] {
            "1",
            "2"});
			this._halfYearComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this._halfYearComboBoxEdit.Size = new System.Drawing.Size(44, 20);
			this._halfYearComboBoxEdit.TabIndex = 0;
			// 
			// _purchaseTotalSummTextEdit
			// 
			this._purchaseTotalSummTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._purchaseTotalSummTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "TotalSumm", true));
			this._purchaseTotalSummTextEdit.Location = new System.Drawing.Point(100, 475);
			this._purchaseTotalSummTextEdit.Name = "_purchaseTotalSummTextEdit";
			this._purchaseTotalSummTextEdit.Properties.DisplayFormat.FormatString = "{0:n2}";
			this._purchaseTotalSummTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this._purchaseTotalSummTextEdit.Properties.Mask.EditMask = "c2";
			this._purchaseTotalSummTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this._purchaseTotalSummTextEdit.Size = new System.Drawing.Size(137, 20);
			this._purchaseTotalSummTextEdit.TabIndex = 6;
			// 
			// _protocolNumberTextEdit
			// 
			this._protocolNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "AuctionNumber", true));
			this._protocolNumberTextEdit.Location = new System.Drawing.Point(486, 50);
			this._protocolNumberTextEdit.Name = "_protocolNumberTextEdit";
			this._protocolNumberTextEdit.Size = new System.Drawing.Size(206, 20);
			this._protocolNumberTextEdit.TabIndex = 4;
			// 
			// _printButton
			// 
			this._printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._printButton.Location = new System.Drawing.Point(91, 508);
			this._printButton.LookAndFeel.SkinName = "Blue";
			this._printButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._printButton.Name = "_printButton";
			this._printButton.Size = new System.Drawing.Size(75, 23);
			this._printButton.TabIndex = 8;
			this._printButton.Text = "Печать";
			this._printButton.Click += new System.EventHandler(this._printButton_Click);
			// 
			// PurchasePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.popupContainerControl1);
			this.Controls.Add(this._yearTextEdit);
			this.Controls.Add(this._halfYearComboBoxEdit);
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(label10);
			this.Controls.Add(this._purchaseTypeLookUpEdit);
			this.Controls.Add(label6);
			this.Controls.Add(this._budgetLookUpEdit);
			this.Controls.Add(label3);
			this.Controls.Add(label2);
			this.Controls.Add(label1);
			this.Controls.Add(this._purchaseTotalSummTextEdit);
			this.Controls.Add(label4);
			this.Controls.Add(this._protocolNumberTextEdit);
			this.Controls.Add(auctionNumberLabel);
			this.Controls.Add(this._printButton);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this._saveButton);
			this.Controls.Add(this.label7);
			this.Name = "PurchasePanel";
			this.Size = new System.Drawing.Size(707, 545);
			((System.ComponentModel.ISupportInitialize)(this._purchaseBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._drugGroupsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contractorsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._purchaseTypeLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._purchaseTypeBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._purchasePositionViewBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._purchasePositionGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._drugNamePopupContainerEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
			this.popupContainerControl1.ResumeLayout(false);
			this.popupContainerControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._drugFilterTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._contractorLookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dosagePackingPopupContainerEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._halfYearComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._purchaseTotalSummTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._protocolNumberTextEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label7;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.SimpleButton _saveButton;
		private System.Windows.Forms.BindingSource _purchaseBindingSource;
		private System.Windows.Forms.BindingSource _drugGroupsBindingSource;
		private System.Windows.Forms.BindingSource _budgetBindingSource;
		private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
		private System.Windows.Forms.BindingSource _contractorsBindingSource;
		private System.Windows.Forms.BindingSource _purchaseTypeBindingSource;
		private DevExpress.XtraEditors.LookUpEdit _purchaseTypeLookUpEdit;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _contractorLookUpEdit;
		private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _purchasePositionGridView;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDrugId;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractorId;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPurchasedCount;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
		private DevExpress.XtraEditors.TextEdit _yearTextEdit;
		private DevExpress.XtraEditors.ComboBoxEdit _halfYearComboBoxEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceCount;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _drugNamePopupContainerEdit;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraTreeList.TreeList treeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _dosagePackingPopupContainerEdit;
		private DevExpress.XtraEditors.TextEdit _purchaseTotalSummTextEdit;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summColumn;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summReal;
		private DevExpress.XtraEditors.TextEdit _protocolNumberTextEdit;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLotNumber;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPositionNumber;
		private System.Windows.Forms.Label label5;
		private DevExpress.XtraEditors.ButtonEdit _drugFilterTextEdit;
		private System.Windows.Forms.BindingSource _purchasePositionViewBindingSource;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraEditors.SimpleButton _printButton;
	}
}
