namespace Client
{
    partial class InvoicePLPUPanel
    {
        private System.ComponentModel.IContainer components;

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
            this._docDateEdit = new Controls.MaskDateEdit();
            this._invoiceDocumentPLPUBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._warehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            this._documentGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._numberColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._codeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._producerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._expirationDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.priceItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._countColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._totalSumPriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.totalSumItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDocumentNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceCreatedDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this._sourceHCULookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._hcuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._destHCULookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._docDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDocumentPLPUBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._producersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._countItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sourceHCULookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._destHCULookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _docDateEdit
            // 
            this._docDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPLPUBindingSource, "DocDate", true));
            this._docDateEdit.EditValue = new System.DateTime(2008, 7, 5, 18, 19, 9, 375);
            this._docDateEdit.EnterMoveNextControl = true;
            this._docDateEdit.Location = new System.Drawing.Point(458, 5);
            this._docDateEdit.Name = "_docDateEdit";
            this._docDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._docDateEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._docDateEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._docDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._docDateEdit.Properties.Mask.BeepOnError = true;
            this._docDateEdit.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this._docDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._docDateEdit.Properties.ReadOnly = true;
            this._docDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._docDateEdit.Size = new System.Drawing.Size(100, 20);
            this._docDateEdit.TabIndex = 1;
            // 
            // _invoiceDocumentPLPUBindingSource
            // 
            this._invoiceDocumentPLPUBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentPLPU);
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentPLPUBindingSource, "DocNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(321, 5);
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
            this.label5.Size = new System.Drawing.Size(312, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "Перемещение в аптеке из ЛПУ в ЛПУ №";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(427, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 17);
            this.label6.TabIndex = 8;
            this.label6.Text = "от";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Отправитель (ЛПУ):";
            // 
            // _warehouseDrugsBindingSource
            // 
            this._warehouseDrugsBindingSource.DataMember = "WarehouseDrugs";
            this._warehouseDrugsBindingSource.DataSource = this._invoiceDocumentPLPUBindingSource;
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
            this.simpleButton1.Location = new System.Drawing.Point(685, 363);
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
            this.simpleButton2.Location = new System.Drawing.Point(604, 363);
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
            // _documentTableGridControl
            // 
            this._documentTableGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._documentTableGridControl.DataSource = this._warehouseDrugsBindingSource;
            this._documentTableGridControl.Location = new System.Drawing.Point(0, 133);
            this._documentTableGridControl.MainView = this._documentGridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugLookUpEdit,
            this._countItemTextEdit,
            this.repositoryItemLookUpEdit3,
            this.priceItemTextEdit1,
            this.totalSumItemTextEdit1});
            this._documentTableGridControl.Size = new System.Drawing.Size(763, 226);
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
            this.gridBand2});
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
            this.colDocumentNumber,
            this.colInvoiceCreatedDate});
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
            this._documentGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.DocumentGridView_ValidateRow);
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
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.OptionsColumn.AllowFocus = false;
            this._numberColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._numberColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._numberColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._numberColumn.OptionsColumn.AllowMove = false;
            this._numberColumn.OptionsColumn.AllowSize = false;
            this._numberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._numberColumn.OptionsColumn.FixedWidth = true;
            this._numberColumn.OptionsColumn.ReadOnly = true;
            this._numberColumn.OptionsFilter.AllowAutoFilter = false;
            this._numberColumn.OptionsFilter.AllowFilter = false;
            this._numberColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this._numberColumn.Visible = true;
            this._numberColumn.Width = 45;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "_documentGridBand";
            this.gridBand2.Columns.Add(this._codeColumn);
            this.gridBand2.Columns.Add(this._drugNameColumn);
            this.gridBand2.Columns.Add(this._producerColumn);
            this.gridBand2.Columns.Add(this.bandedGridColumn3);
            this.gridBand2.Columns.Add(this.colCertificateNumber);
            this.gridBand2.Columns.Add(this._expirationDateColumn);
            this.gridBand2.Columns.Add(this._priceColumn);
            this.gridBand2.Columns.Add(this._countColumn);
            this.gridBand2.Columns.Add(this._totalSumPriceColumn);
            this.gridBand2.Columns.Add(this.colDocumentNumber);
            this.gridBand2.Columns.Add(this.colInvoiceCreatedDate);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 797;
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
            this._drugNameColumn.Width = 111;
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
            // _producerColumn
            // 
            this._producerColumn.Caption = "Производитель";
            this._producerColumn.FieldName = "bandedGridColumn10";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._producerColumn.OptionsColumn.AllowMove = false;
            this._producerColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._producerColumn.OptionsColumn.ReadOnly = true;
            this._producerColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._producerColumn.Visible = true;
            this._producerColumn.Width = 100;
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
            // 
            // colCertificateNumber
            // 
            this.colCertificateNumber.Caption = "№ декларации";
            this.colCertificateNumber.FieldName = "CertificateNumber";
            this.colCertificateNumber.Name = "colCertificateNumber";
            this.colCertificateNumber.OptionsColumn.AllowMove = false;
            this.colCertificateNumber.OptionsColumn.ReadOnly = true;
            this.colCertificateNumber.Visible = true;
            this.colCertificateNumber.Width = 107;
            // 
            // _expirationDateColumn
            // 
            this._expirationDateColumn.Caption = "Годен до";
            this._expirationDateColumn.FieldName = "ExpirationDate";
            this._expirationDateColumn.Name = "_expirationDateColumn";
            this._expirationDateColumn.OptionsColumn.AllowMove = false;
            this._expirationDateColumn.OptionsColumn.ReadOnly = true;
            this._expirationDateColumn.Visible = true;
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
            this._priceColumn.OptionsColumn.AllowMove = false;
            this._priceColumn.OptionsColumn.ReadOnly = true;
            this._priceColumn.Visible = true;
            this._priceColumn.Width = 84;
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
            this._countColumn.OptionsColumn.AllowMove = false;
            this._countColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._countColumn.OptionsColumn.FixedWidth = true;
            this._countColumn.OptionsColumn.ReadOnly = true;
            this._countColumn.SummaryItem.DisplayFormat = "{0:n2} шт";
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
            // _totalSumPriceColumn
            // 
            this._totalSumPriceColumn.Caption = "Сумма";
            this._totalSumPriceColumn.ColumnEdit = this.totalSumItemTextEdit1;
            this._totalSumPriceColumn.DisplayFormat.FormatString = "{0:c2}";
            this._totalSumPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._totalSumPriceColumn.FieldName = "_totalSumPriceColumn";
            this._totalSumPriceColumn.Name = "_totalSumPriceColumn";
            this._totalSumPriceColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this._totalSumPriceColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._totalSumPriceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._totalSumPriceColumn.OptionsColumn.AllowMove = false;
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
            // colDocumentNumber
            // 
            this.colDocumentNumber.Caption = "№ приходной накладной";
            this.colDocumentNumber.FieldName = "DocumentNumber";
            this.colDocumentNumber.Name = "colDocumentNumber";
            this.colDocumentNumber.Width = 150;
            // 
            // colInvoiceCreatedDate
            // 
            this.colInvoiceCreatedDate.Caption = "Дата прихоной накладной";
            this.colInvoiceCreatedDate.FieldName = "InvoiceCreatedDate";
            this.colInvoiceCreatedDate.Name = "colInvoiceCreatedDate";
            this.colInvoiceCreatedDate.Width = 160;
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
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPLPUBindingSource, "Budget", true));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(56, 34);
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
            this._budgetLookUpEdit.Properties.ReadOnly = true;
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(194, 20);
            this._budgetLookUpEdit.TabIndex = 28;
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Бюджет";
            // 
            // simpleButton5
            // 
            this.simpleButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton5.Location = new System.Drawing.Point(92, 363);
            this.simpleButton5.LookAndFeel.SkinName = "Blue";
            this.simpleButton5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(169, 23);
            this.simpleButton5.TabIndex = 25;
            this.simpleButton5.Text = "Отменить и удалить документ";
            this.simpleButton5.Visible = false;
            // 
            // _sourceHCULookUpEdit
            // 
            this._sourceHCULookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPLPUBindingSource, "SourceHcuId", true));
            this._sourceHCULookUpEdit.Location = new System.Drawing.Point(6, 84);
            this._sourceHCULookUpEdit.Name = "_sourceHCULookUpEdit";
            this._sourceHCULookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._sourceHCULookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._sourceHCULookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._sourceHCULookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._sourceHCULookUpEdit.Properties.DataSource = this._hcuBindingSource;
            this._sourceHCULookUpEdit.Properties.DisplayMember = "FullName";
            this._sourceHCULookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._sourceHCULookUpEdit.Properties.NullText = "";
            this._sourceHCULookUpEdit.Properties.ReadOnly = true;
            this._sourceHCULookUpEdit.Properties.ShowFooter = false;
            this._sourceHCULookUpEdit.Properties.ShowHeader = false;
            this._sourceHCULookUpEdit.Properties.ValueMember = "Id";
            this._sourceHCULookUpEdit.Size = new System.Drawing.Size(349, 20);
            this._sourceHCULookUpEdit.TabIndex = 3;
            // 
            // _hcuBindingSource
            // 
            this._hcuBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _destHCULookUpEdit
            // 
            this._destHCULookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPLPUBindingSource, "DestinationHcuId", true));
            this._destHCULookUpEdit.Location = new System.Drawing.Point(402, 84);
            this._destHCULookUpEdit.Name = "_destHCULookUpEdit";
            this._destHCULookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._destHCULookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._destHCULookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._destHCULookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._destHCULookUpEdit.Properties.DataSource = this._hcuBindingSource;
            this._destHCULookUpEdit.Properties.DisplayMember = "FullName";
            this._destHCULookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._destHCULookUpEdit.Properties.NullText = "";
            this._destHCULookUpEdit.Properties.ReadOnly = true;
            this._destHCULookUpEdit.Properties.ShowFooter = false;
            this._destHCULookUpEdit.Properties.ShowHeader = false;
            this._destHCULookUpEdit.Properties.ValueMember = "Id";
            this._destHCULookUpEdit.Size = new System.Drawing.Size(342, 20);
            this._destHCULookUpEdit.TabIndex = 3;
            this._destHCULookUpEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this._destHCULookUpEdit_EditValueChanging);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(399, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Получатель (ЛПУ):";
            // 
            // InvoicePLPUPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._documentTableGridControl);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this._destHCULookUpEdit);
            this.Controls.Add(this._sourceHCULookUpEdit);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this._docDateEdit);
            this.Name = "InvoicePLPUPanel";
            this.Size = new System.Drawing.Size(763, 389);
            ((System.ComponentModel.ISupportInitialize)(this._docDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDocumentPLPUBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._producersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._countItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sourceHCULookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._destHCULookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MaskDateEdit _docDateEdit;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource _invoiceDocumentPLPUBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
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
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _expirationDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceCreatedDate;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit totalSumItemTextEdit1;
        private DevExpress.XtraEditors.LookUpEdit _sourceHCULookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _destHCULookUpEdit;
        private System.Windows.Forms.BindingSource _hcuBindingSource;
        private System.Windows.Forms.Label label12;
    }
}
