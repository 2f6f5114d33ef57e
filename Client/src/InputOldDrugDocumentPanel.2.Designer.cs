namespace Client
{
    partial class InputOldDrugDocumentPanel
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            _docDate = new Controls.MaskDateEdit();
            _invoiceDocumentBindingSource = new System.Windows.Forms.BindingSource(components);
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            _contractorsBindingSource = new System.Windows.Forms.BindingSource(components);
            _warehouseDivisionsBindingSource = new System.Windows.Forms.BindingSource(components);
            _documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            _documentDrugItemBindingSource = new System.Windows.Forms.BindingSource(components);
            _documentGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            _numberColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            _codeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _drugNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _drugLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            _drugsBindingSource = new System.Windows.Forms.BindingSource(components);
            bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _effectiveDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _effectiveDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            _producerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _produserLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            _producersBindingSource = new System.Windows.Forms.BindingSource(components);
            _releaseDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colAnalysisDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            colAnalysisNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colCertificateId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _certificatePopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            _certificateJournal = new Controls.Journal();
            _organGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            _countColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _countTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            _vatColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _countItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colPartCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            partCountTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            _priceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            _summColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _totalSummColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            _totalSummItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            _drugStateBindingSource = new System.Windows.Forms.BindingSource(components);
            _certificatesBindingSource = new System.Windows.Forms.BindingSource(components);
            bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            advBandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn19 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            _purchaseTypeBindingSource = new System.Windows.Forms.BindingSource(components);
            _saveButton = new DevExpress.XtraEditors.SimpleButton();
            _printButton = new DevExpress.XtraEditors.SimpleButton();
            button1 = new DevExpress.XtraEditors.SimpleButton();
            _budgetBindingSource = new System.Windows.Forms.BindingSource(components);
            lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            label4 = new System.Windows.Forms.Label();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            dateEdit1 = new Controls.MaskDateEdit();
            label2 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            _purchaseViewBindingSource = new System.Windows.Forms.BindingSource(components);
            _purchaseLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            label8 = new System.Windows.Forms.Label();
            budgetDivisionPanel1 = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
            ((System.ComponentModel.ISupportInitialize)(_docDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_docDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_invoiceDocumentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_contractorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_warehouseDivisionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_documentTableGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_documentDrugItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_documentGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_drugLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_drugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_effectiveDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_effectiveDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_produserLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_producersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_certificatePopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupContainerControl1)).BeginInit();
            popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_countTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_countItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(partCountTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_totalSummItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_drugStateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_certificatesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(advBandedGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_purchaseTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_purchaseViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_purchaseLookUpEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // _docDate
            // 
            _docDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _invoiceDocumentBindingSource, "DocDate", true));
            _docDate.EditValue = new System.DateTime(2008, 7, 5, 18, 19, 9, 375);
            _docDate.EnterMoveNextControl = true;
            _docDate.Location = new System.Drawing.Point(361, 5);
            _docDate.Name = "_docDate";
            _docDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            _docDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            _docDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            _docDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _docDate.Properties.Mask.BeepOnError = true;
            _docDate.Properties.Mask.EditMask = @"(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            _docDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _docDate.Properties.ReadOnly = true;
            _docDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            _docDate.Size = new System.Drawing.Size(100, 20);
            _docDate.TabIndex = 1;
            // 
            // _invoiceDocumentBindingSource
            // 
            _invoiceDocumentBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InputOldDrugDocument);
            // 
            // textEdit1
            // 
            textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", _invoiceDocumentBindingSource, "DocNumber", true));
            textEdit1.Location = new System.Drawing.Point(224, 5);
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit1.Properties.MaxLength = 20;
            textEdit1.Properties.ReadOnly = true;
            textEdit1.Size = new System.Drawing.Size(100, 20);
            textEdit1.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label5.Location = new System.Drawing.Point(3, 6);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(221, 17);
            label5.TabIndex = 7;
            label5.Text = "Ввод первичных остатков №";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label6.Location = new System.Drawing.Point(330, 6);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(25, 17);
            label6.TabIndex = 8;
            label6.Text = "от";
            // 
            // _contractorsBindingSource
            // 
            _contractorsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _warehouseDivisionsBindingSource
            // 
            _warehouseDivisionsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // _documentTableGridControl
            // 
            _documentTableGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _documentTableGridControl.DataSource = _documentDrugItemBindingSource;
            _documentTableGridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            _documentTableGridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            _documentTableGridControl.Location = new System.Drawing.Point(6, 187);
            _documentTableGridControl.MainView = _documentGridView;
            _documentTableGridControl.Name = "_documentTableGridControl";
            _documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _certificatePopupContainerEdit, _drugLookUpEdit, _countItemTextEdit, _totalSummItemTextEdit, repositoryItemTextEdit1, _effectiveDateEdit, repositoryItemDateEdit1, _produserLookUpEdit, _countTextEdit, partCountTextEdit });
            _documentTableGridControl.Size = new System.Drawing.Size(794, 250);
            _documentTableGridControl.TabIndex = 7;
            _documentTableGridControl.UseEmbeddedNavigator = true;
            _documentTableGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _documentGridView, gridView2 });
            // 
            // _documentDrugItemBindingSource
            // 
            _documentDrugItemBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InvoiceCWDrugItem);
            // 
            // _documentGridView
            // 
            _documentGridView.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(198)))), ((int)(((byte)(190)))));
            _documentGridView.Appearance.BandPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(198)))), ((int)(((byte)(190)))));
            _documentGridView.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            _documentGridView.Appearance.BandPanel.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.BandPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.BandPanel.Options.UseBorderColor = true;
            _documentGridView.Appearance.BandPanel.Options.UseFont = true;
            _documentGridView.Appearance.BandPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.BandPanelBackground.BackColor = System.Drawing.Color.White;
            _documentGridView.Appearance.BandPanelBackground.Options.UseBackColor = true;
            _documentGridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            _documentGridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            _documentGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            _documentGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            _documentGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            _documentGridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            _documentGridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(235)))), ((int)(((byte)(230)))));
            _documentGridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            _documentGridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            _documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            _documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            _documentGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            _documentGridView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            _documentGridView.Appearance.Empty.ForeColor = System.Drawing.Color.Silver;
            _documentGridView.Appearance.Empty.Options.UseBackColor = true;
            _documentGridView.Appearance.Empty.Options.UseForeColor = true;
            _documentGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            _documentGridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            _documentGridView.Appearance.EvenRow.Options.UseBackColor = true;
            _documentGridView.Appearance.EvenRow.Options.UseForeColor = true;
            _documentGridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(170)))), ((int)(((byte)(225)))));
            _documentGridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            _documentGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            _documentGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            _documentGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            _documentGridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(80)))), ((int)(((byte)(135)))));
            _documentGridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            _documentGridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            _documentGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            _documentGridView.Appearance.FixedLine.Options.UseBackColor = true;
            _documentGridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            _documentGridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            _documentGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            _documentGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            _documentGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            _documentGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            _documentGridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.FooterPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            _documentGridView.Appearance.FooterPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.GroupButton.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            _documentGridView.Appearance.GroupButton.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            _documentGridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            _documentGridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.GroupFooter.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            _documentGridView.Appearance.GroupFooter.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            _documentGridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            _documentGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            _documentGridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.White;
            _documentGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupPanel.Options.UseFont = true;
            _documentGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupRow.BackColor = System.Drawing.Color.Gray;
            _documentGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.GroupRow.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupRow.Options.UseForeColor = true;
            _documentGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 7.5F);
            _documentGridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            _documentGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            _documentGridView.Appearance.HeaderPanel.Options.UseFont = true;
            _documentGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(150)))), ((int)(((byte)(205)))));
            _documentGridView.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            _documentGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            _documentGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            _documentGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            _documentGridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.HorzLine.Options.UseBackColor = true;
            _documentGridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            _documentGridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            _documentGridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            _documentGridView.Appearance.OddRow.Options.UseBackColor = true;
            _documentGridView.Appearance.OddRow.Options.UseForeColor = true;
            _documentGridView.Appearance.Preview.BackColor = System.Drawing.Color.White;
            _documentGridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            _documentGridView.Appearance.Preview.Options.UseBackColor = true;
            _documentGridView.Appearance.Preview.Options.UseForeColor = true;
            _documentGridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            _documentGridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            _documentGridView.Appearance.Row.Options.UseBackColor = true;
            _documentGridView.Appearance.Row.Options.UseForeColor = true;
            _documentGridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            _documentGridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            _documentGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            _documentGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(46)))), ((int)(((byte)(116)))));
            _documentGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            _documentGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            _documentGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            _documentGridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            _documentGridView.Appearance.VertLine.Options.UseBackColor = true;
            _documentGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand5, gridBand2, gridBand6, gridBand3 });
            _documentGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { _codeColumn, _drugNameColumn, _producerColumn, bandedGridColumn3, _priceColumn, _countColumn2, _summColumn, _vatColumn, _totalSummColumn, _numberColumn, _effectiveDateColumn, colCertificateId, colAnalysisNumber, colAnalysisDate, _organGridColumn, colPartCount, _releaseDateColumn });
            _documentGridView.CustomizationFormBounds = new System.Drawing.Rectangle(490, 426, 217, 201);
            _documentGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            _documentGridView.GridControl = _documentTableGridControl;
            _documentGridView.Name = "_documentGridView";
            _documentGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            _documentGridView.OptionsCustomization.AllowFilter = false;
            _documentGridView.OptionsCustomization.AllowRowSizing = true;
            _documentGridView.OptionsMenu.EnableColumnMenu = false;
            _documentGridView.OptionsMenu.EnableFooterMenu = false;
            _documentGridView.OptionsMenu.EnableGroupPanelMenu = false;
            _documentGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _documentGridView.OptionsSelection.InvertSelection = true;
            _documentGridView.OptionsView.EnableAppearanceEvenRow = true;
            _documentGridView.OptionsView.EnableAppearanceOddRow = true;
            _documentGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            _documentGridView.OptionsView.ShowBands = false;
            _documentGridView.OptionsView.ShowFooter = true;
            _documentGridView.OptionsView.ShowGroupPanel = false;
            _documentGridView.PaintStyleName = "Skin";
            _documentGridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
            _documentGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(_numberColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
            _documentGridView.CustomUnboundColumnData += _documentGridView_CustomUnboundColumnData;
            _documentGridView.FocusedColumnChanged += advBandedGridView1_FocusedColumnChanged;
            _documentGridView.CellValueChanged += _documentGridView_CellValueChanged;
            _documentGridView.InitNewRow += _documentGridView_InitNewRow;
            _documentGridView.ValidateRow += _documentGridView_ValidateRow;
            // 
            // gridBand5
            // 
            gridBand5.Caption = "gridBand1";
            gridBand5.Columns.Add(_numberColumn);
            gridBand5.MinWidth = 20;
            gridBand5.Name = "gridBand5";
            gridBand5.OptionsBand.AllowMove = false;
            gridBand5.OptionsBand.FixedWidth = true;
            gridBand5.Width = 45;
            // 
            // _numberColumn
            // 
            _numberColumn.AppearanceCell.Options.UseTextOptions = true;
            _numberColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _numberColumn.AppearanceHeader.Options.UseTextOptions = true;
            _numberColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _numberColumn.AutoFillDown = true;
            _numberColumn.Caption = "№ п/п";
            _numberColumn.DisplayFormat.FormatString = "{0})";
            _numberColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            _numberColumn.FieldName = "Number";
            _numberColumn.Name = "_numberColumn";
            _numberColumn.OptionsColumn.AllowFocus = false;
            _numberColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _numberColumn.OptionsColumn.AllowIncrementalSearch = false;
            _numberColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _numberColumn.OptionsColumn.AllowMove = false;
            _numberColumn.OptionsColumn.AllowSize = false;
            _numberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _numberColumn.OptionsColumn.FixedWidth = true;
            _numberColumn.OptionsColumn.ReadOnly = true;
            _numberColumn.OptionsFilter.AllowAutoFilter = false;
            _numberColumn.OptionsFilter.AllowFilter = false;
            _numberColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            _numberColumn.Tag = "ReadOnly";
            _numberColumn.Visible = true;
            _numberColumn.Width = 45;
            // 
            // gridBand2
            // 
            gridBand2.Caption = "_documentGridBand";
            gridBand2.Columns.Add(_codeColumn);
            gridBand2.Columns.Add(_drugNameColumn);
            gridBand2.Columns.Add(bandedGridColumn3);
            gridBand2.Columns.Add(_effectiveDateColumn);
            gridBand2.Columns.Add(_producerColumn);
            gridBand2.Columns.Add(_releaseDateColumn);
            gridBand2.MinWidth = 20;
            gridBand2.Name = "gridBand2";
            gridBand2.Width = 592;
            // 
            // _codeColumn
            // 
            _codeColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            _codeColumn.AppearanceCell.Options.UseFont = true;
            _codeColumn.AppearanceHeader.Options.UseTextOptions = true;
            _codeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _codeColumn.Caption = "Код";
            _codeColumn.FieldName = "_codeColumn";
            _codeColumn.Name = "_codeColumn";
            _codeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _codeColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _codeColumn.OptionsColumn.AllowMove = false;
            _codeColumn.OptionsColumn.AllowSize = false;
            _codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _codeColumn.OptionsColumn.FixedWidth = true;
            _codeColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            _codeColumn.Visible = true;
            _codeColumn.Width = 45;
            // 
            // _drugNameColumn
            // 
            _drugNameColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            _drugNameColumn.AppearanceCell.Options.UseFont = true;
            _drugNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            _drugNameColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _drugNameColumn.Caption = "Наименование";
            _drugNameColumn.ColumnEdit = _drugLookUpEdit;
            _drugNameColumn.FieldName = "DrugId";
            _drugNameColumn.Name = "_drugNameColumn";
            _drugNameColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _drugNameColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _drugNameColumn.OptionsColumn.AllowMove = false;
            _drugNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            _drugNameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            _drugNameColumn.Visible = true;
            _drugNameColumn.Width = 351;
            // 
            // _drugLookUpEdit
            // 
            _drugLookUpEdit.AutoHeight = false;
            _drugLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _drugLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 25, "Код"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Producer", 50, "Производитель") });
            _drugLookUpEdit.DataSource = _drugsBindingSource;
            _drugLookUpEdit.DisplayMember = "Name";
            _drugLookUpEdit.Name = "_drugLookUpEdit";
            _drugLookUpEdit.PopupFormMinSize = new System.Drawing.Size(600, 200);
            _drugLookUpEdit.SortColumnIndex = 1;
            _drugLookUpEdit.ValueMember = "Id";
            // 
            // _drugsBindingSource
            // 
            _drugsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugView);
            // 
            // bandedGridColumn3
            // 
            bandedGridColumn3.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            bandedGridColumn3.AppearanceCell.Options.UseFont = true;
            bandedGridColumn3.AppearanceCell.Options.UseTextOptions = true;
            bandedGridColumn3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            bandedGridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            bandedGridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            bandedGridColumn3.AutoFillDown = true;
            bandedGridColumn3.Caption = "Серия";
            bandedGridColumn3.FieldName = "Series";
            bandedGridColumn3.Name = "bandedGridColumn3";
            bandedGridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn3.OptionsColumn.AllowMove = false;
            bandedGridColumn3.OptionsColumn.AllowSize = false;
            bandedGridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn3.OptionsColumn.FixedWidth = true;
            bandedGridColumn3.Visible = true;
            bandedGridColumn3.Width = 96;
            // 
            // _effectiveDateColumn
            // 
            _effectiveDateColumn.AppearanceCell.Options.UseTextOptions = true;
            _effectiveDateColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            _effectiveDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            _effectiveDateColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _effectiveDateColumn.AutoFillDown = true;
            _effectiveDateColumn.Caption = "Годен до";
            _effectiveDateColumn.ColumnEdit = _effectiveDateEdit;
            _effectiveDateColumn.FieldName = "ExpirationDate";
            _effectiveDateColumn.Name = "_effectiveDateColumn";
            _effectiveDateColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _effectiveDateColumn.OptionsColumn.AllowMove = false;
            _effectiveDateColumn.OptionsColumn.AllowSize = false;
            _effectiveDateColumn.OptionsColumn.FixedWidth = true;
            _effectiveDateColumn.Visible = true;
            _effectiveDateColumn.Width = 100;
            // 
            // _effectiveDateEdit
            // 
            _effectiveDateEdit.AutoHeight = false;
            _effectiveDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _effectiveDateEdit.Mask.EditMask = @"(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            _effectiveDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _effectiveDateEdit.Name = "_effectiveDateEdit";
            _effectiveDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            // 
            // _producerColumn
            // 
            _producerColumn.AppearanceCell.Options.UseTextOptions = true;
            _producerColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            _producerColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _producerColumn.AppearanceHeader.Options.UseTextOptions = true;
            _producerColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _producerColumn.Caption = "Производитель";
            _producerColumn.ColumnEdit = _produserLookUpEdit;
            _producerColumn.FieldName = "DrugProducerId";
            _producerColumn.Name = "_producerColumn";
            _producerColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _producerColumn.OptionsColumn.AllowMove = false;
            _producerColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _producerColumn.RowIndex = 1;
            _producerColumn.Tag = "ReadOnly";
            _producerColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            _producerColumn.Visible = true;
            _producerColumn.Width = 369;
            // 
            // _produserLookUpEdit
            // 
            _produserLookUpEdit.AutoHeight = false;
            _produserLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _produserLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LegalAddress", "Адрес") });
            _produserLookUpEdit.DataSource = _producersBindingSource;
            _produserLookUpEdit.DisplayMember = "FullName";
            _produserLookUpEdit.Name = "_produserLookUpEdit";
            _produserLookUpEdit.ValueMember = "Id";
            // 
            // _producersBindingSource
            // 
            _producersBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _releaseDateColumn
            // 
            _releaseDateColumn.Caption = "Дата выпуска";
            _releaseDateColumn.FieldName = "ReleaseDate";
            _releaseDateColumn.Name = "_releaseDateColumn";
            _releaseDateColumn.RowIndex = 1;
            _releaseDateColumn.Visible = true;
            // 
            // gridBand6
            // 
            gridBand6.Caption = "gridBand3";
            gridBand6.Columns.Add(colAnalysisDate);
            gridBand6.Columns.Add(colAnalysisNumber);
            gridBand6.Columns.Add(colCertificateId);
            gridBand6.Columns.Add(_organGridColumn);
            gridBand6.MinWidth = 20;
            gridBand6.Name = "gridBand6";
            gridBand6.Width = 310;
            // 
            // colAnalysisDate
            // 
            colAnalysisDate.Caption = "Дата анализа";
            colAnalysisDate.ColumnEdit = repositoryItemDateEdit1;
            colAnalysisDate.FieldName = "AnalysisDate";
            colAnalysisDate.Name = "colAnalysisDate";
            colAnalysisDate.OptionsColumn.AllowMove = false;
            colAnalysisDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colAnalysisDate.OptionsColumn.FixedWidth = true;
            colAnalysisDate.Visible = true;
            colAnalysisDate.Width = 113;
            // 
            // repositoryItemDateEdit1
            // 
            repositoryItemDateEdit1.AutoHeight = false;
            repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemDateEdit1.Mask.EditMask = @"(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            repositoryItemDateEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            // 
            // colAnalysisNumber
            // 
            colAnalysisNumber.Caption = "№ анализа";
            colAnalysisNumber.FieldName = "AnalysisNumber";
            colAnalysisNumber.Name = "colAnalysisNumber";
            colAnalysisNumber.OptionsColumn.AllowMove = false;
            colAnalysisNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colAnalysisNumber.OptionsColumn.FixedWidth = true;
            colAnalysisNumber.Visible = true;
            colAnalysisNumber.Width = 95;
            // 
            // colCertificateId
            // 
            colCertificateId.Caption = "№ декларации";
            colCertificateId.ColumnEdit = _certificatePopupContainerEdit;
            colCertificateId.FieldName = "CertificateId";
            colCertificateId.Name = "colCertificateId";
            colCertificateId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            colCertificateId.OptionsColumn.AllowIncrementalSearch = false;
            colCertificateId.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colCertificateId.OptionsColumn.AllowMove = false;
            colCertificateId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colCertificateId.OptionsColumn.FixedWidth = true;
            colCertificateId.Visible = true;
            colCertificateId.Width = 102;
            // 
            // _certificatePopupContainerEdit
            // 
            _certificatePopupContainerEdit.AutoHeight = false;
            _certificatePopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _certificatePopupContainerEdit.CloseOnLostFocus = false;
            _certificatePopupContainerEdit.CloseOnOuterMouseClick = false;
            _certificatePopupContainerEdit.Name = "_certificatePopupContainerEdit";
            _certificatePopupContainerEdit.PopupControl = popupContainerControl1;
            _certificatePopupContainerEdit.PopupFormMinSize = new System.Drawing.Size(600, 200);
            _certificatePopupContainerEdit.Popup += _certificatePopupContainerEdit_Popup;
            _certificatePopupContainerEdit.QueryDisplayText += _certificatePopupContainerEdit_QueryDisplayText;
            _certificatePopupContainerEdit.QueryResultValue += _certificatePopupContainerEdit_QueryResultValue;
            // 
            // popupContainerControl1
            // 
            popupContainerControl1.Controls.Add(simpleButton1);
            popupContainerControl1.Controls.Add(_certificateJournal);
            popupContainerControl1.Location = new System.Drawing.Point(19, 231);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(402, 188);
            popupContainerControl1.TabIndex = 15;
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new System.Drawing.Point(3, 3);
            simpleButton1.LookAndFeel.SkinName = "Blue";
            simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(226, 23);
            simpleButton1.TabIndex = 13;
            simpleButton1.Text = "Посмотреть информацию о декларации";
            simpleButton1.Click += simpleButton1_Click;
            // 
            // _certificateJournal
            // 
            _certificateJournal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _certificateJournal.CanAddJournalElement = true;
            _certificateJournal.DeleteVisible = false;
            _certificateJournal.IsSearchPanelVisible = false;
            _certificateJournal.JournalSearch = null;
            _certificateJournal.Location = new System.Drawing.Point(0, 29);
            _certificateJournal.MultiSelect = false;
            _certificateJournal.Name = "_certificateJournal";
            _certificateJournal.ShowBindingNavigator = false;
            _certificateJournal.ShowGroupPanel = true;
            _certificateJournal.Size = new System.Drawing.Size(402, 159);
            _certificateJournal.TabIndex = 0;
            _certificateJournal.JournalDoubleClick += _certificateJournal_JournalDoubleClick;
            _certificateJournal.AddNewJournalElement += _certificateJournal_AddNewJournalElement;
            // 
            // _organGridColumn
            // 
            _organGridColumn.Caption = "Орган по сертификации, зарегистрировавший декларацию";
            _organGridColumn.FieldName = "bandedGridColumn10";
            _organGridColumn.Name = "_organGridColumn";
            _organGridColumn.OptionsColumn.AllowEdit = false;
            _organGridColumn.OptionsColumn.AllowFocus = false;
            _organGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _organGridColumn.OptionsColumn.AllowIncrementalSearch = false;
            _organGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _organGridColumn.OptionsColumn.AllowMove = false;
            _organGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _organGridColumn.OptionsColumn.FixedWidth = true;
            _organGridColumn.OptionsColumn.ReadOnly = true;
            _organGridColumn.RowIndex = 1;
            _organGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            _organGridColumn.Visible = true;
            // 
            // gridBand3
            // 
            gridBand3.Caption = "gridBand4";
            gridBand3.Columns.Add(_countColumn2);
            gridBand3.Columns.Add(_vatColumn);
            gridBand3.Columns.Add(colPartCount);
            gridBand3.Columns.Add(_priceColumn);
            gridBand3.Columns.Add(_summColumn);
            gridBand3.Columns.Add(_totalSummColumn);
            gridBand3.MinWidth = 20;
            gridBand3.Name = "gridBand3";
            gridBand3.Width = 287;
            // 
            // _countColumn2
            // 
            _countColumn2.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            _countColumn2.AppearanceCell.Options.UseFont = true;
            _countColumn2.AppearanceCell.Options.UseTextOptions = true;
            _countColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _countColumn2.AppearanceHeader.Options.UseTextOptions = true;
            _countColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _countColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _countColumn2.AutoFillDown = true;
            _countColumn2.Caption = "Кол-во (итого) ";
            _countColumn2.ColumnEdit = _countTextEdit;
            _countColumn2.DisplayFormat.FormatString = "{0:n2} шт";
            _countColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _countColumn2.FieldName = "_countColumn2";
            _countColumn2.Name = "_countColumn2";
            _countColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _countColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _countColumn2.OptionsColumn.AllowMove = false;
            _countColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _countColumn2.OptionsColumn.FixedWidth = true;
            _countColumn2.SummaryItem.DisplayFormat = "{0} шт";
            _countColumn2.SummaryItem.FieldName = "Count";
            _countColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            _countColumn2.Tag = "ReadOnly";
            _countColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            _countColumn2.Visible = true;
            _countColumn2.Width = 80;
            // 
            // _countTextEdit
            // 
            _countTextEdit.AutoHeight = false;
            _countTextEdit.Mask.EditMask = "n2";
            _countTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _countTextEdit.Mask.ShowPlaceHolders = false;
            _countTextEdit.Name = "_countTextEdit";
            // 
            // _vatColumn
            // 
            _vatColumn.AppearanceHeader.Options.UseTextOptions = true;
            _vatColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _vatColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _vatColumn.AutoFillDown = true;
            _vatColumn.Caption = "НДС";
            _vatColumn.ColumnEdit = _countItemTextEdit;
            _vatColumn.DisplayFormat.FormatString = "{0} %";
            _vatColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _vatColumn.FieldName = "Vat";
            _vatColumn.Name = "_vatColumn";
            _vatColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _vatColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _vatColumn.OptionsColumn.AllowMove = false;
            _vatColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _vatColumn.OptionsColumn.FixedWidth = true;
            _vatColumn.Width = 60;
            // 
            // _countItemTextEdit
            // 
            _countItemTextEdit.AutoHeight = false;
            _countItemTextEdit.Mask.EditMask = "n0";
            _countItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _countItemTextEdit.Mask.PlaceHolder = ' ';
            _countItemTextEdit.Name = "_countItemTextEdit";
            // 
            // colPartCount
            // 
            colPartCount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            colPartCount.AppearanceCell.Options.UseFont = true;
            colPartCount.AppearanceCell.Options.UseTextOptions = true;
            colPartCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colPartCount.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            colPartCount.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            colPartCount.AppearanceHeader.Options.UseFont = true;
            colPartCount.AppearanceHeader.Options.UseTextOptions = true;
            colPartCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colPartCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            colPartCount.AutoFillDown = true;
            colPartCount.Caption = "Дробная часть";
            colPartCount.ColumnEdit = partCountTextEdit;
            colPartCount.FieldName = "colPartCount";
            colPartCount.Name = "colPartCount";
            colPartCount.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // partCountTextEdit
            // 
            partCountTextEdit.AutoHeight = false;
            partCountTextEdit.Mask.EditMask = "[0-9]*";
            partCountTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            partCountTextEdit.Name = "partCountTextEdit";
            partCountTextEdit.ParseEditValue += partCountTextEdit_ParseEditValue;
            // 
            // _priceColumn
            // 
            _priceColumn.AppearanceHeader.Options.UseTextOptions = true;
            _priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _priceColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _priceColumn.AutoFillDown = true;
            _priceColumn.Caption = "Цена с НДС";
            _priceColumn.ColumnEdit = repositoryItemTextEdit1;
            _priceColumn.DisplayFormat.FormatString = "{0:c2}";
            _priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _priceColumn.FieldName = "DrugPrice";
            _priceColumn.Name = "_priceColumn";
            _priceColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _priceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _priceColumn.OptionsColumn.AllowMove = false;
            _priceColumn.OptionsColumn.AllowSize = false;
            _priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _priceColumn.OptionsColumn.FixedWidth = true;
            _priceColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            _priceColumn.Visible = true;
            _priceColumn.Width = 100;
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.DisplayFormat.FormatString = "{0:n2}";
            repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit1.EditFormat.FormatString = "{0:n2}";
            repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit1.Mask.EditMask = "n2";
            repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit1.MaxLength = 5;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // _summColumn
            // 
            _summColumn.AppearanceHeader.Options.UseTextOptions = true;
            _summColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _summColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _summColumn.AutoFillDown = true;
            _summColumn.Caption = "Сумма";
            _summColumn.DisplayFormat.FormatString = "{0:c2}";
            _summColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _summColumn.FieldName = "_summColumn";
            _summColumn.Name = "_summColumn";
            _summColumn.OptionsColumn.AllowEdit = false;
            _summColumn.OptionsColumn.AllowFocus = false;
            _summColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _summColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _summColumn.OptionsColumn.AllowMove = false;
            _summColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _summColumn.OptionsColumn.FixedWidth = true;
            _summColumn.OptionsColumn.ReadOnly = true;
            _summColumn.SummaryItem.DisplayFormat = "{0:c2}";
            _summColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            _summColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            _summColumn.Width = 120;
            // 
            // _totalSummColumn
            // 
            _totalSummColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            _totalSummColumn.AppearanceCell.Options.UseFont = true;
            _totalSummColumn.AppearanceHeader.Options.UseTextOptions = true;
            _totalSummColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _totalSummColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            _totalSummColumn.AutoFillDown = true;
            _totalSummColumn.Caption = "Всего";
            _totalSummColumn.ColumnEdit = _totalSummItemTextEdit;
            _totalSummColumn.DisplayFormat.FormatString = "{0:c2}";
            _totalSummColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _totalSummColumn.FieldName = "_totalSummColumn";
            _totalSummColumn.Name = "_totalSummColumn";
            _totalSummColumn.OptionsColumn.AllowEdit = false;
            _totalSummColumn.OptionsColumn.AllowFocus = false;
            _totalSummColumn.OptionsColumn.AllowMove = false;
            _totalSummColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _totalSummColumn.OptionsColumn.FixedWidth = true;
            _totalSummColumn.OptionsColumn.ReadOnly = true;
            _totalSummColumn.SummaryItem.DisplayFormat = "{0:c2} ";
            _totalSummColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            _totalSummColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            _totalSummColumn.Visible = true;
            _totalSummColumn.Width = 107;
            // 
            // _totalSummItemTextEdit
            // 
            _totalSummItemTextEdit.AutoHeight = false;
            _totalSummItemTextEdit.Mask.EditMask = "c2";
            _totalSummItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _totalSummItemTextEdit.Name = "_totalSummItemTextEdit";
            // 
            // gridView2
            // 
            gridView2.GridControl = _documentTableGridControl;
            gridView2.Name = "gridView2";
            // 
            // gridBand1
            // 
            gridBand1.Caption = "gridBand1";
            gridBand1.Name = "gridBand1";
            // 
            // _drugStateBindingSource
            // 
            _drugStateBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _certificatesBindingSource
            // 
            _certificatesBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.CertificateView);
            // 
            // bandedGridColumn13
            // 
            bandedGridColumn13.Caption = "Всего";
            bandedGridColumn13.DisplayFormat.FormatString = "{0:c2}";
            bandedGridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            bandedGridColumn13.FieldName = "SummTotal";
            bandedGridColumn13.Name = "bandedGridColumn13";
            bandedGridColumn13.OptionsColumn.FixedWidth = true;
            bandedGridColumn13.RowIndex = 1;
            bandedGridColumn13.SummaryItem.DisplayFormat = "{0:c2} ";
            bandedGridColumn13.SummaryItem.FieldName = "SummTotal";
            bandedGridColumn13.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            bandedGridColumn13.Visible = true;
            // 
            // bandedGridColumn12
            // 
            bandedGridColumn12.Caption = "НДС";
            bandedGridColumn12.DisplayFormat.FormatString = "{0} %";
            bandedGridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            bandedGridColumn12.FieldName = "Vat";
            bandedGridColumn12.Name = "bandedGridColumn12";
            bandedGridColumn12.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn12.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn12.OptionsColumn.AllowMove = false;
            bandedGridColumn12.OptionsColumn.FixedWidth = true;
            bandedGridColumn12.RowIndex = 1;
            bandedGridColumn12.Visible = true;
            // 
            // bandedGridColumn11
            // 
            bandedGridColumn11.Caption = "Сумма";
            bandedGridColumn11.DisplayFormat.FormatString = "{0:c2}";
            bandedGridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            bandedGridColumn11.FieldName = "_summColumn";
            bandedGridColumn11.Name = "bandedGridColumn11";
            bandedGridColumn11.OptionsColumn.AllowEdit = false;
            bandedGridColumn11.OptionsColumn.AllowFocus = false;
            bandedGridColumn11.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn11.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn11.OptionsColumn.AllowMove = false;
            bandedGridColumn11.OptionsColumn.FixedWidth = true;
            bandedGridColumn11.OptionsColumn.ReadOnly = true;
            bandedGridColumn11.RowIndex = 1;
            bandedGridColumn11.SummaryItem.DisplayFormat = "{0:c2}";
            bandedGridColumn11.SummaryItem.FieldName = "_summColumn";
            bandedGridColumn11.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            bandedGridColumn11.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            bandedGridColumn11.Visible = true;
            // 
            // bandedGridColumn8
            // 
            bandedGridColumn8.Caption = "Кол-во";
            bandedGridColumn8.DisplayFormat.FormatString = "{0} шт";
            bandedGridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            bandedGridColumn8.FieldName = "Count";
            bandedGridColumn8.Name = "bandedGridColumn8";
            bandedGridColumn8.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn8.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn8.OptionsColumn.AllowMove = false;
            bandedGridColumn8.OptionsColumn.FixedWidth = true;
            bandedGridColumn8.RowIndex = 1;
            bandedGridColumn8.SummaryItem.DisplayFormat = "{0} шт";
            bandedGridColumn8.SummaryItem.FieldName = "Count";
            bandedGridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            bandedGridColumn8.Visible = true;
            // 
            // bandedGridColumn7
            // 
            bandedGridColumn7.Caption = "Цена";
            bandedGridColumn7.DisplayFormat.FormatString = "{0:c2}";
            bandedGridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            bandedGridColumn7.FieldName = "_priceColumn";
            bandedGridColumn7.Name = "bandedGridColumn7";
            bandedGridColumn7.OptionsColumn.AllowEdit = false;
            bandedGridColumn7.OptionsColumn.AllowFocus = false;
            bandedGridColumn7.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn7.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn7.OptionsColumn.AllowMove = false;
            bandedGridColumn7.OptionsColumn.AllowSize = false;
            bandedGridColumn7.OptionsColumn.FixedWidth = true;
            bandedGridColumn7.OptionsColumn.ReadOnly = true;
            bandedGridColumn7.RowIndex = 1;
            bandedGridColumn7.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            bandedGridColumn7.Visible = true;
            bandedGridColumn7.Width = 71;
            // 
            // bandedGridColumn6
            // 
            bandedGridColumn6.Caption = "Сертификат";
            bandedGridColumn6.FieldName = "Certificate";
            bandedGridColumn6.Name = "bandedGridColumn6";
            bandedGridColumn6.RowIndex = 1;
            bandedGridColumn6.Visible = true;
            bandedGridColumn6.Width = 267;
            // 
            // bandedGridColumn4
            // 
            bandedGridColumn4.Caption = "Производитель";
            bandedGridColumn4.Name = "bandedGridColumn4";
            bandedGridColumn4.OptionsColumn.AllowEdit = false;
            bandedGridColumn4.OptionsColumn.AllowFocus = false;
            bandedGridColumn4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn4.OptionsColumn.AllowMove = false;
            bandedGridColumn4.OptionsColumn.FixedWidth = true;
            bandedGridColumn4.OptionsColumn.ReadOnly = true;
            bandedGridColumn4.Visible = true;
            bandedGridColumn4.Width = 296;
            // 
            // advBandedGridView2
            // 
            advBandedGridView2.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(198)))), ((int)(((byte)(190)))));
            advBandedGridView2.Appearance.BandPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(198)))), ((int)(((byte)(190)))));
            advBandedGridView2.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            advBandedGridView2.Appearance.BandPanel.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.BandPanel.Options.UseBackColor = true;
            advBandedGridView2.Appearance.BandPanel.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.BandPanel.Options.UseFont = true;
            advBandedGridView2.Appearance.BandPanel.Options.UseForeColor = true;
            advBandedGridView2.Appearance.BandPanelBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(140)))), ((int)(((byte)(195)))));
            advBandedGridView2.Appearance.BandPanelBackground.Options.UseBackColor = true;
            advBandedGridView2.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            advBandedGridView2.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            advBandedGridView2.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            advBandedGridView2.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            advBandedGridView2.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            advBandedGridView2.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(235)))), ((int)(((byte)(230)))));
            advBandedGridView2.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            advBandedGridView2.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            advBandedGridView2.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            advBandedGridView2.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            advBandedGridView2.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            advBandedGridView2.Appearance.Empty.ForeColor = System.Drawing.Color.Silver;
            advBandedGridView2.Appearance.Empty.Options.UseBackColor = true;
            advBandedGridView2.Appearance.Empty.Options.UseForeColor = true;
            advBandedGridView2.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            advBandedGridView2.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            advBandedGridView2.Appearance.EvenRow.Options.UseBackColor = true;
            advBandedGridView2.Appearance.EvenRow.Options.UseForeColor = true;
            advBandedGridView2.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(170)))), ((int)(((byte)(225)))));
            advBandedGridView2.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            advBandedGridView2.Appearance.FilterCloseButton.Options.UseBackColor = true;
            advBandedGridView2.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.FilterCloseButton.Options.UseForeColor = true;
            advBandedGridView2.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(80)))), ((int)(((byte)(135)))));
            advBandedGridView2.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            advBandedGridView2.Appearance.FilterPanel.Options.UseBackColor = true;
            advBandedGridView2.Appearance.FilterPanel.Options.UseForeColor = true;
            advBandedGridView2.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            advBandedGridView2.Appearance.FixedLine.Options.UseBackColor = true;
            advBandedGridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            advBandedGridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.FocusedCell.Options.UseBackColor = true;
            advBandedGridView2.Appearance.FocusedCell.Options.UseForeColor = true;
            advBandedGridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            advBandedGridView2.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(86)))), ((int)(((byte)(156)))));
            advBandedGridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.FocusedRow.Options.UseBackColor = true;
            advBandedGridView2.Appearance.FocusedRow.Options.UseForeColor = true;
            advBandedGridView2.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.FooterPanel.Options.UseBackColor = true;
            advBandedGridView2.Appearance.FooterPanel.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.FooterPanel.Options.UseForeColor = true;
            advBandedGridView2.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.GroupButton.Options.UseBackColor = true;
            advBandedGridView2.Appearance.GroupButton.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.GroupButton.Options.UseForeColor = true;
            advBandedGridView2.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            advBandedGridView2.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            advBandedGridView2.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.GroupFooter.Options.UseBackColor = true;
            advBandedGridView2.Appearance.GroupFooter.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.GroupFooter.Options.UseForeColor = true;
            advBandedGridView2.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            advBandedGridView2.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            advBandedGridView2.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            advBandedGridView2.Appearance.GroupPanel.ForeColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.GroupPanel.Options.UseBackColor = true;
            advBandedGridView2.Appearance.GroupPanel.Options.UseFont = true;
            advBandedGridView2.Appearance.GroupPanel.Options.UseForeColor = true;
            advBandedGridView2.Appearance.GroupRow.BackColor = System.Drawing.Color.Gray;
            advBandedGridView2.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.GroupRow.Options.UseBackColor = true;
            advBandedGridView2.Appearance.GroupRow.Options.UseForeColor = true;
            advBandedGridView2.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 7.5F);
            advBandedGridView2.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            advBandedGridView2.Appearance.HeaderPanel.Options.UseBackColor = true;
            advBandedGridView2.Appearance.HeaderPanel.Options.UseBorderColor = true;
            advBandedGridView2.Appearance.HeaderPanel.Options.UseFont = true;
            advBandedGridView2.Appearance.HeaderPanel.Options.UseForeColor = true;
            advBandedGridView2.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(150)))), ((int)(((byte)(205)))));
            advBandedGridView2.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            advBandedGridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            advBandedGridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            advBandedGridView2.Appearance.HideSelectionRow.Options.UseForeColor = true;
            advBandedGridView2.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.HorzLine.Options.UseBackColor = true;
            advBandedGridView2.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            advBandedGridView2.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            advBandedGridView2.Appearance.OddRow.Options.UseBackColor = true;
            advBandedGridView2.Appearance.OddRow.Options.UseForeColor = true;
            advBandedGridView2.Appearance.Preview.BackColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            advBandedGridView2.Appearance.Preview.Options.UseBackColor = true;
            advBandedGridView2.Appearance.Preview.Options.UseForeColor = true;
            advBandedGridView2.Appearance.Row.BackColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            advBandedGridView2.Appearance.Row.Options.UseBackColor = true;
            advBandedGridView2.Appearance.Row.Options.UseForeColor = true;
            advBandedGridView2.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            advBandedGridView2.Appearance.RowSeparator.Options.UseBackColor = true;
            advBandedGridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(46)))), ((int)(((byte)(116)))));
            advBandedGridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            advBandedGridView2.Appearance.SelectedRow.Options.UseBackColor = true;
            advBandedGridView2.Appearance.SelectedRow.Options.UseForeColor = true;
            advBandedGridView2.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            advBandedGridView2.Appearance.VertLine.Options.UseBackColor = true;
            advBandedGridView2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand4 });
            advBandedGridView2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { bandedGridColumn15, bandedGridColumn16, bandedGridColumn17, bandedGridColumn18, bandedGridColumn19 });
            advBandedGridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            advBandedGridView2.Name = "advBandedGridView2";
            advBandedGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            advBandedGridView2.OptionsSelection.InvertSelection = true;
            advBandedGridView2.OptionsSelection.MultiSelect = true;
            advBandedGridView2.OptionsView.ColumnAutoWidth = true;
            advBandedGridView2.OptionsView.EnableAppearanceEvenRow = true;
            advBandedGridView2.OptionsView.EnableAppearanceOddRow = true;
            advBandedGridView2.OptionsView.ShowBands = false;
            advBandedGridView2.OptionsView.ShowFooter = true;
            advBandedGridView2.OptionsView.ShowGroupPanel = false;
            advBandedGridView2.PaintStyleName = "Skin";
            // 
            // gridBand4
            // 
            gridBand4.Caption = "_documentGridBand";
            gridBand4.Columns.Add(bandedGridColumn15);
            gridBand4.Columns.Add(bandedGridColumn16);
            gridBand4.Columns.Add(bandedGridColumn17);
            gridBand4.Columns.Add(bandedGridColumn18);
            gridBand4.Columns.Add(bandedGridColumn19);
            gridBand4.Name = "gridBand4";
            gridBand4.OptionsBand.AllowMove = false;
            gridBand4.Width = 621;
            // 
            // bandedGridColumn15
            // 
            bandedGridColumn15.Caption = "Код";
            bandedGridColumn15.FieldName = "bandedGridColumn1";
            bandedGridColumn15.Name = "bandedGridColumn15";
            bandedGridColumn15.OptionsColumn.AllowEdit = false;
            bandedGridColumn15.OptionsColumn.AllowFocus = false;
            bandedGridColumn15.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn15.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn15.OptionsColumn.AllowMove = false;
            bandedGridColumn15.OptionsColumn.AllowSize = false;
            bandedGridColumn15.OptionsColumn.FixedWidth = true;
            bandedGridColumn15.OptionsColumn.ReadOnly = true;
            bandedGridColumn15.UnboundType = DevExpress.Data.UnboundColumnType.String;
            bandedGridColumn15.Visible = true;
            bandedGridColumn15.Width = 45;
            // 
            // bandedGridColumn16
            // 
            bandedGridColumn16.Caption = "Наименование";
            bandedGridColumn16.ColumnEdit = repositoryItemLookUpEdit2;
            bandedGridColumn16.FieldName = "DrugId";
            bandedGridColumn16.Name = "bandedGridColumn16";
            bandedGridColumn16.OptionsColumn.AllowEdit = false;
            bandedGridColumn16.OptionsColumn.AllowFocus = false;
            bandedGridColumn16.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn16.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn16.OptionsColumn.AllowMove = false;
            bandedGridColumn16.OptionsColumn.ReadOnly = true;
            bandedGridColumn16.Visible = true;
            bandedGridColumn16.Width = 150;
            // 
            // repositoryItemLookUpEdit2
            // 
            repositoryItemLookUpEdit2.AutoHeight = false;
            repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit2.DataSource = _drugsBindingSource;
            repositoryItemLookUpEdit2.DisplayMember = "Name";
            repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            repositoryItemLookUpEdit2.ValueMember = "Id";
            // 
            // bandedGridColumn17
            // 
            bandedGridColumn17.Caption = "Серия";
            bandedGridColumn17.FieldName = "Series";
            bandedGridColumn17.Name = "bandedGridColumn17";
            bandedGridColumn17.OptionsColumn.AllowEdit = false;
            bandedGridColumn17.OptionsColumn.AllowFocus = false;
            bandedGridColumn17.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn17.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn17.OptionsColumn.AllowMove = false;
            bandedGridColumn17.OptionsColumn.FixedWidth = true;
            bandedGridColumn17.OptionsColumn.ReadOnly = true;
            bandedGridColumn17.Visible = true;
            // 
            // bandedGridColumn18
            // 
            bandedGridColumn18.Caption = "№ сертификат";
            bandedGridColumn18.FieldName = "Certificate";
            bandedGridColumn18.Name = "bandedGridColumn18";
            bandedGridColumn18.Visible = true;
            bandedGridColumn18.Width = 101;
            // 
            // bandedGridColumn19
            // 
            bandedGridColumn19.Caption = "Орган по сертификации";
            bandedGridColumn19.Name = "bandedGridColumn19";
            bandedGridColumn19.OptionsColumn.AllowEdit = false;
            bandedGridColumn19.OptionsColumn.AllowFocus = false;
            bandedGridColumn19.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn19.OptionsColumn.AllowMove = false;
            bandedGridColumn19.OptionsColumn.ReadOnly = true;
            bandedGridColumn19.Visible = true;
            bandedGridColumn19.Width = 250;
            // 
            // repositoryItemTextEdit3
            // 
            repositoryItemTextEdit3.AutoHeight = false;
            repositoryItemTextEdit3.Mask.EditMask = "n0";
            repositoryItemTextEdit3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit3.Mask.PlaceHolder = ' ';
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemTextEdit4
            // 
            repositoryItemTextEdit4.AutoHeight = false;
            repositoryItemTextEdit4.Mask.EditMask = "c2";
            repositoryItemTextEdit4.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // gridView3
            // 
            gridView3.Name = "gridView3";
            // 
            // _purchaseTypeBindingSource
            // 
            _purchaseTypeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PurchaseType);
            // 
            // _saveButton
            // 
            _saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            _saveButton.Enabled = false;
            _saveButton.Location = new System.Drawing.Point(3, 443);
            _saveButton.LookAndFeel.SkinName = "Blue";
            _saveButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _saveButton.Name = "_saveButton";
            _saveButton.Size = new System.Drawing.Size(75, 23);
            _saveButton.TabIndex = 8;
            _saveButton.Text = "Сохранить";
            _saveButton.Click += button2_Click;
            // 
            // _printButton
            // 
            _printButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            _printButton.Appearance.BackColor = System.Drawing.Color.Tomato;
            _printButton.Appearance.BackColor2 = System.Drawing.Color.White;
            _printButton.Appearance.BorderColor = System.Drawing.Color.Red;
            _printButton.Appearance.ForeColor = System.Drawing.Color.Black;
            _printButton.Appearance.Options.UseBackColor = true;
            _printButton.Appearance.Options.UseBorderColor = true;
            _printButton.Appearance.Options.UseForeColor = true;
            _printButton.Enabled = false;
            _printButton.Location = new System.Drawing.Point(269, 443);
            _printButton.LookAndFeel.SkinName = "Blue";
            _printButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            _printButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _printButton.Name = "_printButton";
            _printButton.Size = new System.Drawing.Size(139, 23);
            _printButton.TabIndex = 9;
            _printButton.Text = "Удалить весь документ";
            _printButton.Click += _printButton_Click;
            // 
            // button1
            // 
            button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            button1.Location = new System.Drawing.Point(725, 443);
            button1.LookAndFeel.SkinName = "Blue";
            button1.LookAndFeel.UseDefaultLookAndFeel = false;
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 10;
            button1.Text = "Закрыть";
            button1.Click += button1_Click;
            // 
            // _budgetBindingSource
            // 
            _budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // lookUpEdit1
            // 
            lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _invoiceDocumentBindingSource, "ContractorId", true));
            lookUpEdit1.Location = new System.Drawing.Point(111, 68);
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            lookUpEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Название", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PostalAddress", "Почтовый адрес"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LegalAddress", "Юр. адрес") });
            lookUpEdit1.Properties.DataSource = _contractorsBindingSource;
            lookUpEdit1.Properties.DisplayMember = "FullName";
            lookUpEdit1.Properties.NullText = "";
            lookUpEdit1.Properties.PopupFormMinSize = new System.Drawing.Size(600, 0);
            lookUpEdit1.Properties.ReadOnly = true;
            lookUpEdit1.Properties.ShowFooter = false;
            lookUpEdit1.Properties.ValueMember = "Id";
            lookUpEdit1.Size = new System.Drawing.Size(350, 20);
            lookUpEdit1.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(17, 45);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(89, 13);
            label4.TabIndex = 7;
            label4.Text = "Счет-фактура №";
            // 
            // textEdit2
            // 
            textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", _invoiceDocumentBindingSource, "InputDocNum", true));
            textEdit2.Location = new System.Drawing.Point(111, 42);
            textEdit2.Name = "textEdit2";
            textEdit2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            textEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit2.Properties.MaxLength = 20;
            textEdit2.Properties.ReadOnly = true;
            textEdit2.Size = new System.Drawing.Size(213, 20);
            textEdit2.TabIndex = 1;
            // 
            // dateEdit1
            // 
            dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _invoiceDocumentBindingSource, "InputDocDate", true));
            dateEdit1.EditValue = null;
            dateEdit1.EnterMoveNextControl = true;
            dateEdit1.Location = new System.Drawing.Point(360, 42);
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            dateEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            dateEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit1.Properties.Mask.BeepOnError = true;
            dateEdit1.Properties.Mask.EditMask = @"(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            dateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dateEdit1.Properties.ReadOnly = true;
            dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit1.Size = new System.Drawing.Size(101, 20);
            dateEdit1.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(336, 45);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(18, 13);
            label2.TabIndex = 9;
            label2.Text = "от";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(39, 71);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(65, 13);
            label7.TabIndex = 36;
            label7.Text = "Поставщик";
            // 
            // simpleButton2
            // 
            simpleButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton2.Location = new System.Drawing.Point(84, 443);
            simpleButton2.LookAndFeel.SkinName = "Blue";
            simpleButton2.LookAndFeel.UseDefaultLookAndFeel = false;
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new System.Drawing.Size(75, 23);
            simpleButton2.TabIndex = 9;
            simpleButton2.Text = "Печать";
            simpleButton2.Click += button5_Click;
            // 
            // _purchaseViewBindingSource
            // 
            _purchaseViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PurchaseView);
            // 
            // _purchaseLookUpEdit
            // 
            _purchaseLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _invoiceDocumentBindingSource, "OrderId", true));
            _purchaseLookUpEdit.Location = new System.Drawing.Point(111, 146);
            _purchaseLookUpEdit.Name = "_purchaseLookUpEdit";
            _purchaseLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            _purchaseLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            _purchaseLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, false, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false) });
            _purchaseLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AuctionNumber", "AuctionNumber", 79, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Year", "Year", 28, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("QuarterName", "Период", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending) });
            _purchaseLookUpEdit.Properties.DataSource = _purchaseViewBindingSource;
            _purchaseLookUpEdit.Properties.DisplayMember = "DisplayValue";
            _purchaseLookUpEdit.Properties.DropDownRows = 10;
            _purchaseLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            _purchaseLookUpEdit.Properties.NullText = "";
            _purchaseLookUpEdit.Properties.ReadOnly = true;
            _purchaseLookUpEdit.Properties.ShowFooter = false;
            _purchaseLookUpEdit.Properties.ShowHeader = false;
            _purchaseLookUpEdit.Properties.ValueMember = "Id";
            _purchaseLookUpEdit.Size = new System.Drawing.Size(350, 20);
            _purchaseLookUpEdit.TabIndex = 6;
            _purchaseLookUpEdit.ButtonClick += _purchaseLookUpEdit_ButtonClick;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(56, 149);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(49, 13);
            label8.TabIndex = 41;
            label8.Text = "Закупка";
            // 
            // budgetDivisionPanel1
            // 
            budgetDivisionPanel1.BudgetCaption = "Бюджет";
            budgetDivisionPanel1.BudgetLookUpValue = null;
            budgetDivisionPanel1.BudgetSource = _budgetBindingSource;
            budgetDivisionPanel1.BudgetWidth = 427;
            budgetDivisionPanel1.DivisionCaption = "Отдел";
            budgetDivisionPanel1.DivisionLookUpValue = null;
            budgetDivisionPanel1.DivisionWidth = 409;
            budgetDivisionPanel1.EnableReference = true;
            budgetDivisionPanel1.Location = new System.Drawing.Point(39, 92);
            budgetDivisionPanel1.Name = "budgetDivisionPanel1";
            budgetDivisionPanel1.ReadOnlyBudget = true;
            budgetDivisionPanel1.ReadOnlyDivision = true;
            budgetDivisionPanel1.SelectAllDivision = false;
            budgetDivisionPanel1.ShowSelectAllCheckBox = false;
            budgetDivisionPanel1.Size = new System.Drawing.Size(434, 50);
            budgetDivisionPanel1.TabIndex = 42;
            budgetDivisionPanel1.WarehouseSource = _warehouseDivisionsBindingSource;
            // 
            // InputOldDrugDocumentPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(budgetDivisionPanel1);
            Controls.Add(_purchaseLookUpEdit);
            Controls.Add(label8);
            Controls.Add(popupContainerControl1);
            Controls.Add(_documentTableGridControl);
            Controls.Add(label7);
            Controls.Add(dateEdit1);
            Controls.Add(label2);
            Controls.Add(label4);
            Controls.Add(textEdit2);
            Controls.Add(lookUpEdit1);
            Controls.Add(button1);
            Controls.Add(simpleButton2);
            Controls.Add(_printButton);
            Controls.Add(_saveButton);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(textEdit1);
            Controls.Add(_docDate);
            Name = "InputOldDrugDocumentPanel";
            Size = new System.Drawing.Size(803, 469);
            ((System.ComponentModel.ISupportInitialize)(_docDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_docDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_invoiceDocumentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_contractorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_warehouseDivisionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_documentTableGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_documentDrugItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_documentGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_drugLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_drugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_effectiveDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_effectiveDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_produserLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_producersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_certificatePopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupContainerControl1)).EndInit();
            popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_countTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_countItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(partCountTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_totalSummItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_drugStateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_certificatesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(advBandedGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_purchaseTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_purchaseViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_purchaseLookUpEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
