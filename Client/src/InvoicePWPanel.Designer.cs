using Controls;
using Controls.DocsParamenerPanel;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    partial class InvoicePWPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private System.Windows.Forms.BindingSource _invoiceDocumentPWBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private ProgressPanel _progresPanel = new ProgressPanel();
        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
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
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _expirationDateColumn;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit totalSumItemTextEdit1;
        private DevExpress.XtraEditors.LookUpEdit _acceptedEmployeeLookUpEdit;
        private System.Windows.Forms.BindingSource _acceptedEmployeeBindingSource;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit _releaseEmployeeLookUpEdit;
        private System.Windows.Forms.BindingSource _releaseEmployeeBindingSource;
        private System.Windows.Forms.Label label3;
        private BudgetDivisionPanel budgetDivisionPanel1;

        public bool Accepted
        {
            set
            {
                if (value)
                {
                    _docDate.Properties.ReadOnly = true;
                    budgetDivisionPanel1.DivisionLookUp.Properties.ReadOnly = true;
                    _countColumn.OptionsColumn.ReadOnly = true;
                    simpleButton3.Enabled = false;
                    _releaseEmployeeLookUpEdit.Properties.ReadOnly = true;
                    _acceptedEmployeeLookUpEdit.Properties.ReadOnly = true;
                }
            }
        }
        public bool CanAccept
        {
            set
            {
                simpleButton4.Enabled = value;
                _acceptedEmployeeLookUpEdit.Properties.ReadOnly = !value;
            }
        }

        public event System.EventHandler Saving;
        public event System.EventHandler Closing;

        private void button1_Click(object sender, System.EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            if (Saving != null)
                Saving(this, null);
        }

        public System.Windows.Forms.BindingSource BindingData
        {
            get { return _invoiceDocumentPWBindingSource; }
        }

        public System.Windows.Forms.BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public event System.EventHandler Shown;

        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        public event System.EventHandler Print;
        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            if (Print != null)
                Print(this, null);
        }

        public event System.EventHandler ValueChanged;

        public System.Windows.Forms.BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public System.Windows.Forms.BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        public System.Windows.Forms.BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public System.Windows.Forms.BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public System.Windows.Forms.BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public System.Windows.Forms.BindingSource ReleaseEmployeeBindingSource
        {
            get { return _releaseEmployeeBindingSource; }
        }

        public System.Windows.Forms.BindingSource AcceptedEmployeeBindingSource
        {
            get { return _acceptedEmployeeBindingSource; }
        }

        private DevExpress.Utils.AppearanceObject _oldColumnStyle;

        private void _documentGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == _countColumn && e.IsGetData)
            {
                WarehouseDrugs drugs = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                e.Value = drugs.DecimalCount;
            }
            if (e.Column == _countColumn && e.IsSetData)
            {
                WarehouseDrugs drugs = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                System.Collections.Generic.List<DrugView> dcList = (System.Collections.Generic.List<DrugView>)((System.Windows.Forms.BindingSource)_drugLookUpEdit.DataSource).DataSource;
                int divider = 0;
                foreach (DrugView item in dcList)
                {
                    if (drugs.DrugId.HasValue)
                    {
                        if (item.Id == drugs.DrugId.Value)
                        {
                            if (item.PartCount.HasValue)
                            {
                                divider = item.PartCount.Value;
                            }
                            break;
                        }
                    }
                }
                decimal newValue = (e.Value == null || e.Value is System.DBNull) ? 0m : (decimal)e.Value;
                if (divider == 0)
                    newValue = System.Math.Floor(newValue);
                else if (divider != 0 && newValue * divider - System.Math.Floor(newValue * divider) > 0)
                    newValue = System.Math.Floor(newValue * divider) / divider;
                drugs.DecimalCount = newValue;
            }


            if (e.Column == _codeColumn && e.IsSetData)
            {
                System.Collections.Generic.List<DrugView> dcList = (System.Collections.Generic.List<DrugView>)((System.Windows.Forms.BindingSource)_drugLookUpEdit.DataSource).DataSource;

                foreach (DrugView dv in dcList)
                {
                    if (dv.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, dv.Id);
                        break;
                    }
                }
            }
            else if (e.Column == _codeColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                System.Collections.Generic.List<DrugView> dcList = (System.Collections.Generic.List<DrugView>)((System.Windows.Forms.BindingSource)_drugLookUpEdit.DataSource).DataSource;

                foreach (DrugView dv in dcList)
                {
                    if (dv.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = dv.Code;
                        break;
                    }
                }
            }
            if (e.Column == _totalSumPriceColumn && e.IsGetData
                && _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null
                && _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null)
                e.Value = ((decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn)) * ((decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn));

            if (e.Column == _producerColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                System.Collections.Generic.List<DrugView> dcList = (System.Collections.Generic.List<DrugView>)_drugsBindingSource.List;

                foreach (DrugView dv in dcList)
                {
                    if (dv.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = dv.Producer;
                        break;
                    }
                }
            }
        }

        private void _documentGridView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new System.Drawing.Font(e.PrevFocusedColumn.AppearanceHeader.Font, System.Drawing.FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new System.Drawing.Font(e.FocusedColumn.AppearanceHeader.Font, System.Drawing.FontStyle.Bold);

            ((DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView)sender).GridControl.Update();

        }
        public event System.EventHandler Accept;

        private void simpleButton4_Click(object sender, System.EventArgs e)
        {
            if (Accept != null)
                Accept(this, null);
        }

        private void _documentGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            WarehouseDrugs warehouseDrugs = ((WarehouseDrugs)e.Row);
            if (warehouseDrugs.Count <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        public void Close()
        {
            if (Closing != null)
                Closing(this, null);
        }

        public event System.EventHandler DeleteDocument;

        private void simpleButton5_Click(object sender, System.EventArgs e)
        {
            if (DeleteDocument != null)
                DeleteDocument(this, null);
        }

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
            this._invoiceDocumentPWBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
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
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this._acceptedEmployeeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._acceptedEmployeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this._releaseEmployeeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._releaseEmployeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.budgetDivisionPanel1 = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDocumentPWBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedEmployeeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedEmployeeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._releaseEmployeeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._releaseEmployeeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _docDate
            // 
            this._docDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPWBindingSource, "DocDate", true));
            this._docDate.EditValue = new System.DateTime(2008, 7, 5, 18, 19, 9, 375);
            this._docDate.EnterMoveNextControl = true;
            this._docDate.Location = new System.Drawing.Point(332, 5);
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
            // _invoiceDocumentPWBindingSource
            // 
            this._invoiceDocumentPWBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentPW);
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentPWBindingSource, "DocNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(195, 5);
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
            this.label5.Size = new System.Drawing.Size(186, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "Возврат ЛС на склад №";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(301, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 17);
            this.label6.TabIndex = 8;
            this.label6.Text = "от";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Аптека";
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
            // 
            // lookUpEdit2
            // 
            this.lookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPWBindingSource, "PharmacyId", true));
            this.lookUpEdit2.Location = new System.Drawing.Point(70, 37);
            this.lookUpEdit2.Name = "lookUpEdit2";
            this.lookUpEdit2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lookUpEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.lookUpEdit2.Properties.DataSource = this._organizationViewBindingSource;
            this.lookUpEdit2.Properties.DisplayMember = "FullName";
            this.lookUpEdit2.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this.lookUpEdit2.Properties.NullText = "";
            this.lookUpEdit2.Properties.ReadOnly = true;
            this.lookUpEdit2.Properties.ShowFooter = false;
            this.lookUpEdit2.Properties.ShowHeader = false;
            this.lookUpEdit2.Properties.ValueMember = "Id";
            this.lookUpEdit2.Size = new System.Drawing.Size(376, 20);
            this.lookUpEdit2.TabIndex = 3;
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _warehouseDrugsBindingSource
            // 
            this._warehouseDrugsBindingSource.DataMember = "WarehouseDrugs";
            this._warehouseDrugsBindingSource.DataSource = this._invoiceDocumentPWBindingSource;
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
            // simpleButton3
            // 
            this.simpleButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton3.Enabled = false;
            this.simpleButton3.Location = new System.Drawing.Point(1, 363);
            this.simpleButton3.LookAndFeel.SkinName = "Blue";
            this.simpleButton3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 22;
            this.simpleButton3.Text = "Сохранить";
            this.simpleButton3.Click += new System.EventHandler(this.button2_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton4.Location = new System.Drawing.Point(82, 363);
            this.simpleButton4.LookAndFeel.SkinName = "Blue";
            this.simpleButton4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(110, 23);
            this.simpleButton4.TabIndex = 25;
            this.simpleButton4.Text = "Принять товар";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // _documentTableGridControl
            // 
            this._documentTableGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._documentTableGridControl.DataSource = this._warehouseDrugsBindingSource;
            this._documentTableGridControl.Location = new System.Drawing.Point(0, 182);
            this._documentTableGridControl.MainView = this._documentGridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugLookUpEdit,
            this._countItemTextEdit,
            this.repositoryItemLookUpEdit3,
            this.priceItemTextEdit1,
            this.totalSumItemTextEdit1});
            this._documentTableGridControl.Size = new System.Drawing.Size(659, 177);
            this._documentTableGridControl.TabIndex = 26;
            this._documentTableGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._documentGridView,
            this.gridView2});
            // 
            // _documentGridView
            // 
            this._documentGridView.Appearance.BandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(198)))), ((int)(((byte)(190)))));
            this._documentGridView.Appearance.BandPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(198)))), ((int)(((byte)(190)))));
            this._documentGridView.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._documentGridView.Appearance.BandPanel.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.BandPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.BandPanel.Options.UseBorderColor = true;
            this._documentGridView.Appearance.BandPanel.Options.UseFont = true;
            this._documentGridView.Appearance.BandPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.BandPanelBackground.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.BandPanelBackground.Options.UseBackColor = true;
            this._documentGridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._documentGridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this._documentGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this._documentGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this._documentGridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._documentGridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(235)))), ((int)(((byte)(230)))));
            this._documentGridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._documentGridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this._documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this._documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this._documentGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this._documentGridView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._documentGridView.Appearance.Empty.ForeColor = System.Drawing.Color.Silver;
            this._documentGridView.Appearance.Empty.Options.UseBackColor = true;
            this._documentGridView.Appearance.Empty.Options.UseForeColor = true;
            this._documentGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            this._documentGridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._documentGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(170)))), ((int)(((byte)(225)))));
            this._documentGridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._documentGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this._documentGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this._documentGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this._documentGridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(80)))), ((int)(((byte)(135)))));
            this._documentGridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._documentGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this._documentGridView.Appearance.FixedLine.Options.UseBackColor = true;
            this._documentGridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this._documentGridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this._documentGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this._documentGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this._documentGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this._documentGridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.GroupButton.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this._documentGridView.Appearance.GroupButton.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            this._documentGridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            this._documentGridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this._documentGridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this._documentGridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this._documentGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._documentGridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupPanel.Options.UseFont = true;
            this._documentGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.GroupRow.BackColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this._documentGridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this._documentGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this._documentGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._documentGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._documentGridView.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(150)))), ((int)(((byte)(205)))));
            this._documentGridView.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            this._documentGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            this._documentGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._documentGridView.Appearance.HorzLine.Options.UseBackColor = true;
            this._documentGridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this._documentGridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this._documentGridView.Appearance.OddRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.OddRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            this._documentGridView.Appearance.Preview.Options.UseBackColor = true;
            this._documentGridView.Appearance.Preview.Options.UseForeColor = true;
            this._documentGridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this._documentGridView.Appearance.Row.Options.UseBackColor = true;
            this._documentGridView.Appearance.Row.Options.UseForeColor = true;
            this._documentGridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._documentGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this._documentGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(46)))), ((int)(((byte)(116)))));
            this._documentGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this._documentGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._documentGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this._documentGridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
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
            this._expirationDateColumn});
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
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 940;
            // 
            // _codeColumn
            // 
            this._codeColumn.Caption = "Код";
            this._codeColumn.FieldName = "DrugCode";
            this._codeColumn.Name = "_codeColumn";
            this._codeColumn.OptionsColumn.AllowEdit = false;
            this._codeColumn.OptionsColumn.AllowFocus = false;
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
            this._drugNameColumn.Width = 200;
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
            this._producerColumn.Width = 170;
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
            this.colCertificateNumber.Width = 100;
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
            this.simpleButton5.TabIndex = 29;
            this.simpleButton5.Text = "Отменить и удалить документ";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // _acceptedEmployeeLookUpEdit
            // 
            this._acceptedEmployeeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPWBindingSource, "AcceptedEmployee_ID", true));
            this._acceptedEmployeeLookUpEdit.Location = new System.Drawing.Point(70, 141);
            this._acceptedEmployeeLookUpEdit.Name = "_acceptedEmployeeLookUpEdit";
            this._acceptedEmployeeLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._acceptedEmployeeLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._acceptedEmployeeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._acceptedEmployeeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PersonFio", "Сотрудник", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._acceptedEmployeeLookUpEdit.Properties.DataSource = this._acceptedEmployeeBindingSource;
            this._acceptedEmployeeLookUpEdit.Properties.DisplayMember = "PersonFio";
            this._acceptedEmployeeLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._acceptedEmployeeLookUpEdit.Properties.NullText = "";
            this._acceptedEmployeeLookUpEdit.Properties.ReadOnly = true;
            this._acceptedEmployeeLookUpEdit.Properties.ShowFooter = false;
            this._acceptedEmployeeLookUpEdit.Properties.ShowHeader = false;
            this._acceptedEmployeeLookUpEdit.Properties.ValueMember = "Id";
            this._acceptedEmployeeLookUpEdit.Size = new System.Drawing.Size(376, 20);
            this._acceptedEmployeeLookUpEdit.TabIndex = 36;
            // 
            // _acceptedEmployeeBindingSource
            // 
            this._acceptedEmployeeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Employee);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Получил";
            // 
            // _releaseEmployeeLookUpEdit
            // 
            this._releaseEmployeeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentPWBindingSource, "ReleaseEmployee_ID", true));
            this._releaseEmployeeLookUpEdit.Location = new System.Drawing.Point(70, 63);
            this._releaseEmployeeLookUpEdit.Name = "_releaseEmployeeLookUpEdit";
            this._releaseEmployeeLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._releaseEmployeeLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._releaseEmployeeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._releaseEmployeeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PersonFio", "Сотрудник", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._releaseEmployeeLookUpEdit.Properties.DataSource = this._releaseEmployeeBindingSource;
            this._releaseEmployeeLookUpEdit.Properties.DisplayMember = "PersonFio";
            this._releaseEmployeeLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._releaseEmployeeLookUpEdit.Properties.NullText = "";
            this._releaseEmployeeLookUpEdit.Properties.ReadOnly = true;
            this._releaseEmployeeLookUpEdit.Properties.ShowFooter = false;
            this._releaseEmployeeLookUpEdit.Properties.ShowHeader = false;
            this._releaseEmployeeLookUpEdit.Properties.ValueMember = "Id";
            this._releaseEmployeeLookUpEdit.Size = new System.Drawing.Size(376, 20);
            this._releaseEmployeeLookUpEdit.TabIndex = 35;
            // 
            // _releaseEmployeeBindingSource
            // 
            this._releaseEmployeeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Employee);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Отпустил";
            // 
            // budgetDivisionPanel1
            // 
            this.budgetDivisionPanel1.BudgetCaption = "Бюджет";
            this.budgetDivisionPanel1.BudgetLookUpValue = null;
            this.budgetDivisionPanel1.BudgetSource = this._budgetBindingSource;
            this.budgetDivisionPanel1.BudgetWidth = 453;
            this.budgetDivisionPanel1.DivisionCaption = "Отдел";
            this.budgetDivisionPanel1.DivisionLookUpValue = null;
            this.budgetDivisionPanel1.DivisionWidth = 346;
            this.budgetDivisionPanel1.EnableReference = true;
            this.budgetDivisionPanel1.Location = new System.Drawing.Point(-2, 87);
            this.budgetDivisionPanel1.Name = "budgetDivisionPanel1";
            this.budgetDivisionPanel1.ReadOnlyBudget = true;
            this.budgetDivisionPanel1.ReadOnlyDivision = true;
            this.budgetDivisionPanel1.SelectAllDivision = false;
            this.budgetDivisionPanel1.ShowSelectAllCheckBox = false;
            this.budgetDivisionPanel1.Size = new System.Drawing.Size(470, 50);
            this.budgetDivisionPanel1.TabIndex = 39;
            this.budgetDivisionPanel1.WarehouseSource = this._warehouseDivisionBindingSource;
            // 
            // InvoicePWPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.budgetDivisionPanel1);
            this.Controls.Add(this._acceptedEmployeeLookUpEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._releaseEmployeeLookUpEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this._documentTableGridControl);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.lookUpEdit2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this._docDate);
            this.Name = "InvoicePWPanel";
            this.Size = new System.Drawing.Size(659, 389);
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._docDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDocumentPWBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedEmployeeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._acceptedEmployeeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._releaseEmployeeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._releaseEmployeeBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
