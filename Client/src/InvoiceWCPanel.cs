/*
 * Shows one drug return document to a supplier: header fields above a banded grid of its drug
 * lines, all bound through BindingSources that the panel exposes as properties for its owner to
 * fill. The constructor builds the controls, binds budget and division, adds a hidden full-size
 * progress panel and unlocks editing for users with the EditInvoiceWC action. In the grid, the
 * count, code, producer and line-sum columns are unbound, and one handler computes or stores them
 * by looking rows up in the drug list. Row validation rejects non-positive counts and raises
 * ValueChanged. The buttons only raise Saving, Print and Closing, and subscribers do the work.
 */
namespace Client
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using GALBERIX.DrugBenefit.Entities;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Collections.Generic;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using System.Drawing.Drawing2D;
    using DevExpress.XtraGrid.Views.Base;
    using System.Drawing.Printing;
    using Controls;
    using Controls.DocsParamenerPanel;

    /// <summary>
    /// Экранная панель для просмотра полной информации о документе
    /// </summary>
    public class InvoiceWCPanel : UserControl, IInvoiceWCView
    {
        /// <summary>
        /// Holds the header appearance of the column that most recently took focus, set in
        /// _documentGridView_FocusedColumnChanged.
        /// </summary>
        DevExpress.Utils.AppearanceObject _oldColumnStyle;

        /// <summary>
        /// Панель вывода прогресса загрузки данных
        /// </summary>
        private ProgressPanel _progresPanel = new ProgressPanel();

        /// <summary>
        /// The order matters: InitializeComponent must run first, because every later step uses
        /// controls and binding sources it creates.
        /// </summary>
        public InvoiceWCPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which has already set DataMember "WarehouseDrugs" on
            // the line source, so both sources exist when they are linked.
            BindingSources.FollowDataMember(_invoiceDocumentWCBindingSource, _warehouseDrugsBindingSource, "WarehouseDrugs");
            // The progress panel is added after the designer controls and fills the whole panel.
            // It covers the form only once ShowProgress brings it to the front.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;

            // Budget and division are bound here, after InitializeComponent has created the child
            // panel's lookups.
            budgetDivisionPanel1.BudgetLookUp.DataBindings.Add(new Binding("EditValue", _invoiceDocumentWCBindingSource, "Budget", true));
            budgetDivisionPanel1.DivisionLookUp.DataBindings.Add(new Binding("EditValue", _invoiceDocumentWCBindingSource, "WarehouseDivisionId", true));

            // Only users with EditDocument may change the date, supplier and quantities and use
            // the save button. All of these start read-only or disabled in InitializeComponent.
            if (User.Instance.Actions.Contains(ActionCode.EditInvoiceWC))
            {
                // The check uses ActionCode.EditInvoiceWC. WCComplete can later set the date
                // read-only again, even for users with this right.
                _docDate.Properties.ReadOnly = false;
                lookUpEdit2.Properties.ReadOnly = false;
                _countColumn.OptionsColumn.ReadOnly = false;
                simpleButton3.Enabled = true;               
            }
        }

        /// <summary>
        /// Raised only through the save button, which stays disabled unless the user has the edit
        /// right.
        /// </summary>
        public event EventHandler Saving;

        /// <summary>
        /// Raised by the "Закрыть" button (simpleButton1).
        /// </summary>
        public event EventHandler Closing;

        /// <summary>
        /// The event is raised with null args and does nothing when there are no subscribers. The
        /// same applies to Saving and Print.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }

        /// <summary>
        /// Wired to simpleButton3, the save button, so clicking it raises Saving, not a second
        /// Closing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
                Saving(this, null);
        }

        /// <summary>
        /// Источник данных
        /// </summary>
        public BindingSource BindingData
        {
            // Document-level source over InvoiceDocumentWC. The number, date, supplier, budget and
            // division editors bind to it, and the grid reads its WarehouseDrugs list through
            // _warehouseDrugsBindingSource.
            get { return _invoiceDocumentWCBindingSource; }
        }

        /// <summary>
        /// Источник данных юрлиц
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            // Item list for the supplier lookup (lookUpEdit2). Its Id values are matched against
            // the document's ContractorId.
            get { return _organizationViewBindingSource; }
        }

        /// <summary>
        /// работает только для совместимости! 
        /// </summary>
        public event EventHandler Shown;

        /// <summary>
        /// Показывать ли панель с прогрессом
        /// </summary>
        public bool ShowProgress
        {
            // Write-only. The panel is brought to the front even when it is being hidden.
            set
            {
                // Suspending layout keeps the Visible change and the z-order change in a single
                // layout pass.
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Raised by the "Печать" button (simpleButton2).
        /// </summary>
        public event EventHandler Print;
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, null);
        }


        /// <summary>
        /// Raised from _documentGridView_ValidateRow after every row check, including rows that
        /// fail it.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Warehouse list given to budgetDivisionPanel1 as its WarehouseSource.
        /// </summary>
        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        /// <summary>
        /// Drug list behind the name lookup. The unbound-column handler also reads it for code,
        /// producer and pack parts, so it must hold a List&lt;DrugView&gt;.
        /// </summary>
        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        /// <summary>
        /// List for repositoryItemLookUpEdit3, which shows FullName and stores Id.
        /// </summary>
        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        /// <summary>
        /// Rows of the grid. Each row is a WarehouseDrugs taken from the document's WarehouseDrugs
        /// member.
        /// </summary>
        public BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        /// <summary>
        /// Budget list given to budgetDivisionPanel1, typed ByteRef.
        /// </summary>
        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        /// <summary>
        /// Fills and stores the unbound columns: count, code, line sum and producer. The count is
        /// kept in WarehouseDrugs.DecimalCount rather than in a bound field.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            //Чтение количества из WarehouseDrugs
            if (e.Column == _countColumn && e.IsGetData)
            {
                // Every grid row object must be a WarehouseDrugs, or this cast throws.
                WarehouseDrugs wd = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                e.Value = wd.DecimalCount;
            }

            //Запись в WarehouseDrugs - округление количества вниз до целого числа частей упаковки
            if (e.Column == _countColumn && e.IsSetData)
            {
                WarehouseDrugs wd = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                // Requires the drug lookup's DataSource to be a BindingSource over a
                // List<DrugView>; any other list type makes this cast throw.
                List<DrugView> drugList = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                // Stays 0 when the row has no DrugId, when no drug matches it, or when the
                // matching drug has no PartCount. In each of these cases the count is floored to a
                // whole number.
                int partCount = 0;
                foreach (DrugView drug in drugList)
                {
                    if (wd.DrugId != null)
                        if (drug.Id == wd.DrugId.Value)
                        {
                            if (drug.PartCount == null)
                                break;
                            partCount = drug.PartCount.Value;
                            break;
                        }
                }

                // The entered quantity is rounded down to whole pack parts. With partCount 10, an
                // entry of 2.37 gives 23.7 parts, floored to 23, stored as 2.3. With partCount 0
                // it is floored to a whole number, so 2.37 becomes 2. Values already on a part
                // boundary are stored unchanged.
                decimal newCount = (e.Value == null || e.Value is DBNull) ? 0m : (decimal)e.Value;
                if (partCount == 0)
                    newCount = Math.Floor(newCount);
                else
                    if (partCount != 0 && (newCount * partCount - Math.Floor(newCount * partCount) > 0))
                        newCount = Math.Floor(newCount * partCount) / partCount;

                // Writes straight to the entity. The count column's footer sums the bound
                // DecimalCount field, so the total follows this value.
                wd.DecimalCount = newCount;
            }

            // Typing a code selects the first drug with that code and writes its Id into the
            // DrugId column. If no code matches, the row's drug is left unchanged.
            if (e.Column == _codeColumn && e.IsSetData)
            {
                // Codes are compared as strings and the first match wins, so when codes repeat
                // only the earliest drug in the list can be chosen by code.
                List<DrugView> drugList = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView dv in drugList)
                    if (dv.Code == e.Value.ToString())
                    {
                        // Writes the Id through the grid, so the row's DrugId changes as if the
                        // name lookup had been edited.
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, dv.Id);
                        break;
                    }
            }

            // The code is always derived from the current DrugId. It stays empty when the drug is
            // missing from the lookup list.
            if (e.Column == _codeColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                // Reads the DrugId cell as an int and returns the Code of the first drug with that
                // Id.
                List<DrugView> drugList = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView dv in drugList)
                    if (dv.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = dv.Code;
                        break;
                    }
            }

            // The line sum is price times count, for example 12.50 × 2.3 = 28.75. It is left empty
            // while either value is null, and the footer sums these values.
            if (e.Column == _totalSumPriceColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null && _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null)
                e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) * (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);

            // Producer is looked up by DrugId in the same way as the code and is display-only. It
            // is never written back.
            if (e.Column == _producerColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                // Reads the same drug list through _drugsBindingSource.List, so that list must
                // also be a List<DrugView>.
                List<DrugView> drugList = (List<DrugView>)_drugsBindingSource.List;
                foreach (DrugView dv in drugList)
                    if (dv.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = dv.Producer;
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the focused column by giving its header black bold text and turns the previous
        /// header's font back to regular.
        /// </summary>
        private void _documentGridView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            // This captures the newly focused header's appearance before it is changed. The
            // previous header therefore takes the fore color this header had, and only afterwards
            // is this header set to black.
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
            }

            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            ((AdvBandedGridView)sender).GridControl.Update();
        }

        /// <summary>
        /// Rejects rows whose DecimalCount is zero or negative and moves focus to that row's
        /// quantity cell. ValueChanged is raised whether or not the row passed.
        /// </summary>
        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // The row being validated must be a WarehouseDrugs.
            WarehouseDrugs dctx = (WarehouseDrugs)e.Row;

            if (dctx.DecimalCount <= 0)
            {
                e.Valid = false;
                // The text is appended, not replaced, so messages from other checks are kept.
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                // Focus goes to the count cell of the failing row, so the user lands on the value
                // that needs correcting.
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }

            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        /// <summary>
        /// true locks the date and false unlocks it, whatever the user's rights. It is the only
        /// control this changes.
        /// </summary>
        public void WCComplete(bool p)
        {
            _docDate.Properties.ReadOnly = p;
        }

        /// <summary>
        /// Container that owns the binding sources created with it. It is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private MaskDateEdit _docDate;
        private TextEdit textEdit1;
        private Label label5;
        private Label label6;
        private Label label1;
        private LookUpEdit lookUpEdit2;
        private BindingSource _invoiceDocumentWCBindingSource;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private BindingSource _warehouseDrugsBindingSource;
        private BindingSource _warehouseDivisionBindingSource;
        private BindingSource _drugsBindingSource;
        private BindingSource _producersBindingSource;
        private BindingSource _organizationViewBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private AdvBandedGridView _documentGridView;
        private GridBand gridBand5;
        private BandedGridColumn _numberColumn;
        private GridBand gridBand2;
        private BandedGridColumn _codeColumn;
        private BandedGridColumn _drugNameColumn;
        private RepositoryItemLookUpEdit _drugLookUpEdit;
        private BandedGridColumn _producerColumn;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private BandedGridColumn bandedGridColumn3;
        private BandedGridColumn _priceColumn;
        private BandedGridColumn _countColumn;
        private RepositoryItemTextEdit _countItemTextEdit;
        private BandedGridColumn _totalSumPriceColumn;
        private GridView gridView2;
        private BindingSource _budgetBindingSource;
        private BandedGridColumn colCertificateNumber;
        private BandedGridColumn _expirationDateColumn;
        private RepositoryItemTextEdit priceItemTextEdit1;
        private RepositoryItemTextEdit totalSumItemTextEdit1;
        private BudgetDivisionPanel budgetDivisionPanel1;

        /// <summary>
        /// Disposes the components container along with its binding sources, then lets the base
        /// class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout between BeginInit/EndInit pairs so that editors and the grid apply
        /// their settings together. Every grid column starts read-only, and only the count column
        /// is unlocked by the constructor. Count and line sum are unbound decimal columns, and code
        /// and producer are unbound strings, all filled by
        /// _documentGridView_CustomUnboundColumnData. The grid view also wires ValidateRow here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _docDate = new MaskDateEdit();
            _invoiceDocumentWCBindingSource = new BindingSource(components);
            textEdit1 = new TextEdit();
            label5 = new Label();
            label6 = new Label();
            label1 = new Label();
            _warehouseDivisionBindingSource = new BindingSource(components);
            lookUpEdit2 = new LookUpEdit();
            _organizationViewBindingSource = new BindingSource(components);
            _warehouseDrugsBindingSource = new BindingSource(components);
            _drugsBindingSource = new BindingSource(components);
            _producersBindingSource = new BindingSource(components);
            simpleButton1 = new SimpleButton();
            simpleButton2 = new SimpleButton();
            simpleButton3 = new SimpleButton();
            _documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            _documentGridView = new AdvBandedGridView();
            gridBand5 = new GridBand();
            _numberColumn = new BandedGridColumn();
            gridBand2 = new GridBand();
            _codeColumn = new BandedGridColumn();
            _drugNameColumn = new BandedGridColumn();
            _drugLookUpEdit = new RepositoryItemLookUpEdit();
            _producerColumn = new BandedGridColumn();
            bandedGridColumn3 = new BandedGridColumn();
            colCertificateNumber = new BandedGridColumn();
            _expirationDateColumn = new BandedGridColumn();
            _priceColumn = new BandedGridColumn();
            priceItemTextEdit1 = new RepositoryItemTextEdit();
            _countColumn = new BandedGridColumn();
            _countItemTextEdit = new RepositoryItemTextEdit();
            _totalSumPriceColumn = new BandedGridColumn();
            totalSumItemTextEdit1 = new RepositoryItemTextEdit();
            repositoryItemLookUpEdit3 = new RepositoryItemLookUpEdit();
            gridView2 = new GridView();
            _budgetBindingSource = new BindingSource(components);
            budgetDivisionPanel1 = new BudgetDivisionPanel();
            ((ISupportInitialize)_docDate.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)_docDate.Properties).BeginInit();
            ((ISupportInitialize)_invoiceDocumentWCBindingSource).BeginInit();
            ((ISupportInitialize)textEdit1.Properties).BeginInit();
            ((ISupportInitialize)_warehouseDivisionBindingSource).BeginInit();
            ((ISupportInitialize)lookUpEdit2.Properties).BeginInit();
            ((ISupportInitialize)_organizationViewBindingSource).BeginInit();
            ((ISupportInitialize)_warehouseDrugsBindingSource).BeginInit();
            ((ISupportInitialize)_drugsBindingSource).BeginInit();
            ((ISupportInitialize)_producersBindingSource).BeginInit();
            ((ISupportInitialize)_documentTableGridControl).BeginInit();
            ((ISupportInitialize)_documentGridView).BeginInit();
            ((ISupportInitialize)_drugLookUpEdit).BeginInit();
            ((ISupportInitialize)priceItemTextEdit1).BeginInit();
            ((ISupportInitialize)_countItemTextEdit).BeginInit();
            ((ISupportInitialize)totalSumItemTextEdit1).BeginInit();
            ((ISupportInitialize)repositoryItemLookUpEdit3).BeginInit();
            ((ISupportInitialize)gridView2).BeginInit();
            ((ISupportInitialize)_budgetBindingSource).BeginInit();
            SuspendLayout();
            // 
            // _docDate
            // 
            _docDate.DataBindings.Add(new Binding("EditValue", _invoiceDocumentWCBindingSource, "DocDate", true));
            _docDate.EditValue = new DateTime(2008, 7, 5, 18, 19, 9, 375);
            _docDate.EnterMoveNextControl = true;
            _docDate.Location = new Point(357, 5);
            _docDate.Name = "_docDate";
            _docDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            _docDate.Properties.AppearanceReadOnly.BackColor = Color.WhiteSmoke;
            _docDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            _docDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _docDate.Properties.Mask.BeepOnError = true;
            _docDate.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            _docDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _docDate.Properties.ReadOnly = true;
            _docDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            _docDate.Size = new Size(100, 20);
            _docDate.TabIndex = 1;
            // 
            // _invoiceDocumentWCBindingSource
            // 
            _invoiceDocumentWCBindingSource.DataSource = typeof(InvoiceDocumentWC);
            // 
            // textEdit1
            // 
            textEdit1.DataBindings.Add(new Binding("Text", _invoiceDocumentWCBindingSource, "DocNumber", true));
            textEdit1.Location = new Point(220, 5);
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.AppearanceReadOnly.BackColor = Color.WhiteSmoke;
            textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit1.Properties.ReadOnly = true;
            textEdit1.Size = new Size(100, 20);
            textEdit1.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label5.Location = new Point(3, 6);
            label5.Name = "label5";
            label5.Size = new Size(208, 17);
            label5.TabIndex = 7;
            label5.Text = "Возврат ЛС поставщику №";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label6.Location = new Point(326, 6);
            label6.Name = "label6";
            label6.Size = new Size(25, 17);
            label6.TabIndex = 8;
            label6.Text = "от";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(7, 88);
            label1.Name = "label1";
            label1.Size = new Size(65, 13);
            label1.TabIndex = 10;
            label1.Text = "Поставщик";
            // 
            // _warehouseDivisionBindingSource
            // 
            _warehouseDivisionBindingSource.DataSource = typeof(WarehouseDivision);
            // 
            // lookUpEdit2
            // 
            lookUpEdit2.DataBindings.Add(new Binding("EditValue", _invoiceDocumentWCBindingSource, "ContractorId", true));
            lookUpEdit2.Location = new Point(78, 85);
            lookUpEdit2.Name = "lookUpEdit2";
            lookUpEdit2.Properties.AppearanceReadOnly.BackColor = Color.WhiteSmoke;
            lookUpEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            lookUpEdit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            lookUpEdit2.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            lookUpEdit2.Properties.DataSource = _organizationViewBindingSource;
            lookUpEdit2.Properties.DisplayMember = "FullName";
            lookUpEdit2.Properties.HeaderClickMode = HeaderClickMode.AutoSearch;
            lookUpEdit2.Properties.NullText = "";
            lookUpEdit2.Properties.ReadOnly = true;
            lookUpEdit2.Properties.ShowFooter = false;
            lookUpEdit2.Properties.ShowHeader = false;
            lookUpEdit2.Properties.ValueMember = "Id";
            lookUpEdit2.Size = new Size(379, 20);
            lookUpEdit2.TabIndex = 3;
            // 
            // _organizationViewBindingSource
            // 
            _organizationViewBindingSource.DataSource = typeof(OrganizationView);
            // 
            // _warehouseDrugsBindingSource
            // 
            _warehouseDrugsBindingSource.DataMember = "WarehouseDrugs";
            _warehouseDrugsBindingSource.DataSource = _invoiceDocumentWCBindingSource;
            // 
            // _drugsBindingSource
            // 
            _drugsBindingSource.DataSource = typeof(DrugView);
            // 
            // _producersBindingSource
            // 
            _producersBindingSource.DataSource = typeof(OrganizationView);
            // 
            // simpleButton1
            // 
            simpleButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButton1.Location = new Point(581, 363);
            simpleButton1.LookAndFeel.SkinName = "Blue";
            simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(75, 23);
            simpleButton1.TabIndex = 24;
            simpleButton1.Text = "Закрыть";
            simpleButton1.Click += new EventHandler(button1_Click);
            // 
            // simpleButton2
            // 
            simpleButton2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButton2.Location = new Point(500, 363);
            simpleButton2.LookAndFeel.SkinName = "Blue";
            simpleButton2.LookAndFeel.UseDefaultLookAndFeel = false;
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new Size(75, 23);
            simpleButton2.TabIndex = 23;
            simpleButton2.Text = "Печать";
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            // 
            // simpleButton3
            // 
            simpleButton3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            simpleButton3.Enabled = false;
            simpleButton3.Location = new Point(1, 363);
            simpleButton3.LookAndFeel.SkinName = "Blue";
            simpleButton3.LookAndFeel.UseDefaultLookAndFeel = false;
            simpleButton3.Name = "simpleButton3";
            simpleButton3.Size = new Size(75, 23);
            simpleButton3.TabIndex = 22;
            simpleButton3.Text = "Сохранить";
            simpleButton3.Click += new EventHandler(button2_Click);
            // 
            // _documentTableGridControl
            // 
            _documentTableGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _documentTableGridControl.DataSource = _warehouseDrugsBindingSource;
            _documentTableGridControl.Location = new Point(1, 121);
            _documentTableGridControl.MainView = _documentGridView;
            _documentTableGridControl.Name = "_documentTableGridControl";
            _documentTableGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
                _drugLookUpEdit,
                _countItemTextEdit,
                repositoryItemLookUpEdit3,
                priceItemTextEdit1,
                totalSumItemTextEdit1});
            _documentTableGridControl.Size = new Size(658, 236);
            _documentTableGridControl.TabIndex = 27;
            _documentTableGridControl.ViewCollection.AddRange(new BaseView[] {
                _documentGridView,
                gridView2});
            // 
            // _documentGridView
            // 
            _documentGridView.Appearance.BandPanel.BackColor = Color.FromArgb(202, 198, 190);
            _documentGridView.Appearance.BandPanel.BorderColor = Color.FromArgb(202, 198, 190);
            _documentGridView.Appearance.BandPanel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            _documentGridView.Appearance.BandPanel.ForeColor = Color.Black;
            _documentGridView.Appearance.BandPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.BandPanel.Options.UseBorderColor = true;
            _documentGridView.Appearance.BandPanel.Options.UseFont = true;
            _documentGridView.Appearance.BandPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.BandPanelBackground.BackColor = Color.White;
            _documentGridView.Appearance.BandPanelBackground.Options.UseBackColor = true;
            _documentGridView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.ColumnFilterButton.BackColor2 = Color.FromArgb(232, 228, 220);
            _documentGridView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.ColumnFilterButton.ForeColor = Color.Gray;
            _documentGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            _documentGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            _documentGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            _documentGridView.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(232, 228, 220);
            _documentGridView.Appearance.ColumnFilterButtonActive.BackColor2 = Color.FromArgb(238, 235, 230);
            _documentGridView.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(232, 228, 220);
            _documentGridView.Appearance.ColumnFilterButtonActive.ForeColor = Color.Blue;
            _documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            _documentGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            _documentGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            _documentGridView.Appearance.Empty.BackColor = Color.FromArgb(232, 228, 220);
            _documentGridView.Appearance.Empty.ForeColor = Color.Silver;
            _documentGridView.Appearance.Empty.Options.UseBackColor = true;
            _documentGridView.Appearance.Empty.Options.UseForeColor = true;
            _documentGridView.Appearance.EvenRow.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.EvenRow.BackColor2 = Color.GhostWhite;
            _documentGridView.Appearance.EvenRow.ForeColor = Color.Black;
            _documentGridView.Appearance.EvenRow.GradientMode = LinearGradientMode.ForwardDiagonal;
            _documentGridView.Appearance.EvenRow.Options.UseBackColor = true;
            _documentGridView.Appearance.EvenRow.Options.UseForeColor = true;
            _documentGridView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.FilterCloseButton.BackColor2 = Color.FromArgb(118, 170, 225);
            _documentGridView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.FilterCloseButton.ForeColor = Color.Black;
            _documentGridView.Appearance.FilterCloseButton.GradientMode = LinearGradientMode.ForwardDiagonal;
            _documentGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            _documentGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            _documentGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            _documentGridView.Appearance.FilterPanel.BackColor = Color.FromArgb(28, 80, 135);
            _documentGridView.Appearance.FilterPanel.BackColor2 = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.FilterPanel.ForeColor = Color.White;
            _documentGridView.Appearance.FilterPanel.GradientMode = LinearGradientMode.ForwardDiagonal;
            _documentGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.FixedLine.BackColor = Color.FromArgb(58, 58, 58);
            _documentGridView.Appearance.FixedLine.Options.UseBackColor = true;
            _documentGridView.Appearance.FocusedCell.BackColor = Color.FromArgb(255, 255, 225);
            _documentGridView.Appearance.FocusedCell.ForeColor = Color.Black;
            _documentGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            _documentGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            _documentGridView.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 255, 225);
            _documentGridView.Appearance.FocusedRow.ForeColor = Color.Black;
            _documentGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            _documentGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            _documentGridView.Appearance.FooterPanel.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.FooterPanel.BorderColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.FooterPanel.ForeColor = Color.Black;
            _documentGridView.Appearance.FooterPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            _documentGridView.Appearance.FooterPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupButton.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.GroupButton.BorderColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.GroupButton.ForeColor = Color.Black;
            _documentGridView.Appearance.GroupButton.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            _documentGridView.Appearance.GroupButton.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupFooter.BackColor = Color.FromArgb(222, 218, 210);
            _documentGridView.Appearance.GroupFooter.BorderColor = Color.FromArgb(222, 218, 210);
            _documentGridView.Appearance.GroupFooter.ForeColor = Color.Black;
            _documentGridView.Appearance.GroupFooter.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            _documentGridView.Appearance.GroupFooter.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupPanel.BackColor = Color.FromArgb(58, 110, 165);
            _documentGridView.Appearance.GroupPanel.BackColor2 = Color.White;
            _documentGridView.Appearance.GroupPanel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            _documentGridView.Appearance.GroupPanel.ForeColor = Color.White;
            _documentGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupPanel.Options.UseFont = true;
            _documentGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.GroupRow.BackColor = Color.Gray;
            _documentGridView.Appearance.GroupRow.ForeColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.GroupRow.Options.UseBackColor = true;
            _documentGridView.Appearance.GroupRow.Options.UseForeColor = true;
            _documentGridView.Appearance.HeaderPanel.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 7.5F);
            _documentGridView.Appearance.HeaderPanel.ForeColor = Color.Gray;
            _documentGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            _documentGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            _documentGridView.Appearance.HeaderPanel.Options.UseFont = true;
            _documentGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            _documentGridView.Appearance.HeaderPanelBackground.BackColor = Color.FromArgb(98, 150, 205);
            _documentGridView.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            _documentGridView.Appearance.HideSelectionRow.BackColor = Color.Gray;
            _documentGridView.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            _documentGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            _documentGridView.Appearance.HorzLine.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.HorzLine.Options.UseBackColor = true;
            _documentGridView.Appearance.OddRow.BackColor = Color.White;
            _documentGridView.Appearance.OddRow.BackColor2 = Color.White;
            _documentGridView.Appearance.OddRow.ForeColor = Color.Black;
            _documentGridView.Appearance.OddRow.GradientMode = LinearGradientMode.BackwardDiagonal;
            _documentGridView.Appearance.OddRow.Options.UseBackColor = true;
            _documentGridView.Appearance.OddRow.Options.UseForeColor = true;
            _documentGridView.Appearance.Preview.BackColor = Color.White;
            _documentGridView.Appearance.Preview.ForeColor = Color.FromArgb(10, 36, 106);
            _documentGridView.Appearance.Preview.Options.UseBackColor = true;
            _documentGridView.Appearance.Preview.Options.UseForeColor = true;
            _documentGridView.Appearance.Row.BackColor = Color.White;
            _documentGridView.Appearance.Row.ForeColor = Color.Black;
            _documentGridView.Appearance.Row.Options.UseBackColor = true;
            _documentGridView.Appearance.Row.Options.UseForeColor = true;
            _documentGridView.Appearance.RowSeparator.BackColor = Color.White;
            _documentGridView.Appearance.RowSeparator.BackColor2 = Color.FromArgb(232, 228, 220);
            _documentGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            _documentGridView.Appearance.SelectedRow.BackColor = Color.FromArgb(20, 46, 116);
            _documentGridView.Appearance.SelectedRow.ForeColor = Color.White;
            _documentGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            _documentGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            _documentGridView.Appearance.VertLine.BackColor = Color.FromArgb(212, 208, 200);
            _documentGridView.Appearance.VertLine.Options.UseBackColor = true;
            _documentGridView.Bands.AddRange(new GridBand[] {
                gridBand5,
                gridBand2});
            _documentGridView.Columns.AddRange(new BandedGridColumn[] {
                _codeColumn,
                _drugNameColumn,
                _producerColumn,
                bandedGridColumn3,
                _priceColumn,
                _countColumn,
                _numberColumn,
                _totalSumPriceColumn,
                colCertificateNumber,
                _expirationDateColumn});
            _documentGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            _documentGridView.GridControl = _documentTableGridControl;
            _documentGridView.Name = "_documentGridView";
            _documentGridView.NewItemRowText = "канрокер";
            _documentGridView.OptionsMenu.EnableColumnMenu = false;
            _documentGridView.OptionsMenu.EnableFooterMenu = false;
            _documentGridView.OptionsMenu.EnableGroupPanelMenu = false;
            _documentGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _documentGridView.OptionsSelection.InvertSelection = true;
            _documentGridView.OptionsView.EnableAppearanceEvenRow = true;
            _documentGridView.OptionsView.EnableAppearanceOddRow = true;
            _documentGridView.OptionsView.ShowBands = false;
            _documentGridView.OptionsView.ShowFooter = true;
            _documentGridView.OptionsView.ShowGroupPanel = false;
            _documentGridView.PaintStyleName = "Skin";
            _documentGridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(_documentGridView_CustomUnboundColumnData);
            _documentGridView.ValidateRow += new ValidateRowEventHandler(_documentGridView_ValidateRow);
            // 
            // gridBand5
            // 
            gridBand5.Caption = "gridBand1";
            gridBand5.Columns.Add(_numberColumn);
            gridBand5.Name = "gridBand5";
            gridBand5.OptionsBand.AllowMove = false;
            gridBand5.OptionsBand.FixedWidth = true;
            gridBand5.Width = 45;
            // 
            // _numberColumn
            // 
            _numberColumn.AppearanceCell.Options.UseTextOptions = true;
            _numberColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _numberColumn.Caption = "№ п/п";
            _numberColumn.DisplayFormat.FormatString = "{0})";
            _numberColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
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
            _numberColumn.Visible = true;
            _numberColumn.Width = 45;
            // 
            // gridBand2
            // 
            gridBand2.Caption = "_documentGridBand";
            gridBand2.Columns.Add(_codeColumn);
            gridBand2.Columns.Add(_drugNameColumn);
            gridBand2.Columns.Add(_producerColumn);
            gridBand2.Columns.Add(bandedGridColumn3);
            gridBand2.Columns.Add(colCertificateNumber);
            gridBand2.Columns.Add(_expirationDateColumn);
            gridBand2.Columns.Add(_priceColumn);
            gridBand2.Columns.Add(_countColumn);
            gridBand2.Columns.Add(_totalSumPriceColumn);
            gridBand2.Name = "gridBand2";
            gridBand2.Width = 965;
            // 
            // _codeColumn
            // 
            _codeColumn.Caption = "Код";
            _codeColumn.FieldName = "DrugCode";
            _codeColumn.Name = "_codeColumn";
            _codeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _codeColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _codeColumn.OptionsColumn.AllowMove = false;
            _codeColumn.OptionsColumn.AllowSize = false;
            _codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _codeColumn.OptionsColumn.FixedWidth = true;
            _codeColumn.OptionsColumn.ReadOnly = true;
            _codeColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            _codeColumn.Visible = true;
            _codeColumn.Width = 45;
            // 
            // _drugNameColumn
            // 
            _drugNameColumn.Caption = "Наименование";
            _drugNameColumn.ColumnEdit = _drugLookUpEdit;
            _drugNameColumn.FieldName = "DrugId";
            _drugNameColumn.Name = "_drugNameColumn";
            _drugNameColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _drugNameColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _drugNameColumn.OptionsColumn.AllowMove = false;
            _drugNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _drugNameColumn.OptionsColumn.ReadOnly = true;
            _drugNameColumn.Visible = true;
            _drugNameColumn.Width = 200;
            // 
            // _drugLookUpEdit
            // 
            _drugLookUpEdit.AutoHeight = false;
            _drugLookUpEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _drugLookUpEdit.DataSource = _drugsBindingSource;
            _drugLookUpEdit.DisplayMember = "Name";
            _drugLookUpEdit.Name = "_drugLookUpEdit";
            _drugLookUpEdit.ValueMember = "Id";
            // 
            // _producerColumn
            // 
            _producerColumn.Caption = "Производитель";
            _producerColumn.FieldName = "bandedGridColumn10";
            _producerColumn.Name = "_producerColumn";
            _producerColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _producerColumn.OptionsColumn.AllowMove = false;
            _producerColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _producerColumn.OptionsColumn.ReadOnly = true;
            _producerColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            _producerColumn.Visible = true;
            _producerColumn.Width = 170;
            // 
            // bandedGridColumn3
            // 
            bandedGridColumn3.Caption = "Серия";
            bandedGridColumn3.FieldName = "Series";
            bandedGridColumn3.Name = "bandedGridColumn3";
            bandedGridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn3.OptionsColumn.AllowMove = false;
            bandedGridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            bandedGridColumn3.OptionsColumn.FixedWidth = true;
            bandedGridColumn3.OptionsColumn.ReadOnly = true;
            bandedGridColumn3.Visible = true;
            // 
            // colCertificateNumber
            // 
            colCertificateNumber.Caption = "№ декларации";
            colCertificateNumber.FieldName = "CertificateNumber";
            colCertificateNumber.Name = "colCertificateNumber";
            colCertificateNumber.OptionsColumn.AllowMove = false;
            colCertificateNumber.OptionsColumn.ReadOnly = true;
            colCertificateNumber.Visible = true;
            colCertificateNumber.Width = 100;
            // 
            // _expirationDateColumn
            // 
            _expirationDateColumn.Caption = "Годен до";
            _expirationDateColumn.FieldName = "ExpirationDate";
            _expirationDateColumn.Name = "_expirationDateColumn";
            _expirationDateColumn.OptionsColumn.AllowMove = false;
            _expirationDateColumn.OptionsColumn.ReadOnly = true;
            _expirationDateColumn.Visible = true;
            // 
            // _priceColumn
            // 
            _priceColumn.Caption = "Цена";
            _priceColumn.ColumnEdit = priceItemTextEdit1;
            _priceColumn.DisplayFormat.FormatString = "{0:c2}";
            _priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _priceColumn.FieldName = "Price";
            _priceColumn.Name = "_priceColumn";
            _priceColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _priceColumn.OptionsColumn.AllowIncrementalSearch = false;
            _priceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _priceColumn.OptionsColumn.AllowMove = false;
            _priceColumn.OptionsColumn.ReadOnly = true;
            _priceColumn.Visible = true;
            _priceColumn.Width = 100;
            // 
            // priceItemTextEdit1
            // 
            priceItemTextEdit1.AutoHeight = false;
            priceItemTextEdit1.DisplayFormat.FormatString = "{0:c2}";
            priceItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            priceItemTextEdit1.EditFormat.FormatString = "{0:c2}";
            priceItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            priceItemTextEdit1.Name = "priceItemTextEdit1";
            // 
            // _countColumn
            // 
            _countColumn.AppearanceCell.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            _countColumn.AppearanceCell.Options.UseFont = true;
            _countColumn.Caption = "Кол-во";
            _countColumn.ColumnEdit = _countItemTextEdit;
            _countColumn.DisplayFormat.FormatString = "{0:n2} шт";
            _countColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _countColumn.FieldName = "_countColumn";
            _countColumn.Name = "_countColumn";
            _countColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _countColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _countColumn.OptionsColumn.AllowMove = false;
            _countColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _countColumn.OptionsColumn.FixedWidth = true;
            _countColumn.OptionsColumn.ReadOnly = true;
            _countColumn.SummaryItem.DisplayFormat = "{0} шт";
            _countColumn.SummaryItem.FieldName = "DecimalCount";
            _countColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            _countColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            _countColumn.Visible = true;
            _countColumn.Width = 100;
            // 
            // _countItemTextEdit
            // 
            _countItemTextEdit.AutoHeight = false;
            _countItemTextEdit.DisplayFormat.FormatString = "{0:n2}";
            _countItemTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _countItemTextEdit.EditFormat.FormatString = "{0:n2}";
            _countItemTextEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _countItemTextEdit.Mask.EditMask = "n";
            _countItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _countItemTextEdit.Mask.PlaceHolder = ' ';
            _countItemTextEdit.Name = "_countItemTextEdit";
            // 
            // _totalSumPriceColumn
            // 
            _totalSumPriceColumn.Caption = "Сумма";
            _totalSumPriceColumn.ColumnEdit = totalSumItemTextEdit1;
            _totalSumPriceColumn.DisplayFormat.FormatString = "{0:c2}";
            _totalSumPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _totalSumPriceColumn.FieldName = "_totalSumPriceColumn";
            _totalSumPriceColumn.Name = "_totalSumPriceColumn";
            _totalSumPriceColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            _totalSumPriceColumn.OptionsColumn.AllowIncrementalSearch = false;
            _totalSumPriceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _totalSumPriceColumn.OptionsColumn.AllowMove = false;
            _totalSumPriceColumn.OptionsColumn.ReadOnly = true;
            _totalSumPriceColumn.SummaryItem.DisplayFormat = "{0:c2}";
            _totalSumPriceColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            _totalSumPriceColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            _totalSumPriceColumn.Visible = true;
            _totalSumPriceColumn.Width = 100;
            // 
            // totalSumItemTextEdit1
            // 
            totalSumItemTextEdit1.AutoHeight = false;
            totalSumItemTextEdit1.DisplayFormat.FormatString = "{0:c2}";
            totalSumItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            totalSumItemTextEdit1.EditFormat.FormatString = "{0:c2}";
            totalSumItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            totalSumItemTextEdit1.Name = "totalSumItemTextEdit1";
            // 
            // repositoryItemLookUpEdit3
            // 
            repositoryItemLookUpEdit3.AutoHeight = false;
            repositoryItemLookUpEdit3.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemLookUpEdit3.DataSource = _producersBindingSource;
            repositoryItemLookUpEdit3.DisplayMember = "FullName";
            repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            repositoryItemLookUpEdit3.ValueMember = "Id";
            // 
            // gridView2
            // 
            gridView2.GridControl = _documentTableGridControl;
            gridView2.Name = "gridView2";
            // 
            // _budgetBindingSource
            // 
            _budgetBindingSource.DataSource = typeof(ByteRef);
            // 
            // budgetDivisionPanel1
            // 
            budgetDivisionPanel1.BudgetCaption = "Бюджет";
            budgetDivisionPanel1.BudgetLookUpValue = null;
            budgetDivisionPanel1.BudgetSource = _budgetBindingSource;
            budgetDivisionPanel1.BudgetWidth = 346;
            budgetDivisionPanel1.DivisionCaption = "Отдел";
            budgetDivisionPanel1.DivisionLookUpValue = null;
            budgetDivisionPanel1.DivisionWidth = 346;
            budgetDivisionPanel1.EnableReference = true;
            budgetDivisionPanel1.Location = new Point(6, 31);
            budgetDivisionPanel1.Name = "budgetDivisionPanel1";
            budgetDivisionPanel1.ReadOnlyBudget = true;
            budgetDivisionPanel1.ReadOnlyDivision = true;
            budgetDivisionPanel1.SelectAllDivision = false;
            budgetDivisionPanel1.ShowSelectAllCheckBox = false;
            budgetDivisionPanel1.Size = new Size(371, 50);
            budgetDivisionPanel1.TabIndex = 30;
            budgetDivisionPanel1.WarehouseSource = _warehouseDivisionBindingSource;
            // 
            // InvoiceWCPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(budgetDivisionPanel1);
            Controls.Add(_documentTableGridControl);
            Controls.Add(lookUpEdit2);
            Controls.Add(simpleButton1);
            Controls.Add(label1);
            Controls.Add(simpleButton2);
            Controls.Add(simpleButton3);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(textEdit1);
            Controls.Add(_docDate);
            Name = "InvoiceWCPanel";
            Size = new Size(659, 389);
            ((ISupportInitialize)_docDate.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)_docDate.Properties).EndInit();
            ((ISupportInitialize)_invoiceDocumentWCBindingSource).EndInit();
            ((ISupportInitialize)textEdit1.Properties).EndInit();
            ((ISupportInitialize)_warehouseDivisionBindingSource).EndInit();
            ((ISupportInitialize)lookUpEdit2.Properties).EndInit();
            ((ISupportInitialize)_organizationViewBindingSource).EndInit();
            ((ISupportInitialize)_warehouseDrugsBindingSource).EndInit();
            ((ISupportInitialize)_drugsBindingSource).EndInit();
            ((ISupportInitialize)_producersBindingSource).EndInit();
            ((ISupportInitialize)_documentTableGridControl).EndInit();
            ((ISupportInitialize)_documentGridView).EndInit();
            ((ISupportInitialize)_drugLookUpEdit).EndInit();
            ((ISupportInitialize)priceItemTextEdit1).EndInit();
            ((ISupportInitialize)_countItemTextEdit).EndInit();
            ((ISupportInitialize)totalSumItemTextEdit1).EndInit();
            ((ISupportInitialize)repositoryItemLookUpEdit3).EndInit();
            ((ISupportInitialize)gridView2).EndInit();
            ((ISupportInitialize)_budgetBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
