namespace Client
{
    partial class InvoiceWPPanel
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
            this._docDate = new Controls.MaskDateEdit();
            this._invoiceDocumentWPBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmaceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._acceptButton = new DevExpress.XtraEditors.SimpleButton();
            this._documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            this._documentGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._numberColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._codeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colContractor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPurchaseTypeId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.purchaseTypeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._purchaseTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._expirationDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colISN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colToLpuId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._toLpuLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._toLpuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCertificateNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceCreatedDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInputDocumentNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInputDocumentDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._priceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.priceItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._countColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._totalSumPriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.totalSumItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this._acceptedDateEdit = new Controls.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this._commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.budgetDivisionPanel1 = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDocumentWPBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmaceLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._producersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseTypeLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchaseTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._toLpuLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._toLpuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._countItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._commentMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _docDate
            // 
            this._docDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentWPBindingSource, "DocDate", true));
            this._docDate.EditValue = new System.DateTime(2008, 7, 5, 18, 19, 9, 375);
            this._docDate.EnterMoveNextControl = true;
            this._docDate.Location = new System.Drawing.Point(372, 5);
            this._docDate.Name = "_docDate";
            this._docDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._docDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._docDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._docDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._docDate.Properties.Mask.BeepOnError = true;
            this._docDate.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this._docDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._docDate.Properties.ReadOnly = true;
            this._docDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._docDate.Size = new System.Drawing.Size(100, 20);
            this._docDate.TabIndex = 1;
            // 
            // _invoiceDocumentWPBindingSource
            // 
            this._invoiceDocumentWPBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWP);
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentWPBindingSource, "DocNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(235, 5);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(3, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(228, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "Перемещение ЛС в аптеку №";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(341, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 17);
            this.label6.TabIndex = 8;
            this.label6.Text = "от";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Аптека";
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // _pharmaceLookUpEdit
            // 
            this._pharmaceLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentWPBindingSource, "PharmacyId", true));
            this._pharmaceLookUpEdit.Location = new System.Drawing.Point(82, 114);
            this._pharmaceLookUpEdit.Name = "_pharmaceLookUpEdit";
            this._pharmaceLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._pharmaceLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._pharmaceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._pharmaceLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._pharmaceLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._pharmaceLookUpEdit.Properties.DisplayMember = "FullName";
            this._pharmaceLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._pharmaceLookUpEdit.Properties.NullText = "";
            this._pharmaceLookUpEdit.Properties.ReadOnly = true;
            this._pharmaceLookUpEdit.Properties.ShowFooter = false;
            this._pharmaceLookUpEdit.Properties.ShowHeader = false;
            this._pharmaceLookUpEdit.Properties.ValueMember = "Id";
            this._pharmaceLookUpEdit.Size = new System.Drawing.Size(416, 20);
            this._pharmaceLookUpEdit.TabIndex = 3;
            this._pharmaceLookUpEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this._pharmaceLookUpEdit_EditValueChanging);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _warehouseDrugsBindingSource
            // 
            this._warehouseDrugsBindingSource.DataMember = "WarehouseDrugs";
            this._warehouseDrugsBindingSource.DataSource = this._invoiceDocumentWPBindingSource;
            // 
            // _drugsBindingSource
            // 
            this._drugsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            // 
            // _producersBindingSource
            // 
            this._producersBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(581, 363);
            this.simpleButton1.LookAndFeel.SkinName = "Blue";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 24;
            this.simpleButton1.Text = "Закрыть";
            this.simpleButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.Location = new System.Drawing.Point(500, 363);
            this.simpleButton2.LookAndFeel.SkinName = "Blue";
            this.simpleButton2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 23;
            this.simpleButton2.Text = "Печать";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // _saveButton
            // 
            this._saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._saveButton.Enabled = false;
            this._saveButton.Location = new System.Drawing.Point(1, 363);
            this._saveButton.LookAndFeel.SkinName = "Blue";
            this._saveButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 22;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // _acceptButton
            // 
            this._acceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._acceptButton.Enabled = false;
            this._acceptButton.Location = new System.Drawing.Point(82, 363);
            this._acceptButton.LookAndFeel.SkinName = "Blue";
            this._acceptButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._acceptButton.Name = "_acceptButton";
            this._acceptButton.Size = new System.Drawing.Size(110, 23);
            this._acceptButton.TabIndex = 25;
            this._acceptButton.Text = "Принять товар";
            this._acceptButton.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // _documentTableGridControl
            // 
            this._documentTableGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._documentTableGridControl.DataSource = this._warehouseDrugsBindingSource;
            this._documentTableGridControl.Location = new System.Drawing.Point(0, 199);
            this._documentTableGridControl.MainView = this._documentGridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugLookUpEdit,
            this._countItemTextEdit,
            this.repositoryItemLookUpEdit3,
            this.purchaseTypeLookUpEdit,
            this.priceItemTextEdit1,
            this.totalSumItemTextEdit1,
            this._toLpuLookUpEdit});
            this._documentTableGridControl.Size = new System.Drawing.Size(659, 158);
            this._documentTableGridControl.TabIndex = 27;
            this._documentTableGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._documentGridView,
            this.gridView2});
            // 
            // _documentGridView
            // 
            this._documentGridView.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(202, 198, 190);
            this._documentGridView.Appearance.BandPanel.BorderColor = System.Drawing.Color.FromArgb(202, 198, 190);
            this._documentGridView.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._documentGridView.Appearance.BandPanel.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.BandPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.BandPanel.Options.UseBorderColor = true;
            this._documentGridView.Appearance.BandPanel.Options.UseFont = true;
            this._documentGridView.Appearance.BandPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.BandPanelBackground.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.BandPanelBackground.Options.UseBackColor = true;
            this._documentGridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(232, 228, 220);
            this._documentGridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this._documentGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this._documentGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this._documentGridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(232, 228, 220);
            this._documentGridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(238, 235, 230);
            this._documentGridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(232, 228, 220);
            this._documentGridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this._documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this._documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this._documentGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this._documentGridView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(232, 228, 220);
            this._documentGridView.Appearance.Empty.ForeColor = System.Drawing.Color.Silver;
            this._documentGridView.Appearance.Empty.Options.UseBackColor = true;
            this._documentGridView.Appearance.Empty.Options.UseForeColor = true;
            this._documentGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            this._documentGridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._documentGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(118, 170, 225);
            this._documentGridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._documentGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this._documentGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this._documentGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this._documentGridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(28, 80, 135);
            this._documentGridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._documentGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this._documentGridView.Appearance.FixedLine.Options.UseBackColor = true;
            this._documentGridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this._documentGridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this._documentGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this._documentGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this._documentGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this._documentGridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.GroupButton.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this._documentGridView.Appearance.GroupButton.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(222, 218, 210);
            this._documentGridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(222, 218, 210);
            this._documentGridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this._documentGridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
            this._documentGridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this._documentGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._documentGridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupPanel.Options.UseFont = true;
            this._documentGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupRow.BackColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this._documentGridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this._documentGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._documentGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.FromArgb(98, 150, 205);
            this._documentGridView.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            this._documentGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.HorzLine.Options.UseBackColor = true;
            this._documentGridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this._documentGridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this._documentGridView.Appearance.OddRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.OddRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(10, 36, 106);
            this._documentGridView.Appearance.Preview.Options.UseBackColor = true;
            this._documentGridView.Appearance.Preview.Options.UseForeColor = true;
            this._documentGridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.Row.Options.UseBackColor = true;
            this._documentGridView.Appearance.Row.Options.UseForeColor = true;
            this._documentGridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(232, 228, 220);
            this._documentGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this._documentGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(20, 46, 116);
            this._documentGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this._documentGridView.Appearance.VertLine.Options.UseBackColor = true;
            this._documentGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand5,
            this.gridBand2,
            this.gridBand7,
            this.gridBand6,
            this.gridBand1,
            this.gridBand3,
            this.gridBand4});
            this._documentGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this._codeColumn,
            this._drugNameColumn,
            this._producerColumn,
            this.bandedGridColumn3,
            this._priceColumn,
            this._countColumn,
            this._numberColumn,
            this._totalSumPriceColumn,
            this.colCertificateNumber,
            this._expirationDateColumn,
            this.colContractor,
            this.colPurchaseTypeId,
            this.colDocumentNumber,
            this.colInvoiceCreatedDate,
            this.colISN,
            this.colInputDocumentNumber,
            this.colInputDocumentDate,
            this.colToLpuId});
            this._documentGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this._documentGridView.GridControl = this._documentTableGridControl;
            this._documentGridView.Name = "_documentGridView";
            this._documentGridView.NewItemRowText = "канрокер";
            this._documentGridView.OptionsMenu.EnableColumnMenu = false;
            this._documentGridView.OptionsMenu.EnableFooterMenu = false;
            this._documentGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this._documentGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._documentGridView.OptionsSelection.InvertSelection = true;
            this._documentGridView.OptionsView.EnableAppearanceEvenRow = true;
            this._documentGridView.OptionsView.EnableAppearanceOddRow = true;
            this._documentGridView.OptionsView.ShowBands = false;
            this._documentGridView.OptionsView.ShowFooter = true;
            this._documentGridView.OptionsView.ShowGroupPanel = false;
            this._documentGridView.PaintStyleName = "Skin";
            this._documentGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this._documentGridView_CustomUnboundColumnData);
            this._documentGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this._documentGridView_FocusedColumnChanged);
            this._documentGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this._documentGridView_ValidateRow);
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBand1";
            this.gridBand5.Columns.Add(this._numberColumn);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.OptionsBand.AllowMove = false;
            this.gridBand5.OptionsBand.FixedWidth = true;
            this.gridBand5.Width = 45;
            // 
            // _numberColumn
            // 
            this._numberColumn.AppearanceCell.Options.UseTextOptions = true;
            this._numberColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._numberColumn.Caption = "№ п/п";
            this._numberColumn.DisplayFormat.FormatString = "{0})";
            this._numberColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this._numberColumn.FieldName = "_numberColumn";
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.OptionsColumn.AllowFocus = false;
            this._numberColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._numberColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._numberColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._numberColumn.OptionsColumn.AllowSize = false;
            this._numberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._numberColumn.OptionsColumn.FixedWidth = true;
            this._numberColumn.OptionsColumn.ReadOnly = true;
            this._numberColumn.OptionsFilter.AllowAutoFilter = false;
            this._numberColumn.OptionsFilter.AllowFilter = false;
            this._numberColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this._numberColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this._numberColumn.Visible = true;
            this._numberColumn.Width = 45;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "_documentGridBand";
            this.gridBand2.Columns.Add(this._codeColumn);
            this.gridBand2.Columns.Add(this._drugNameColumn);
            this.gridBand2.Columns.Add(this.colContractor);
            this.gridBand2.Columns.Add(this.colPurchaseTypeId);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 406;
            // 
            // _codeColumn
            // 
            this._codeColumn.Caption = "Код";
            this._codeColumn.FieldName = "DrugCode";
            this._codeColumn.Name = "_codeColumn";
            this._codeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._codeColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._codeColumn.OptionsColumn.AllowSize = false;
            this._codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._codeColumn.OptionsColumn.FixedWidth = true;
            this._codeColumn.OptionsColumn.ReadOnly = true;
            this._codeColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._codeColumn.Visible = true;
            this._codeColumn.Width = 45;
            // 
            // _drugNameColumn
            // 
            this._drugNameColumn.Caption = "Наименование";
            this._drugNameColumn.ColumnEdit = this._drugLookUpEdit;
            this._drugNameColumn.FieldName = "DrugId";
            this._drugNameColumn.Name = "_drugNameColumn";
            this._drugNameColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._drugNameColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._drugNameColumn.OptionsColumn.ReadOnly = true;
            this._drugNameColumn.Visible = true;
            this._drugNameColumn.Width = 361;
            // 
            // _drugLookUpEdit
            // 
            this._drugLookUpEdit.AutoHeight = false;
            this._drugLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._drugLookUpEdit.DataSource = this._drugsBindingSource;
            this._drugLookUpEdit.DisplayMember = "NameWithDosage";
            this._drugLookUpEdit.Name = "_drugLookUpEdit";
            this._drugLookUpEdit.ValueMember = "Id";
            // 
            // colContractor
            // 
            this.colContractor.Caption = "Поставщик";
            this.colContractor.FieldName = "Contractor";
            this.colContractor.Name = "colContractor";
            this.colContractor.OptionsColumn.ReadOnly = true;
            this.colContractor.RowIndex = 1;
            this.colContractor.Visible = true;
            this.colContractor.Width = 281;
            // 
            // colPurchaseTypeId
            // 
            this.colPurchaseTypeId.Caption = "Вид закупки";
            this.colPurchaseTypeId.ColumnEdit = this.purchaseTypeLookUpEdit;
            this.colPurchaseTypeId.FieldName = "PurchaseTypeId";
            this.colPurchaseTypeId.Name = "colPurchaseTypeId";
            this.colPurchaseTypeId.OptionsColumn.FixedWidth = true;
            this.colPurchaseTypeId.OptionsColumn.ReadOnly = true;
            this.colPurchaseTypeId.RowIndex = 1;
            this.colPurchaseTypeId.Visible = true;
            this.colPurchaseTypeId.Width = 125;
            // 
            // purchaseTypeLookUpEdit
            // 
            this.purchaseTypeLookUpEdit.AutoHeight = false;
            this.purchaseTypeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.purchaseTypeLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование")});
            this.purchaseTypeLookUpEdit.DataSource = this._purchaseTypeBindingSource;
            this.purchaseTypeLookUpEdit.DisplayMember = "Name";
            this.purchaseTypeLookUpEdit.Name = "purchaseTypeLookUpEdit";
            this.purchaseTypeLookUpEdit.ShowFooter = false;
            this.purchaseTypeLookUpEdit.ShowHeader = false;
            this.purchaseTypeLookUpEdit.ValueMember = "Id";
            // 
            // _purchaseTypeBindingSource
            // 
            this._purchaseTypeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PurchaseType);
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "gridBand7";
            this.gridBand7.Columns.Add(this.bandedGridColumn3);
            this.gridBand7.Columns.Add(this._expirationDateColumn);
            this.gridBand7.Columns.Add(this.colISN);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 197;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "Серия";
            this.bandedGridColumn3.FieldName = "Series";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridColumn3.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn3.OptionsColumn.ReadOnly = true;
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 100;
            // 
            // _expirationDateColumn
            // 
            this._expirationDateColumn.Caption = "Годен до";
            this._expirationDateColumn.FieldName = "ExpirationDate";
            this._expirationDateColumn.Name = "_expirationDateColumn";
            this._expirationDateColumn.OptionsColumn.ReadOnly = true;
            this._expirationDateColumn.Visible = true;
            this._expirationDateColumn.Width = 97;
            // 
            // colISN
            // 
            this.colISN.Caption = "ISN";
            this.colISN.FieldName = "ISN";
            this.colISN.Name = "colISN";
            this.colISN.OptionsColumn.FixedWidth = true;
            this.colISN.OptionsColumn.ReadOnly = true;
            this.colISN.RowIndex = 1;
            this.colISN.Visible = true;
            this.colISN.Width = 45;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "gridBand6";
            this.gridBand6.Columns.Add(this.colToLpuId);
            this.gridBand6.Columns.Add(this._producerColumn);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Width = 242;
            // 
            // colToLpuId
            // 
            this.colToLpuId.Caption = "Для ЛПУ:";
            this.colToLpuId.ColumnEdit = this._toLpuLookUpEdit;
            this.colToLpuId.FieldName = "LpuId";
            this.colToLpuId.Name = "colToLpuId";
            this.colToLpuId.RowIndex = 1;
            this.colToLpuId.Visible = true;
            this.colToLpuId.Width = 242;
            // 
            // _toLpuLookUpEdit
            // 
            this._toLpuLookUpEdit.AutoHeight = false;
            this._toLpuLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._toLpuLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._toLpuLookUpEdit.DataSource = this._toLpuBindingSource;
            this._toLpuLookUpEdit.DisplayMember = "FullName";
            this._toLpuLookUpEdit.Name = "_toLpuLookUpEdit";
            this._toLpuLookUpEdit.ShowHeader = false;
            this._toLpuLookUpEdit.ValueMember = "Id";
            // 
            // _toLpuBindingSource
            // 
            this._toLpuBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _producerColumn
            // 
            this._producerColumn.Caption = "Производитель";
            this._producerColumn.FieldName = "bandedGridColumn10";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._producerColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._producerColumn.OptionsColumn.ReadOnly = true;
            this._producerColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._producerColumn.Visible = true;
            this._producerColumn.Width = 242;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.colCertificateNumber);
            this.gridBand1.Columns.Add(this.colDocumentNumber);
            this.gridBand1.Columns.Add(this.colInvoiceCreatedDate);
            this.gridBand1.Columns.Add(this.colInputDocumentNumber);
            this.gridBand1.Columns.Add(this.colInputDocumentDate);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 319;
            // 
            // colCertificateNumber
            // 
            this.colCertificateNumber.Caption = "№ декларации";
            this.colCertificateNumber.FieldName = "CertificateNumber";
            this.colCertificateNumber.Name = "colCertificateNumber";
            this.colCertificateNumber.OptionsColumn.ReadOnly = true;
            this.colCertificateNumber.Visible = true;
            this.colCertificateNumber.Width = 119;
            // 
            // colDocumentNumber
            // 
            this.colDocumentNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colDocumentNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDocumentNumber.Caption = "№ приходной накладной";
            this.colDocumentNumber.FieldName = "DocumentNumber";
            this.colDocumentNumber.Name = "colDocumentNumber";
            this.colDocumentNumber.OptionsColumn.FixedWidth = true;
            this.colDocumentNumber.OptionsColumn.ReadOnly = true;
            this.colDocumentNumber.Visible = true;
            this.colDocumentNumber.Width = 100;
            // 
            // colInvoiceCreatedDate
            // 
            this.colInvoiceCreatedDate.AppearanceCell.Options.UseTextOptions = true;
            this.colInvoiceCreatedDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colInvoiceCreatedDate.Caption = "Дата приходной накладной";
            this.colInvoiceCreatedDate.FieldName = "InvoiceCreatedDate";
            this.colInvoiceCreatedDate.Name = "colInvoiceCreatedDate";
            this.colInvoiceCreatedDate.OptionsColumn.FixedWidth = true;
            this.colInvoiceCreatedDate.OptionsColumn.ReadOnly = true;
            this.colInvoiceCreatedDate.Visible = true;
            this.colInvoiceCreatedDate.Width = 100;
            // 
            // colInputDocumentNumber
            // 
            this.colInputDocumentNumber.Caption = "№ входящего документа";
            this.colInputDocumentNumber.FieldName = "InputDocumentNumber";
            this.colInputDocumentNumber.Name = "colInputDocumentNumber";
            this.colInputDocumentNumber.OptionsColumn.FixedWidth = true;
            this.colInputDocumentNumber.OptionsColumn.ReadOnly = true;
            this.colInputDocumentNumber.RowIndex = 1;
            this.colInputDocumentNumber.Visible = true;
            this.colInputDocumentNumber.Width = 100;
            // 
            // colInputDocumentDate
            // 
            this.colInputDocumentDate.Caption = "Дата входящего документа";
            this.colInputDocumentDate.FieldName = "InputDocumentDate";
            this.colInputDocumentDate.Name = "colInputDocumentDate";
            this.colInputDocumentDate.OptionsColumn.FixedWidth = true;
            this.colInputDocumentDate.OptionsColumn.ReadOnly = true;
            this.colInputDocumentDate.RowIndex = 1;
            this.colInputDocumentDate.Visible = true;
            this.colInputDocumentDate.Width = 100;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3";
            this.gridBand3.Columns.Add(this._priceColumn);
            this.gridBand3.Columns.Add(this._countColumn);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 100;
            // 
            // _priceColumn
            // 
            this._priceColumn.Caption = "Цена";
            this._priceColumn.ColumnEdit = this.priceItemTextEdit1;
            this._priceColumn.DisplayFormat.FormatString = "{0:c2}";
            this._priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._priceColumn.FieldName = "Price";
            this._priceColumn.Name = "_priceColumn";
            this._priceColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._priceColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._priceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._priceColumn.OptionsColumn.FixedWidth = true;
            this._priceColumn.OptionsColumn.ReadOnly = true;
            this._priceColumn.Visible = true;
            // 
            // priceItemTextEdit1
            // 
            this.priceItemTextEdit1.AutoHeight = false;
            this.priceItemTextEdit1.DisplayFormat.FormatString = "{0:c2}";
            this.priceItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceItemTextEdit1.EditFormat.FormatString = "{0:c2}";
            this.priceItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceItemTextEdit1.Name = "priceItemTextEdit1";
            // 
            // _countColumn
            // 
            this._countColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._countColumn.AppearanceCell.Options.UseFont = true;
            this._countColumn.Caption = "Кол-во";
            this._countColumn.ColumnEdit = this._countItemTextEdit;
            this._countColumn.DisplayFormat.FormatString = "{0:n2} шт";
            this._countColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countColumn.FieldName = "_countColumn";
            this._countColumn.Name = "_countColumn";
            this._countColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._countColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._countColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._countColumn.OptionsColumn.FixedWidth = true;
            this._countColumn.OptionsColumn.ReadOnly = true;
            this._countColumn.RowIndex = 1;
            this._countColumn.SummaryItem.DisplayFormat = "{0} шт";
            this._countColumn.SummaryItem.FieldName = "DecimalCount";
            this._countColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._countColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._countColumn.Visible = true;
            this._countColumn.Width = 100;
            // 
            // _countItemTextEdit
            // 
            this._countItemTextEdit.AutoHeight = false;
            this._countItemTextEdit.Mask.EditMask = "n2";
            this._countItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this._countItemTextEdit.Mask.PlaceHolder = ' ';
            this._countItemTextEdit.Name = "_countItemTextEdit";
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand4";
            this.gridBand4.Columns.Add(this._totalSumPriceColumn);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 100;
            // 
            // _totalSumPriceColumn
            // 
            this._totalSumPriceColumn.AutoFillDown = true;
            this._totalSumPriceColumn.Caption = "Сумма";
            this._totalSumPriceColumn.ColumnEdit = this.totalSumItemTextEdit1;
            this._totalSumPriceColumn.DisplayFormat.FormatString = "{0:c2}";
            this._totalSumPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._totalSumPriceColumn.FieldName = "_totalSumPriceColumn";
            this._totalSumPriceColumn.Name = "_totalSumPriceColumn";
            this._totalSumPriceColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this._totalSumPriceColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._totalSumPriceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._totalSumPriceColumn.OptionsColumn.ReadOnly = true;
            this._totalSumPriceColumn.SummaryItem.DisplayFormat = "{0:c2}";
            this._totalSumPriceColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._totalSumPriceColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._totalSumPriceColumn.Visible = true;
            this._totalSumPriceColumn.Width = 100;
            // 
            // totalSumItemTextEdit1
            // 
            this.totalSumItemTextEdit1.AutoHeight = false;
            this.totalSumItemTextEdit1.DisplayFormat.FormatString = "{0:c2}";
            this.totalSumItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSumItemTextEdit1.EditFormat.FormatString = "{0:c2}";
            this.totalSumItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSumItemTextEdit1.Name = "totalSumItemTextEdit1";
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DataSource = this._producersBindingSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ValueMember = "Id";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this._documentTableGridControl;
            this.gridView2.Name = "gridView2";
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton5.Location = new System.Drawing.Point(198, 363);
            this.simpleButton5.LookAndFeel.SkinName = "Blue";
            this.simpleButton5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(169, 23);
            this.simpleButton5.TabIndex = 30;
            this.simpleButton5.Text = "Отменить и удалить документ";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // _acceptedDateEdit
            // 
            this._acceptedDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentWPBindingSource, "AcceptDate", true));
            this._acceptedDateEdit.EditValue = new System.DateTime(2008, 7, 5, 18, 19, 9, 375);
            this._acceptedDateEdit.EnterMoveNextControl = true;
            this._acceptedDateEdit.Location = new System.Drawing.Point(82, 37);
            this._acceptedDateEdit.Name = "_acceptedDateEdit";
            this._acceptedDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._acceptedDateEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._acceptedDateEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._acceptedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._acceptedDateEdit.Properties.Mask.BeepOnError = true;
            this._acceptedDateEdit.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this._acceptedDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._acceptedDateEdit.Properties.ReadOnly = true;
            this._acceptedDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._acceptedDateEdit.Size = new System.Drawing.Size(100, 20);
            this._acceptedDateEdit.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Дата приема";
            // 
            // _commentMemoEdit
            // 
            this._commentMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentWPBindingSource, "Comment", true));
            this._commentMemoEdit.EditValue = "";
            this._commentMemoEdit.Location = new System.Drawing.Point(82, 141);
            this._commentMemoEdit.Name = "_commentMemoEdit";
            this._commentMemoEdit.Properties.ReadOnly = true;
            this._commentMemoEdit.Size = new System.Drawing.Size(416, 41);
            this._commentMemoEdit.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Комментарий";
            // 
            // budgetDivisionPanel1
            // 
            this.budgetDivisionPanel1.BudgetCaption = "Бюджет";
            this.budgetDivisionPanel1.BudgetLookUpValue = null;
            this.budgetDivisionPanel1.BudgetSource = this._budgetBindingSource;
            this.budgetDivisionPanel1.BudgetWidth = 346;
            this.budgetDivisionPanel1.DivisionCaption = "Отдел";
            this.budgetDivisionPanel1.DivisionLookUpValue = null;
            this.budgetDivisionPanel1.DivisionWidth = 346;
            this.budgetDivisionPanel1.EnableReference = true;
            this.budgetDivisionPanel1.Location = new System.Drawing.Point(10, 60);
            this.budgetDivisionPanel1.Name = "budgetDivisionPanel1";
            this.budgetDivisionPanel1.ReadOnlyBudget = true;
            this.budgetDivisionPanel1.ReadOnlyDivision = true;
            this.budgetDivisionPanel1.SelectAllDivision = false;
            this.budgetDivisionPanel1.ShowSelectAllCheckBox = false;
            this.budgetDivisionPanel1.Size = new System.Drawing.Size(371, 50);
            this.budgetDivisionPanel1.TabIndex = 36;
            this.budgetDivisionPanel1.WarehouseSource = this._warehouseDivisionBindingSource;
            // 
            // InvoiceWPPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.budgetDivisionPanel1);
            this.Controls.Add(this._commentMemoEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._acceptedDateEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this._documentTableGridControl);
            this.Controls.Add(this._acceptButton);
            this.Controls.Add(this._pharmaceLookUpEdit);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this._docDate);
            this.Name = "InvoiceWPPanel";
            this.Size = new System.Drawing.Size(659, 389);
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDocumentWPBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmaceLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._producersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseTypeLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchaseTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._toLpuLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._toLpuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._countItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._commentMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit _pharmaceLookUpEdit;
        private System.Windows.Forms.BindingSource _invoiceDocumentWPBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private DevExpress.XtraEditors.SimpleButton _acceptButton;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugLookUpEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSumPriceColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _expirationDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceCreatedDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colISN;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputDocumentNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInputDocumentDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPurchaseTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit purchaseTypeLookUpEdit;
        private System.Windows.Forms.BindingSource _purchaseTypeBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit totalSumItemTextEdit1;
        private Controls.MaskDateEdit _acceptedDateEdit;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.MemoEdit _commentMemoEdit;
        private System.Windows.Forms.Label label3;
        private Controls.DocsParamenerPanel.BudgetDivisionPanel budgetDivisionPanel1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToLpuId;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private System.Windows.Forms.BindingSource _toLpuBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _toLpuLookUpEdit;
    }
}
