/*
 * Adds the runtime behavior of the invoice editor panel to the controls the designer creates: a
 * banded grid of document positions, a certificate picker and a drug picker, with both pickers
 * opening as popup editors inside grid cells. The constructor wires each popup's open, pick and
 * validation handlers and filters the certificate list, and it must run these steps after
 * InitializeComponent has built the controls they touch. Opening the certificate popup loads the
 * focused row's certificate into the journal, and a value picked in the journal is written back
 * into that same row's certificate cell. The drug cell rejects any value that is not the Id of an
 * entry in the drugs list. The grid's filter editor gets an extra button that clears every column
 * filter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;

using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.Entities;
using Controls;

namespace Client
{
    public partial class InvoicePanel : UserControl, IInvoiceView, IView
    {
        /// <summary>
        /// Container for designer components; Dispose releases it along with the panel, but only
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource _invoiceDocumentBindingSource;
        private Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit _numberTextEdit;
        private System.Windows.Forms.Label label2;
        private Controls.MaskDateEdit _facturaDateEdit;
        private DevExpress.XtraEditors.TextEdit _facturaTextEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox _inputDocGroupBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private Controls.ExtLookUpEdit _contractorLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _warehouseLookUpEdit;
        private System.Windows.Forms.BindingSource _contractorsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Main view of document positions. Its focused row is the row the certificate popup reads
        /// from and writes to, and its filter editor receives the clear-filter button.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _seriesColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _vatColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSummColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        /// <summary>
        /// Drug list the drug cell is validated against; every item is cast to DrugView during
        /// validation, so any other item type would make that loop throw.
        /// </summary>
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.BindingSource _documentDrugItemBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _totalSummItemTextEdit;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage _drugsTabPage;
        private DevExpress.XtraTab.XtraTabPage _certificateTabPage;
        private DevExpress.XtraGrid.GridControl _invoicePositionWithCertificateGridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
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
        /// <summary>
        /// Certificate column of the document grid; it is read when the certificate popup opens and
        /// set when the journal reports a picked value.
        /// </summary>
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
        /// <summary>
        /// Certificates offered in the journal; the constructor sets its Filter to three conditions
        /// joined by "and".
        /// </summary>
        private System.Windows.Forms.BindingSource _certificatesBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        /// <summary>
        /// Cell editor that opens the certificate journal as a popup; the constructor sets its
        /// editor type name, popup handler and resize mode.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _certificatePopupContainerEdit;
        /// <summary>
        /// Journal shown inside the certificate popup; its FindValueChanged event delivers the
        /// certificate the user picked.
        /// </summary>
        private Controls.Journal _certificateJournal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisNumberColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugStateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugStateLookUpEdit;
        private System.Windows.Forms.BindingSource _drugStateBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _purchaseTypeBindingSource;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton button1;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _effectiveDateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _effectiveDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _analysisDateEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _breakCountGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisCountGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _otherWriteOffCountGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _analysisCountTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _breakCountTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _otherWriteOffCountTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn21;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSurplusCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _inputCountTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _surplusCountTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeficitCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _deficitCountTextEdit;
        private DevExpress.XtraBars.BarManager _actionMenuBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu _actionsPopupMenu;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colComment;
        private DevExpress.XtraEditors.SimpleButton _breakUpCurentPositionButton;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource _protocolNumberPurchaseViewBindingSource;
        private System.Windows.Forms.BindingSource _lotPurchaseViewBindingSource;
        private System.Windows.Forms.BindingSource _purchaseViewBindingSource;
        private System.Windows.Forms.BindingSource _purchasePositionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _purchasePositionLookUpEdit;
        /// <summary>
        /// Cell editor that opens the drug list popup; its Validating handler limits the cell to
        /// Ids found in _drugsBindingSource.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _drugViewPopupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl _drugViewContainerControl;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView _drugNameDosagePackingGridView;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colLatinName;
        private DevExpress.XtraGrid.Columns.GridColumn colProducer;
        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private DevExpress.XtraEditors.ButtonEdit _drugFilterTextEdit;
        private DevExpress.XtraEditors.CheckEdit _sevenNozologyCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugProducersLookUpEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _certificateStartDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _certificateFinishDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _declarator;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _releaseDateColumn;
        private DevExpress.XtraEditors.LookUpEdit _purchaseLookUpEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        /// <summary>
        /// Focused-row appearance of the drug list view as it was before the constructor installed
        /// a recolored copy in its place.
        /// </summary>
        private DevExpress.Utils.AppearanceObject _oldColumnStyle;
        private DevExpress.XtraGrid.Columns.GridColumn _prevColumnEdit;
        /// <summary>
        /// Set to true each time the drug picker popup opens; nothing in this code sets it back to
        /// false.
        /// </summary>
        private bool _drugSelected;

        #region Constructor
        public InvoicePanel()
            : base()
        {
            // Must come first, because every later statement uses controls that
            // InitializeComponent creates.
            InitializeComponent();
            ApplyUserRights();
            _documentGridView.FilterEditorCreated += documentGridView_FilterEditorCreated;
            // The grid of positions with certificates starts hidden; nothing here shows it again.
            _invoicePositionWithCertificateGridControl.Visible = false;
            // Both popup editors are registered under the same FilterEditorHelper.PopupEditorName;
            // the drug editor below gets the identical setup.
            _certificatePopupContainerEdit.EditorTypeName = FilterEditorHelper.PopupEditorName;
            _certificatePopupContainerEdit.Popup += certificatePopupContainerEdit_Popup;
            _certificatePopupContainerEdit.PopupResizeMode = PopupResizeMode.Adjust;
            // Each of the three Certificate property constants is wrapped in parentheses and
            // joined with "and", so a certificate is listed only if it meets all three conditions
            // at once. The condition text itself comes from Certificate, not from this class.
            _certificatesBindingSource.Filter =
                string.Format("({0}) and ({1}) and ({2})", Certificate.DeletedProperty, Certificate.TypeProperty,
                              Certificate.StateProperty);
            // The journal reports picks through this event rather than through the popup's own
            // close, so the handler writes the value into the grid.
            _certificateJournal.FindValueChanged += certificateJournalFindValueChanged;

            _drugViewPopupContainerEdit.EditorTypeName = FilterEditorHelper.PopupEditorName;
            _drugViewPopupContainerEdit.Popup += drugViewPopupContainerEdit_Popup;
            _drugViewPopupContainerEdit.PopupResizeMode = PopupResizeMode.Adjust;

            _drugViewPopupContainerEdit.Validating += drugViewPopupContainerEdit_Validating;
            // Keeps a reference to the current focused-row appearance and then installs a new
            // AppearanceObject built from it. The Khaki background and black text set below
            // therefore go onto the new object, and the saved one keeps its original colors.
            _oldColumnStyle = _drugNameDosagePackingGridView.PaintAppearance.FocusedRow;
            _drugNameDosagePackingGridView.PaintAppearance.FocusedRow = new AppearanceObject(_oldColumnStyle);
            _drugNameDosagePackingGridView.PaintAppearance.FocusedRow.BackColor = Color.Khaki;
            _drugNameDosagePackingGridView.PaintAppearance.FocusedRow.ForeColor = Color.Black;
        }

        /// <summary>
        /// Raised each time the document grid opens its filter editor, so every newly created
        /// editor gets its own clear button.
        /// </summary>
        void documentGridView_FilterEditorCreated(object sender, FilterControlEventArgs e)
        {
            AddButtonToFilterControl(e);
        }

        void certificatePopupContainerEdit_Popup(object sender, EventArgs e)
        {
            // Any exception during popup setup is swallowed and the handler returns normally. For
            // example, a null certificate cell makes ToString throw after the text was cleared, so
            // the journal stays empty and _isSelectCertificate keeps its previous value.
            try
            {
                // Passing true re-reads both the list and its schema, so the journal sees
                // certificates added or changed since it was last opened.
                _certificatesBindingSource.ResetBindings(true);
                _certificateJournal.DropDown();
                // Clears the text first and then sets it to the string form of the focused row's
                // certificate value, so the journal starts from the cell's current content.
                _certificateJournal.Text = "";
                _certificateJournal.Text = _documentGridView.GetFocusedRowCellValue(colCertificate).ToString();
                // Reached only if the lines above did not throw; each successful open starts with
                // no certificate marked as selected.
                _isSelectCertificate = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// False after each successful certificate popup open and true once the journal reports a
        /// non-null pick; the flag is not read anywhere in this code.
        /// </summary>
        bool _isSelectCertificate;

        void certificateJournalFindValueChanged(object o, AddCertificateEventHandlerEventArgs addCertificateEventHandlerEventArgs)
        {
            // A null AddedValue is ignored, leaving the cell and the flag unchanged.
            if (addCertificateEventHandlerEventArgs.AddedValue != null)
            {
                _isSelectCertificate = true;
                // Writes into whichever document row is focused at the moment of the pick, which
                // is normally the row whose cell opened the popup.
                _documentGridView.SetFocusedRowCellValue(colCertificate, addCertificateEventHandlerEventArgs.AddedValue);
                _drugViewPopupContainerEdit.ClosePopup();
                // Moves focus back to the certificate column so the user stays on the cell just
                // filled.
                _documentGridView.FocusedColumn = colCertificate;
            }
        }

        /// <summary>
        /// Opening the drug picker puts the cursor into its search box; a drug counts as picked once
        /// the list is shown, so accepting the popup takes the focused drug.
        /// </summary>
        void drugViewPopupContainerEdit_Popup(object sender, EventArgs e)
        {
            _drugSelected = true;
            _drugFilterTextEdit.Focus();
        }

        /// <summary>
        /// Keeps focus in the drug cell while its value is not one of the drugs offered.
        /// </summary>
        void drugViewPopupContainerEdit_Validating(object sender, CancelEventArgs e)
        {
            // The sender is the active cell editor, so EditValue is the value about to be
            // committed to the drug cell.
            object value = ((BaseEdit)sender).EditValue;
            // An empty cell passes validation, so the user can clear the drug.
            if (value == null || value == DBNull.Value)
                return;
            // Scans the whole list linearly and compares string forms. For example, a value of 42,
            // whether stored as the int 42 or the string "42", matches a DrugView whose Id prints
            // as "42". With an empty list, every non-empty value is rejected.
            foreach (DrugView drugView in _drugsBindingSource.List)
            {
                if (drugView.Id.ToString() == value.ToString())
                    return;
            }
            // Reached only when no DrugView Id matched, so the editor refuses to give up focus.
            e.Cancel = true;
        }

        /// <summary>
        /// Adds a button to the filter editor that clears the document grid's filter.
        /// </summary>
        void AddButtonToFilterControl(FilterControlEventArgs e)
        {
            // A new button is created for every filter editor instance, so repeated openings do
            // not share one control.
            SimpleButton clearButton = new SimpleButton();
            clearButton.Text = "Сбросить фильтр";
            clearButton.Dock = DockStyle.Bottom;
            // The delegate clears the filter on each column of _documentGridView itself, whichever
            // columns the filter editor was showing.
            clearButton.Click += delegate
            {
                foreach (GridColumn column in _documentGridView.Columns)
                    column.ClearFilter();
            };
            // Docked to the bottom of the filter control, so the button sits along the editor's
            // lower edge.
            e.FilterControl.Controls.Add(clearButton);
        }
        #endregion

        /// <summary>
        /// Follows the standard dispose pattern: owned components are released only on managed
        /// disposal, while base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
