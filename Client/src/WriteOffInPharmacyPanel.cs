/*
 * Shows a pharmacy write-off document as header fields bound to _deductionInvoiceBindingSource and
 * a banded grid of its WriteOffPositions rows. The panel does no saving, printing or deleting
 * itself: it exposes its binding sources for an outside caller to fill and raises Saving, Closing,
 * Print, DeleteDocument and ValueChanged for that caller to handle. Editing starts locked; the
 * constructor unlocks it by user rights, and Deduction and CanEditCountColumn change it later. The
 * grid's unbound columns (code, count, sum, producer) are computed row by row in
 * _documentGridView_CustomUnboundColumnData from the row and the drug list behind
 * _drugsBindingSource.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Controls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DrugBenefit.Entities;

#endregion

namespace Client {
    public partial class WriteOffInPharmacyPanel : UserControl, IWriteOffInPharmacyView {

        ProgressPanel _progresPanel = new ProgressPanel();

        public WriteOffInPharmacyPanel() {
            InitializeComponent();            
            // Runs after InitializeComponent so that both binding sources already exist.
            BindingSources.FollowDataMember(_deductionInvoiceBindingSource, _deductionWarehouseDrugsBindingSource, "WriteOffPositions");

            // Added after InitializeComponent so it is the last control; ShowProgress brings it to
            // the front to cover the whole panel.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;

            // Users without this action code keep the designer's read-only date, reason, comment
            // and count, and the Save button stays disabled.
            if (User.Instance.Actions.Contains(ActionCode.FieldsInvoiceEditingAccess)) {
                _docDate.Properties.ReadOnly = false;
                _writeOffReasonLookUpEdit.Properties.ReadOnly = false;
                _commentTextEdit.Properties.ReadOnly = false;
                _countColumn.OptionsColumn.ReadOnly = false;
                simpleButton3.Enabled = true;
            }
        }
        
        public event EventHandler Saving;
        public event EventHandler Closing;

        /// <summary>
        /// Close button handler; raises Closing with null event args, as Close does.
        /// </summary>
        void button1_Click(object sender, EventArgs e) {
            if (Closing != null)
                Closing(this, null);
        }


        /// <summary>
        /// Save button (simpleButton3) handler; the button is enabled only by the access check in
        /// the constructor or by Deduction(false).
        /// </summary>
        void button2_Click(object sender, EventArgs e) {
            if (Saving != null)
                Saving(this, null);            
        }

        public BindingSource BindingData {
            get { return _deductionInvoiceBindingSource; }
        }

        public event EventHandler Shown;

        /// <summary>
        /// Write-only; layout is suspended while the overlay is shown or hidden and brought to the
        /// front.
        /// </summary>
        public bool ShowProgress {
            set { SuspendLayout();
            _progresPanel.Visible = value;
            _progresPanel.BringToFront(); ResumeLayout(true); }
        }

        public event EventHandler ValueChanged;

        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e) {

            // A row with a count of zero or less is rejected and focus moves to its count cell so
            // the user can correct it.
            if (((WarehouseDrugs)e.Row).Count <= 0) {
                e.Valid = false;
                e.ErrorText += "Количество ЛС должно быть больше 0." + '\n';
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            // Raised for every validated row, whether or not it passed the count check.
            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        private void _documentGridView_CustomUnboundColumnData(object sender,
            CustomColumnDataEventArgs e) {
            if (e.Column == _countColumn && e.IsGetData) {
                // The count column is unbound and shows CountToReplace.
                WarehouseDrugs positions = ((WarehouseDrugs)_documentGridView.GetRow(e.RowHandle));            
                e.Value = positions.CountToReplace;
            }

            if (e.Column == _countColumn && e.IsSetData) {
                WarehouseDrugs positions = ((WarehouseDrugs)_documentGridView.GetRow(e.RowHandle));

                // Finds the row's drug to get PartCount; if the drug is missing, has no DrugId or
                // has a null PartCount, partCount stays 0.
                var drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                int partCount = 0;
                foreach (var item in drugs)
                    if ((positions.DrugId.HasValue) && (item.Id == positions.DrugId.Value)) {
                        if (!item.PartCount.HasValue) break;
                        partCount = item.PartCount.Value;
                        break;
                    }
                decimal newvalue = (decimal)e.Value;               
                // With partCount 0 the count is floored to whole units: 2.7 becomes 2. Otherwise
                // it is floored to whole parts: partCount 4 and 1.3 give 5.2 parts, floored to 5,
                // so 1.25.
                if (partCount == 0)
                    newvalue = Math.Floor(newvalue);
                else
                    if ((partCount != 0) && (newvalue * partCount - Math.Floor(newvalue * partCount) > 0)) 
                        newvalue = Math.Floor(newvalue * partCount)/partCount;
                // CountToReplace feeds the displayed count; DecimalCount is the field the footer
                // sum uses.
                positions.CountToReplace = newvalue;
                // The quantity saved and summed in the footer.
                positions.DecimalCount = newvalue;
            }

            if (e.Column == _codeColumn && e.IsSetData)
            {
                // Typing a code sets the drug column to the first drug with that Code; with no
                // match the drug is left unchanged.
                var drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (var item in drugs)
                    if (item.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, item.Id);                        
                        break;
                    }
            }

            if (e.Column == _codeColumn && e.IsGetData)
            {
                // The code is never stored; it is looked up from the row's DrugId each time it is
                // shown.
                if(_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null) {
                var drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (var item in drugs)
                        if (item.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                            { 
                        e.Value = item.Code;
                        break;
                    }
                }
            }

            if (e.Column == _totalSumPriceColumn && e.IsGetData) {
                // Sum is price times count, for example 12.50 × 3 = 37.50; it stays empty if
                // either cell is null.
                if (_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null &&
                    _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null)
                    e.Value = (decimal) _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn)
                              *(decimal) _documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
            }

            // Producer is read from the drug list by the row's DrugId.
            if (e.Column == _producerColumn && e.IsGetData && (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)) {
                var druglist = ((List<DrugView>)_drugsBindingSource.List);
                foreach (var drug in druglist)
                    if (drug.Id == (int) _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn)) {
                        e.Value = drug.Producer;
                        break;
                    }
            }

        }

        private void _documentGridView_InitNewRow(object sender, InitNewRowEventArgs e) {
           
        }

        /// <summary>
        /// Holds the newly focused column's header appearance object, not a copy of it.
        /// </summary>
        AppearanceObject _oldColumnStyle;

        private void _documentGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
            // The focused column's header colour is read into the previous column before it is set
            // to black below, so the previous header gets back its own unhighlighted colour.
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
          
            if (e.PrevFocusedColumn != null) {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font =
                    new System.Drawing.Font(e.PrevFocusedColumn.AppearanceHeader.Font,System.Drawing.FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            e.FocusedColumn.AppearanceHeader.Font =
                new System.Drawing.Font(e.FocusedColumn.AppearanceHeader.Font, System.Drawing.FontStyle.Bold);
            var grid = (AdvBandedGridView)sender;
            // Forces an immediate repaint so the header change shows at once.
            grid.GridControl.Update();
        }

        /// <summary>
        /// The binding sources are exposed so the caller can set their data; the grid's lookup code
        /// expects _drugsBindingSource to hold a List of DrugView.
        /// </summary>
        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource;}
        }

        public BindingSource DeductionReasonsBindingSource
        {
            get { return _deductionReasonsBindingSource; }
        }

        public BindingSource DeductionWarehouseDrugsBindingSource
        {
            get { return _deductionWarehouseDrugsBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public event EventHandler Print;

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this,null);
        }

        /// <summary>
        /// true locks the date, count, reason and comment and disables Save; false unlocks them.
        /// The reason editor shows its text box only while locked.
        /// </summary>
        public void Deduction(bool p) {
            simpleButton3.Enabled = !p;
            _docDate.Properties.ReadOnly = p;
            _countColumn.OptionsColumn.ReadOnly = p;
            _writeOffReasonLookUpEdit.Properties.ReadOnly = p;
            _commentTextEdit.Properties.ReadOnly = p;
            if (p) _writeOffReasonLookUpEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            else _writeOffReasonLookUpEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

        }

        /// <summary>
        /// Write-only; toggles only the count column, leaving the other fields as they are.
        /// </summary>
        public bool CanEditCountColumn
        {
            set { _countColumn.OptionsColumn.ReadOnly = !value; }
        }

        public event EventHandler DeleteDocument;

        private void _deleteButton_Click(object sender, EventArgs e)
        {
            if (DeleteDocument != null)
                DeleteDocument(this,EventArgs.Empty);
        }

        /// <summary>
        /// Lets the caller close the panel through the same Closing event the Close button raises.
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, null);
        }
        private void lookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {
            // The comment is editable only when the reason is the byte value of
            // DeductionReason.Other; a null or other value locks the comment and clears it.
            if(!(_writeOffReasonLookUpEdit.EditValue is byte) || (byte)_writeOffReasonLookUpEdit.EditValue != (byte)DeductionReason.Other)
            {
                _commentTextEdit.Properties.ReadOnly = true;
                _commentTextEdit.EditValue = string.Empty;
            }
            else
            {
                _commentTextEdit.Properties.ReadOnly = false;
            }
        }
    }
}
