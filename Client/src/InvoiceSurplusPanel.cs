/*
 * Windows Forms control for editing an invoice document made of drug line items, with a second tab
 * for certificates, which reports user actions to outside code through events such as Saving,
 * Closing, Print, AddCertificate and ValueChanged. Outside code fills the exposed binding sources,
 * and the grids then show the document's items, with some cells computed on the fly by matching
 * ids against the drug and certificate lists. The unbound-column and certificate handlers cast
 * those sources' DataSource to List<DrugView> or List<CertificateView>, so the lists must be
 * assigned before the grids ask for cell data. Editing can be restricted through the
 * EnableWarehoudeDivision and CanCertificate setters, and a progress overlay can cover the whole
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using GALBERIX.DrugBenefit.Entities;
using Controls;
using Controls.DocsParamenerPanel;

namespace Client
{
    public partial class InvoiceSurplusPanel : UserControl, IInvoiceSurplusView
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it together with the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource _invoiceDocumentBindingSource;
        private MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSummColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugLookUpEdit;
        private System.Windows.Forms.BindingSource _documentDrugItemBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _totalSummItemTextEdit;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage _drugsTabPage;
        private DevExpress.XtraTab.XtraTabPage _certificateTabPage;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _organGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.BindingSource _certificatesBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _certificateLookUpEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _certificatePopupContainerEdit;
        private Journal _certificateJournal;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisNumberColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugStateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugStateLookUpEdit;
        private System.Windows.Forms.BindingSource _drugStateBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton button1;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private System.Windows.Forms.GroupBox _inputDocGroupBox;
        private BudgetDivisionPanel budgetDivisionPanel1;

        /// <summary>
        /// Overlay created with the control and added in the constructor; ShowProgress toggles its
        /// visibility.
        /// </summary>
        private ProgressPanel _progresPanel = new ProgressPanel();

        #region Constructors

        public InvoiceSurplusPanel()
        {
            // Must run first: every designer field used below, including budgetDivisionPanel1 and
            // _drugLookUpEdit, is created here.
            InitializeComponent();
            
            // The last argument enables formatting, so the lookup's EditValue is converted to and
            // from the Budget property's type; the division lookup below is bound the same way to
            // WarehouseDivisionId.
            budgetDivisionPanel1.BudgetLookUp.DataBindings.Add(new Binding("EditValue",
                this._invoiceDocumentBindingSource, "Budget", true));
            budgetDivisionPanel1.DivisionLookUp.DataBindings.Add(new Binding("EditValue",
                this._invoiceDocumentBindingSource, "WarehouseDivisionId", true));
            // Docked to fill, the panel covers the whole control whenever it is visible.
            this.Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;

            // Builds the drop-down columns of the drug lookup used in the item grid: code and
            // dosage get fixed widths of 25 and 50, while name and Latin name take their default
            // widths.
            LookUpColumnInfo codeLookup = new LookUpColumnInfo();
            codeLookup.Caption = "Код";
            codeLookup.FieldName = "Code";
            codeLookup.Visible = true;
            codeLookup.Width = 25;
            LookUpColumnInfo nameLookup = new LookUpColumnInfo();
            nameLookup.Caption = "Наименование";
            nameLookup.FieldName = "Name";
            nameLookup.Visible = true;
            LookUpColumnInfo latinNameLookup = new LookUpColumnInfo();
            latinNameLookup.Caption = "Литинское наименование";
            latinNameLookup.FieldName = "LatinName";
            latinNameLookup.Visible = true;
            LookUpColumnInfo dosageLookup = new LookUpColumnInfo();
            dosageLookup.Caption = "Дозировка";
            dosageLookup.FieldName = "Dosage";
            dosageLookup.Visible = true;
            dosageLookup.Width = 50;

            _drugLookUpEdit.Columns.Add(codeLookup);
            _drugLookUpEdit.Columns.Add(nameLookup);
            _drugLookUpEdit.Columns.Add(latinNameLookup);
            _drugLookUpEdit.Columns.Add(dosageLookup);
            // Sizes the drop-down to fit the columns added just above.
            _drugLookUpEdit.BestFit();
        }

        #endregion

        #region IInvoiceView Members

        public event EventHandler Saving;

        public event EventHandler Closing;

        /// <summary>
        /// Exposes the binding source behind the document header fields, so outside code can assign
        /// the document and read edits back from it.
        /// </summary>
        public BindingSource BindingData
        {
            get
            {
                return _invoiceDocumentBindingSource;
            }
        }

        /// <summary>
        /// Raises Closing with null event data; nothing happens when no handler is attached.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
            {
                Closing(this, null);
            }
        }

        /// <summary>
        /// Raises Saving with null event data, in the same way as the Closing handler above.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
            {
                Saving(this, null);
            }
        }

        public event EventHandler Shown;

        /// <summary>
        /// Layout is suspended while the overlay changes. BringToFront is needed because
        /// Controls.Add put the panel behind the designer's controls in z-order, so without it a
        /// visible panel could stay hidden behind them.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                this.SuspendLayout();

                _progresPanel.Visible = value;
                _progresPanel.BringToFront();

                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Unlike the Saving and Closing handlers, Print passes on the original click's event data.
        /// </summary>
        void button5_Click(object sender, EventArgs e)
        {
            if (Print != null)
            {
                Print(this, e);
            }
        }

        public event EventHandler Print;

        #endregion

        /// <summary>
        /// The following read-only properties hand the designer's binding sources and the
        /// certificate journal to outside code, which fills them with lists; several handlers below
        /// read those lists back.
        /// </summary>
        public BindingSource WarehouseDivisionsBindingSource
        {
            get
            {
                return _warehouseDivisionsBindingSource;
            }
        }

        public BindingSource DrugsBindingSource
        {
            get
            {
                return _drugsBindingSource;
            }
        }

        public BindingSource DocumentDrugItemBindingSource
        {
            get
            {
                return _documentDrugItemBindingSource;
            }
        }

        public BindingSource CertificatesBindingSource
        {
            get
            {
                return _certificatesBindingSource;
            }
        }

        public BindingSource DrugStateBindingSource
        {
            get
            {
                return _drugStateBindingSource;
            }
        }

        public BindingSource ProducersBindingSource
        {
            get
            {
                return _producersBindingSource;
            }
        }
    
        public BindingSource BudgetBindingSource
        {
            get
            {
                return this._budgetBindingSource;
            }
        }

        public Journal CertificateJournal
        {
            get
            {
                return _certificateJournal;
            }
        }

        DevExpress.Utils.AppearanceObject _oldColumnStyle;
        /// <summary>
        /// Marks the focused column's header with black bold text and resets the previously focused
        /// header to a regular font. _oldColumnStyle is read before the new header is changed, so
        /// the previous header gets the new column's earlier fore color. The grid control is then
        /// redrawn at once.
        /// </summary>
        private void advBandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            (sender as AdvBandedGridView).GridControl.Update();
        }

        /// <summary>
        /// Fills unbound cells of the item grid. Price is total sum divided by count, e.g. a total
        /// of 150 for a count of 3 gives 50, and is skipped when count is 0. Code and producer are
        /// looked up in the drug list by the drug id stored in the drug-name column, and typing a
        /// code writes the matching drug's id back into that column. All reads cast cell values
        /// directly to decimal or int.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == _priceColumn && e.IsGetData && (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != 0)
            {
                decimal _totalSumm = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn);
         	    e.Value = _totalSumm / (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);           			
            }

            // Linear search of the drug list; when no drug has the typed code, the row is left
            // unchanged.
            if (e.Column == _codeColumn && e.IsSetData)
            {
                List<DrugView> drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView drug in drugs)
                {
                    if (drug.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, drug.Id);
                        break;
                    }
                }
            }

            // The drug-name column holds a drug id, so the displayed code comes from matching that
            // id. If no drug matches, the cell value stays unset.
            if (e.Column == _codeColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                List<DrugView> drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView drug in drugs)
                {
                    if (drug.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = drug.Code;
                        break;
                    }
                }
            }

            // This column is matched by its Name string, unlike the code and price branches, which
            // compare column references.
            if (e.Column.Name == "_producerColumn" && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                List<DrugView> drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView drug in drugs)
                {
                    if (drug.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = drug.Producer;
                        break;
                    }
                }
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Checks a committed row of the item grid. Error texts are appended, so a row with count 0
        /// and total 0 shows both messages, and focus ends on the total-sum column because it is
        /// set last. A row whose state equals InvoicePositionState.Active is refused whatever its
        /// values: the edit is undone and ErrorText is replaced, dropping any earlier messages.
        /// </summary>
        private void _documentGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            if ((e.Row as InvoiceCWDrugItem).Count <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            if ((e.Row as InvoiceCWDrugItem).SummTotal <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Общая сумма должна быть больше 0.\n";
                _documentGridView.FocusedColumn = _totalSummColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            if ((e.Row as InvoiceCWDrugItem).InvoicePositionState == (byte)InvoicePositionState.Active)
            {
                e.Valid = false;
                _documentGridView.CancelUpdateCurrentRow();
                e.ErrorText = "Нельзя изменять данные позиции, т.к. по ней уже произведно движение товара. ";
            }
            // Raised after every validation, whether or not the row passed.
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
        }

        /// <summary>
        /// Fills unbound cells of the certificate grid. Its code column reads the drug id through
        /// the item grid's drug-name field name and maps it to a drug code. The organization column
        /// maps the row's certificate id to that certificate's registering organization name.
        /// </summary>
        private void advBandedGridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == "bandedGridColumn1" && e.IsGetData && advBandedGridView1.GetRowCellValue(e.RowHandle, _drugNameColumn.FieldName) != null)
            {
                List<DrugView> drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView drug in drugs)
                {
                    if (drug.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, _drugNameColumn.FieldName))
                    {
                        e.Value = drug.Code;
                        break;
                    }
                }
            }
            if (e.Column.Name == "_organGridColumn" && e.IsGetData && 
                advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
            {
                List<CertificateView> certificates = (List<CertificateView>)_certificatesBindingSource.DataSource; 
                foreach (CertificateView certificate in certificates)
                {
                    if (certificate.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                    {
                        e.Value = certificate.RegisterOrganizationName;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the certificate tab; the data behind the tab is not touched.
        /// </summary>
        public bool CanCertificate
        {
            set
            {
                _certificateTabPage.PageVisible = value;
            }
        }

        /// <summary>
        /// Decides whether the popup editor takes its result from the journal's selection; Popup
        /// sets it to false.
        /// </summary>
        bool _isSelectCertificate;
        /// <summary>
        /// Only when _isSelectCertificate is true does the editor's value become the id of the
        /// certificate selected in the journal; otherwise e.Value is left as it was.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (_isSelectCertificate)
                e.Value = ((CertificateView)_certificateJournal.GetSelected()).Id;
        }

        /// <summary>
        /// Shows the certificate number for the stored certificate id. If the id is not in the
        /// list, the default display text stays.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null)
            {
                List<CertificateView> certificates = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView certificate in certificates)
                {
                    if (certificate.Id == (int)e.EditValue)
                    {
                        e.DisplayText = certificate.Number;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When the popup opens, the journal selection is set to the certificate already in the
        /// focused row, or cleared when the row has none, so the list starts in step with the cell.
        /// </summary>
        private void _certificatePopupContainerEdit_Popup(object sender, EventArgs e)
        {
            _isSelectCertificate = false;
            if (advBandedGridView1.GetFocusedRowCellValue(colCertificate) != null)
            {
                int certificateId = (int)advBandedGridView1.GetFocusedRowCellValue(colCertificate);
                List<CertificateView> certificates = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView certificate in certificates)
                {
                    if (certificate.Id == certificateId)
                    {
                        _certificateJournal.SetSelected(certificate);
                        break;
                    }
                }
            }
            else
                _certificateJournal.SetSelected(null);
        }

        public event EventHandler AddCertificate;

        /// <summary>
        /// Passes the journal's request for a new element on to outside code as AddCertificate,
        /// with null event data.
        /// </summary>
        private void _certificateJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            if (AddCertificate != null)
            {
                AddCertificate(this, null);
            }
        }

        /// <summary>
        /// Numbers the new row by its 1-based position: with 4 items in the list, the last one gets
        /// Number 4. This assumes the new item is the last entry of the binding source's list.
        /// </summary>
        private void _documentGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]).Number = _documentDrugItemBindingSource.List.Count;
        }

        /// <summary>
        /// Save access is set separately, through EnableWarehoudeDivision.
        /// </summary>
        public bool EnablePrintButton
        {
            get
            {
                return _printButton.Enabled;
            }
            set
            {
                _printButton.Enabled = value;
            }
        }

        /// <summary>
        /// Refuses the drug state value 3 in the grid's state editor; NewValue is cast to byte, so
        /// the editor's values must be bytes.
        /// </summary>
        private void _drugStateLookUpEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if ((byte)e.NewValue == 3)
                e.Cancel = true;
        }

        /// <summary>
        /// One flag controls both division editing and the save button. The text editor style is
        /// switched too, so a read-only division lookup also takes no typed text.
        /// </summary>
        public bool EnableWarehoudeDivision
        {
            set
            {
                budgetDivisionPanel1.DivisionLookUp.Properties.ReadOnly = !value;
                _saveButton.Enabled = value;
                if (value)
                    budgetDivisionPanel1.DivisionLookUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                else
                    budgetDivisionPanel1.DivisionLookUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
        }

        /// <summary>
        /// Standard disposal pattern: managed components are released only when called with
        /// disposing true, and the base class then disposes the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
