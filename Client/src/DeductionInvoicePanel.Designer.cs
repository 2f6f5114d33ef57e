namespace Client
{
    partial class DeductionInvoicePanel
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
            this._docDate = new Controls.MaskDateEdit();
            this._deductionInvoiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._writeOffReasonLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._deductionReasonsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this._documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            this._deductionWarehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._documentGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._codeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colDrugDosage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colContractor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAnalysisNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAnalysisDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._producerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._expirationDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.priceItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._countColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._totalSumPriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.totalSumItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this._commentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.budgetDivisionPanel1 = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deductionInvoiceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._writeOffReasonLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deductionReasonsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deductionWarehouseDrugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._countItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._producersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._commentTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _docDate
            // 
            this._docDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._deductionInvoiceBindingSource, "DocDate", true));
            this._docDate.EditValue = new System.DateTime(2008, 7, 5, 18, 19, 9, 375);
            this._docDate.EnterMoveNextControl = true;
            this._docDate.Location = new System.Drawing.Point(305, 5);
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
            // _deductionInvoiceBindingSource
            // 
            this._deductionInvoiceBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DeductionInvoice);
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._deductionInvoiceBindingSource, "DocNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(168, 5);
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
            this.label5.Size = new System.Drawing.Size(155, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "Акт списания ЛС №";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(274, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 17);
            this.label6.TabIndex = 8;
            this.label6.Text = "от";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(814, 497);
            this.simpleButton1.LookAndFeel.SkinName = "Blue";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 15;
            this.simpleButton1.Text = "Закрыть";
            this.simpleButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.Location = new System.Drawing.Point(733, 497);
            this.simpleButton2.LookAndFeel.SkinName = "Blue";
            this.simpleButton2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 14;
            this.simpleButton2.Text = "Печать";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton3.Enabled = false;
            this.simpleButton3.Location = new System.Drawing.Point(6, 497);
            this.simpleButton3.LookAndFeel.SkinName = "Blue";
            this.simpleButton3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 13;
            this.simpleButton3.Text = "Сохранить";
            this.simpleButton3.Click += new System.EventHandler(this.button2_Click);
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // _writeOffReasonLookUpEdit
            // 
            this._writeOffReasonLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._deductionInvoiceBindingSource, "DeductionReasonId", true));
            this._writeOffReasonLookUpEdit.Location = new System.Drawing.Point(156, 69);
            this._writeOffReasonLookUpEdit.Name = "_writeOffReasonLookUpEdit";
            this._writeOffReasonLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._writeOffReasonLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._writeOffReasonLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._writeOffReasonLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._writeOffReasonLookUpEdit.Properties.DataSource = this._deductionReasonsBindingSource;
            this._writeOffReasonLookUpEdit.Properties.DisplayMember = "Value";
            this._writeOffReasonLookUpEdit.Properties.DropDownRows = 3;
            this._writeOffReasonLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._writeOffReasonLookUpEdit.Properties.NullText = "";
            this._writeOffReasonLookUpEdit.Properties.ReadOnly = true;
            this._writeOffReasonLookUpEdit.Properties.ShowFooter = false;
            this._writeOffReasonLookUpEdit.Properties.ShowHeader = false;
            this._writeOffReasonLookUpEdit.Properties.ValueMember = "Id";
            this._writeOffReasonLookUpEdit.Size = new System.Drawing.Size(291, 20);
            this._writeOffReasonLookUpEdit.TabIndex = 18;
            this._writeOffReasonLookUpEdit.EditValueChanged += new System.EventHandler(this.lookUpEdit3_EditValueChanged);
            // 
            // _deductionReasonsBindingSource
            // 
            this._deductionReasonsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(49, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Причина списания";
            // 
            // _documentTableGridControl
            // 
            this._documentTableGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._documentTableGridControl.DataSource = this._deductionWarehouseDrugsBindingSource;
            this._documentTableGridControl.Location = new System.Drawing.Point(0, 151);
            this._documentTableGridControl.MainView = this._documentGridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugLookUpEdit,
            this._countItemTextEdit,
            this.repositoryItemLookUpEdit3,
            this.priceItemTextEdit1,
            this.totalSumItemTextEdit1});
            this._documentTableGridControl.Size = new System.Drawing.Size(889, 340);
            this._documentTableGridControl.TabIndex = 20;
            this._documentTableGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._documentGridView,
            this.gridView2});
            // 
            // _deductionWarehouseDrugsBindingSource
            // 
            this._deductionWarehouseDrugsBindingSource.DataMember = "WriteOffPositions";
            this._deductionWarehouseDrugsBindingSource.DataSource = this._deductionInvoiceBindingSource;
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
            this.gridBand2,
            this.gridBand1});
            this._documentGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this._codeColumn,
            this._drugNameColumn,
            this._producerColumn,
            this.bandedGridColumn3,
            this.colDrugDosage,
            this.colCertificateNumber,
            this._expirationDateColumn,
            this.colAnalysisNumber,
            this.colAnalysisDate,
            this.colDocumentNumber,
            this.colContractor,
            this._priceColumn,
            this._countColumn,
            this._totalSumPriceColumn});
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
            this._documentGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this._documentGridView_InitNewRow);
            this._documentGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this._documentGridView_ValidateRow);
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "_documentGridBand";
            this.gridBand2.Columns.Add(this._codeColumn);
            this.gridBand2.Columns.Add(this._drugNameColumn);
            this.gridBand2.Columns.Add(this.colDrugDosage);
            this.gridBand2.Columns.Add(this.colContractor);
            this.gridBand2.Columns.Add(this.colAnalysisNumber);
            this.gridBand2.Columns.Add(this.colAnalysisDate);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 466;
            // 
            // _codeColumn
            // 
            this._codeColumn.Caption = "Код";
            this._codeColumn.FieldName = "DrugCode";
            this._codeColumn.Name = "_codeColumn";
            this._codeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._codeColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._codeColumn.OptionsColumn.AllowMove = false;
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
            this._drugNameColumn.OptionsColumn.AllowMove = false;
            this._drugNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._drugNameColumn.OptionsColumn.ReadOnly = true;
            this._drugNameColumn.Visible = true;
            this._drugNameColumn.Width = 346;
            // 
            // _drugLookUpEdit
            // 
            this._drugLookUpEdit.AutoHeight = false;
            this._drugLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._drugLookUpEdit.DataSource = this._drugsBindingSource;
            this._drugLookUpEdit.DisplayMember = "Name";
            this._drugLookUpEdit.Name = "_drugLookUpEdit";
            this._drugLookUpEdit.ValueMember = "Id";
            // 
            // _drugsBindingSource
            // 
            this._drugsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            // 
            // colDrugDosage
            // 
            this.colDrugDosage.Caption = "Дозировка";
            this.colDrugDosage.FieldName = "DrugDosage";
            this.colDrugDosage.Name = "colDrugDosage";
            this.colDrugDosage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDrugDosage.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDrugDosage.OptionsColumn.AllowMove = false;
            this.colDrugDosage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDrugDosage.OptionsColumn.ReadOnly = true;
            this.colDrugDosage.Visible = true;
            // 
            // colContractor
            // 
            this.colContractor.Caption = "Поставщик";
            this.colContractor.FieldName = "Contractor";
            this.colContractor.Name = "colContractor";
            this.colContractor.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colContractor.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colContractor.OptionsColumn.AllowMove = false;
            this.colContractor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colContractor.OptionsColumn.ReadOnly = true;
            this.colContractor.RowIndex = 1;
            this.colContractor.Visible = true;
            // 
            // colAnalysisNumber
            // 
            this.colAnalysisNumber.Caption = "№ анализа";
            this.colAnalysisNumber.FieldName = "AnalysisNumber";
            this.colAnalysisNumber.Name = "colAnalysisNumber";
            this.colAnalysisNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAnalysisNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAnalysisNumber.OptionsColumn.AllowMove = false;
            this.colAnalysisNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAnalysisNumber.OptionsColumn.ReadOnly = true;
            this.colAnalysisNumber.RowIndex = 1;
            this.colAnalysisNumber.Visible = true;
            // 
            // colAnalysisDate
            // 
            this.colAnalysisDate.Caption = "Дата анализа";
            this.colAnalysisDate.FieldName = "AnalysisDate";
            this.colAnalysisDate.Name = "colAnalysisDate";
            this.colAnalysisDate.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAnalysisDate.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAnalysisDate.OptionsColumn.AllowMove = false;
            this.colAnalysisDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAnalysisDate.OptionsColumn.ReadOnly = true;
            this.colAnalysisDate.RowIndex = 1;
            this.colAnalysisDate.Visible = true;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this._producerColumn);
            this.gridBand1.Columns.Add(this.bandedGridColumn3);
            this.gridBand1.Columns.Add(this.colCertificateNumber);
            this.gridBand1.Columns.Add(this._expirationDateColumn);
            this.gridBand1.Columns.Add(this.colDocumentNumber);
            this.gridBand1.Columns.Add(this._priceColumn);
            this.gridBand1.Columns.Add(this._countColumn);
            this.gridBand1.Columns.Add(this._totalSumPriceColumn);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 552;
            // 
            // _producerColumn
            // 
            this._producerColumn.Caption = "Производитель";
            this._producerColumn.FieldName = "Producer";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._producerColumn.OptionsColumn.AllowMove = false;
            this._producerColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._producerColumn.OptionsColumn.ReadOnly = true;
            this._producerColumn.Visible = true;
            this._producerColumn.Width = 248;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "Серия";
            this.bandedGridColumn3.FieldName = "Series";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridColumn3.OptionsColumn.AllowMove = false;
            this.bandedGridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridColumn3.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn3.OptionsColumn.ReadOnly = true;
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 100;
            // 
            // colCertificateNumber
            // 
            this.colCertificateNumber.Caption = "№ декларации";
            this.colCertificateNumber.FieldName = "CertificateNumber";
            this.colCertificateNumber.Name = "colCertificateNumber";
            this.colCertificateNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCertificateNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colCertificateNumber.OptionsColumn.AllowMove = false;
            this.colCertificateNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCertificateNumber.OptionsColumn.FixedWidth = true;
            this.colCertificateNumber.OptionsColumn.ReadOnly = true;
            this.colCertificateNumber.Visible = true;
            this.colCertificateNumber.Width = 104;
            // 
            // _expirationDateColumn
            // 
            this._expirationDateColumn.Caption = "Годен до";
            this._expirationDateColumn.FieldName = "ExpirationDate";
            this._expirationDateColumn.Name = "_expirationDateColumn";
            this._expirationDateColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._expirationDateColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._expirationDateColumn.OptionsColumn.AllowMove = false;
            this._expirationDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._expirationDateColumn.OptionsColumn.FixedWidth = true;
            this._expirationDateColumn.OptionsColumn.ReadOnly = true;
            this._expirationDateColumn.Visible = true;
            this._expirationDateColumn.Width = 100;
            // 
            // colDocumentNumber
            // 
            this.colDocumentNumber.Caption = "№ приходной накладной";
            this.colDocumentNumber.FieldName = "DocumentNumber";
            this.colDocumentNumber.Name = "colDocumentNumber";
            this.colDocumentNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentNumber.OptionsColumn.AllowMove = false;
            this.colDocumentNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDocumentNumber.OptionsColumn.ReadOnly = true;
            this.colDocumentNumber.RowIndex = 1;
            this.colDocumentNumber.Visible = true;
            this.colDocumentNumber.Width = 247;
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
            this._priceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._priceColumn.OptionsColumn.AllowMove = false;
            this._priceColumn.OptionsColumn.ReadOnly = true;
            this._priceColumn.RowIndex = 1;
            this._priceColumn.Visible = true;
            this._priceColumn.Width = 100;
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
            this._countColumn.DisplayFormat.FormatString = "{0} шт";
            this._countColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countColumn.FieldName = "Count";
            this._countColumn.Name = "_countColumn";
            this._countColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._countColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._countColumn.OptionsColumn.AllowMove = false;
            this._countColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._countColumn.OptionsColumn.FixedWidth = true;
            this._countColumn.RowIndex = 1;
            this._countColumn.SummaryItem.DisplayFormat = "{0} шт";
            this._countColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._countColumn.Visible = true;
            this._countColumn.Width = 104;
            // 
            // _countItemTextEdit
            // 
            this._countItemTextEdit.AutoHeight = false;
            this._countItemTextEdit.Mask.EditMask = "[0-9]*";
            this._countItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._countItemTextEdit.Mask.PlaceHolder = ' ';
            this._countItemTextEdit.Name = "_countItemTextEdit";
            // 
            // _totalSumPriceColumn
            // 
            this._totalSumPriceColumn.Caption = "Сумма";
            this._totalSumPriceColumn.ColumnEdit = this.totalSumItemTextEdit1;
            this._totalSumPriceColumn.DisplayFormat.FormatString = "{0:c2}";
            this._totalSumPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._totalSumPriceColumn.FieldName = "_totalSumPriceColumn";
            this._totalSumPriceColumn.Name = "_totalSumPriceColumn";
            this._totalSumPriceColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._totalSumPriceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._totalSumPriceColumn.OptionsColumn.AllowMove = false;
            this._totalSumPriceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._totalSumPriceColumn.OptionsColumn.FixedWidth = true;
            this._totalSumPriceColumn.OptionsColumn.ReadOnly = true;
            this._totalSumPriceColumn.RowIndex = 1;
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
            this.repositoryItemLookUpEdit3.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ValueMember = "Id";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this._documentTableGridControl;
            this.gridView2.Name = "gridView2";
            // 
            // _producersBindingSource
            // 
            this._producersBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _deleteButton
            // 
            this._deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._deleteButton.Location = new System.Drawing.Point(87, 497);
            this._deleteButton.LookAndFeel.SkinName = "Blue";
            this._deleteButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(75, 23);
            this._deleteButton.TabIndex = 13;
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Комментарий к списанию";
            // 
            // _commentTextEdit
            // 
            this._commentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._deductionInvoiceBindingSource, "WriteOffReasonComment", true));
            this._commentTextEdit.Location = new System.Drawing.Point(156, 95);
            this._commentTextEdit.Name = "_commentTextEdit";
            this._commentTextEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._commentTextEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._commentTextEdit.Properties.ReadOnly = true;
            this._commentTextEdit.Size = new System.Drawing.Size(476, 20);
            this._commentTextEdit.TabIndex = 0;
            // 
            // budgetDivisionPanel1
            // 
            this.budgetDivisionPanel1.BudgetCaption = "Бюджет";
            this.budgetDivisionPanel1.BudgetLookUpValue = null;
            this.budgetDivisionPanel1.BudgetSource = this._budgetBindingSource;
            this.budgetDivisionPanel1.BudgetWidth = 366;
            this.budgetDivisionPanel1.DataBindings.Add(new System.Windows.Forms.Binding("BudgetLookUpValue", this._deductionInvoiceBindingSource, "Budget", true));
            this.budgetDivisionPanel1.DataBindings.Add(new System.Windows.Forms.Binding("DivisionLookUpValue", this._deductionInvoiceBindingSource, "WarehouseDivisionId", true));
            this.budgetDivisionPanel1.DivisionCaption = "Отдел";
            this.budgetDivisionPanel1.DivisionLookUpValue = null;
            this.budgetDivisionPanel1.DivisionWidth = 346;
            this.budgetDivisionPanel1.EnableReference = true;
            this.budgetDivisionPanel1.Location = new System.Drawing.Point(84, 41);
            this.budgetDivisionPanel1.Name = "budgetDivisionPanel1";
            this.budgetDivisionPanel1.ReadOnlyBudget = true;
            this.budgetDivisionPanel1.ReadOnlyDivision = true;
            this.budgetDivisionPanel1.SelectAllDivision = false;
            this.budgetDivisionPanel1.ShowSelectAllCheckBox = false;
            this.budgetDivisionPanel1.Size = new System.Drawing.Size(716, 24);
            this.budgetDivisionPanel1.TabIndex = 23;
            this.budgetDivisionPanel1.WarehouseSource = this._warehouseDivisionBindingSource;
            // 
            // DeductionInvoicePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.budgetDivisionPanel1);
            this.Controls.Add(this._documentTableGridControl);
            this.Controls.Add(this._writeOffReasonLookUpEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this._deleteButton);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._commentTextEdit);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this._docDate);
            this.Name = "DeductionInvoicePanel";
            this.Size = new System.Drawing.Size(892, 523);
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deductionInvoiceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._writeOffReasonLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deductionReasonsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deductionWarehouseDrugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._countItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._producersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._commentTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource _deductionInvoiceBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LookUpEdit _writeOffReasonLookUpEdit;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugLookUpEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _deductionReasonsBindingSource;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.BindingSource _deductionWarehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSumPriceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _expirationDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAnalysisNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAnalysisDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDrugDosage;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit totalSumItemTextEdit1;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit _commentTextEdit;
        private Controls.DocsParamenerPanel.BudgetDivisionPanel budgetDivisionPanel1;
    }
}
