/*
 * Shows one pharmacy-to-pharmacy transfer document bound through _invoiceDocumentPPBindingSource,
 * with its WarehouseDrugs lines in a banded grid. A presenter fills the exposed binding sources
 * and listens to the events raised by buttons and edits (Saving, Closing, Print, Accept,
 * DeleteDocument, DestPharmacyChanged, DrugChanged). Write-only flags switch editors and buttons
 * between read-only and editable. ReadOnly, CanAccept and CanEditAcceptDate all write the save and
 * accept buttons, so whichever of them is set last decides those states. Unbound grid columns are
 * computed from the drug list, which must be a List<DrugView> held by _drugsBindingSource before
 * rows are drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;

namespace Client
{
    public partial class InvoicePPPanel : UserControl, IInvoicePPView
    {
        /// <summary>
        /// Overlay shown while the presenter works; ShowProgress toggles it.
        /// </summary>
        private Controls.ProgressPanel _progresPanel = new Controls.ProgressPanel();

        public InvoicePPPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent so both binding sources already exist when they are
            // linked.
            BindingSources.FollowDataMember(_invoiceDocumentPPBindingSource, _warehouseDrugsBindingSource, "WarehouseDrugs");
            // Added after the designer controls and docked Fill, so when visible it covers the
            // whole panel.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
        }

        //Data

        public BindingSource BindingData
        {
            get
            {
                return _invoiceDocumentPPBindingSource;
            }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public event EventHandler DrugChanged;

        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource ReleaseEmployeeBindingSource
        {
            get { return _releaseEmployeeBindingSource; }
        }

        public BindingSource AcceptedEmployeeBindingSource
        {
            get { return _acceptedEmployeeBindingSource; }
        }

        public BindingSource SourceHcuBindingSource
        {
            get { return _sourceHcuBindingSource; }
        }

        public BindingSource DestHcuBindingSource
        {
            get { return _destHcuBindingSource; }
        }
        
        public bool ReadOnly
        {
            set
            {
                // Users without the EditInvoicePP action get no change here, keeping the designer
                // state: every editor read-only and save disabled.
                if (User.Instance.Actions.Contains(ActionCode.EditInvoicePP))
                {
                    _docDateEdit.Properties.ReadOnly = value;
                    // The accept date stays read-only in either mode; only CanAccept or
                    // CanEditAcceptDate unlock it.
                    _acceptedDateEdit.Properties.ReadOnly = true;

                    _destPharmLookUpEdit.Properties.ReadOnly = value;
                    _destHCULookUpEdit.Properties.ReadOnly = value;

                    _releaseEmployeeLookUpEdit.Properties.ReadOnly = value;

                    _countColumn.OptionsColumn.ReadOnly = value;

                    _saveButton.Enabled = !value;
                    // Accept stays disabled after this setter even when editing, until CanAccept
                    // turns it on.
                    _acceptButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// True enters accept mode: accept button plus accept date and employee become editable
        /// while save is disabled; false reverses each of these.
        /// </summary>
        public bool CanAccept
        {
            set
            {
                _acceptButton.Enabled = value;
                _acceptedDateEdit.Properties.ReadOnly = !value;
                _saveButton.Enabled = !value;
                _acceptedEmployeeLookUpEdit.Properties.ReadOnly = !value;
            }
        }

        /// <summary>
        /// Accept button is the inverse of the flag, and save is enabled so an edited accept date
        /// can be stored.
        /// </summary>
        public bool CanEditAcceptDate
        {
            set
            {
                _acceptButton.Enabled = !value;
                _acceptedDateEdit.Properties.ReadOnly = !value;
                _saveButton.Enabled = value;
            }
        }

        public bool CanEditDestinationLPU
        {
            set
            {
                _destHCULookUpEdit.Properties.ReadOnly = !value;
            }
        }

        public event EventHandler Saving;

        public event EventHandler Closing;

        /// <summary>
        /// Raises the same event as the close button, with null event args.
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
                Saving(this, null);
        }

        public event EventHandler Shown;

        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                
                // Brought to front each time so controls added later cannot end up above it.
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        public event EventHandler Print;

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, null);
        }

        /// <summary>
        /// Serves the unbound columns by column and direction: count reads and writes
        /// WarehouseDrugs.DecimalCount, code maps to DrugId both ways, producer and total are
        /// read-only derivations.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == _countColumn && e.IsGetData)
            {
                WarehouseDrugs drug = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                e.Value = drug.DecimalCount;
            }

            if (e.Column == _countColumn && e.IsSetData)
            {
                WarehouseDrugs drug = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                // Finds the line's drug to read PartCount, the number of parts one unit may be
                // split into; a missing drug or null PartCount leaves part at 0.
                List<DrugView> temp = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                int part =0;
                foreach (DrugView dw in temp)
                {
                    if (dw.Id == drug.DrugId)
                    {
                        if (dw.PartCount == null)
                            break;
                        part = (int)dw.PartCount;
                        break;
                    }
                }
                // Empty input becomes 0, which ValidateRow then rejects.
                decimal count = (e.Value == null || e.Value is DBNull) ? 0m : (decimal)e.Value;
                // Counts are rounded down to a multiple of 1/part. With part 0, 2.7 becomes 2.
                // With part 4, 1.3 gives 5.2 parts, floored to 5, stored as 1.25; 1.5 gives
                // exactly 6 and is kept.
                if (part == 0)
                    count = Math.Floor(count);
                else
                    if (((part != 0) && (count * part - Math.Floor(count * part) > 0)))
                    count = Math.Floor(count * part)/part;
                drug.DecimalCount = count;
                
            }

            // Typing a code sets DrugId to the first drug with that code; with no match DrugId is
            // left unchanged.
            if (e.Column == _codeColumn && e.IsSetData)
            {
                List<DrugView> temp = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView dw in temp)
                {
                    if (dw.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, dw.Id);
                        break;
                    }
                }
            }

            if (e.Column == _codeColumn && e.IsGetData)
            {
                // A line with no DrugId shows an empty code.
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    List<DrugView> temp = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    foreach (DrugView dw in temp)
                    {
                        if (dw.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = dw.Code;
                            break;
                        }
                    }
                }
            }

            // Total is price times count, for example 12.50 × 2 = 25.00, and stays empty if either
            // value is null; the footer sums these totals.
            if (e.Column == _totalSumPriceColumn && e.IsGetData)
            {
                if ((_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null)
                    && (_documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null))
                    e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) *
                        (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
            }

            if (e.Column == _producerColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    // Reads the same drug list through _drugsBindingSource.List rather than
                    // through the lookup's DataSource.
                    List<DrugView> temp = (List<DrugView>)_drugsBindingSource.List;
                    foreach (DrugView dw in temp)
                    {
                        if (dw.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = dw.Producer;
                            break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Draws the newly focused header bold black. The previous header goes back to regular
        /// weight and takes the foreground color the new header had before it was recolored.
        /// </summary>
        private void _documentGridView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            ((DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView)sender).GridControl.Update();
        }

        /// <summary>
        /// Holds the appearance object of the last focused header, not a copy of it.
        /// </summary>
        private DevExpress.Utils.AppearanceObject _oldColumnStyle;

        public event EventHandler Accept;

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (Accept != null)
                Accept(this, null);
        }

        private void DocumentGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Count of zero or less rejects the row, appends the message to any earlier error
            // text, and moves focus to that row's count cell.
            if (((WarehouseDrugs)e.Row).DecimalCount <= 0)
            {
                e.Valid = false; 
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            // Raised after every validation, whether the row passed or not.
            if (DrugChanged != null)
                DrugChanged(this, null);
        }

        private void lookUpEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Cancels picking the same organization as the source pharmacy and keeps the old
            // value, so source and destination cannot match.
            if (e.NewValue != null && e.NewValue.Equals(_sourcePharmLookUpEdit.EditValue))
            {
                ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
                e.NewValue = e.OldValue;
            }
        }
        #region DeleteDocument

        public event EventHandler DeleteDocument;

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            if (DeleteDocument != null)
                DeleteDocument(this, null);
        }

        #endregion

        #region DestPharmacyChanged

        public event EventHandler DestPharmacyChanged;

       

        private void DestPharmLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The new destination Id is passed as the sender argument instead of the panel.
            if (DestPharmacyChanged != null)
                DestPharmacyChanged(_destPharmLookUpEdit.EditValue, null);
        }

        #endregion

        #region IInvoicePPView Members

        /// <summary>
        /// Write-only setters; the value reaches the document only through the control's EditValue
        /// data binding.
        /// </summary>
        public Guid? DestHCUEditValue
        {
            set { _destHCULookUpEdit.EditValue = value; }
        }

        public Guid? SourceHCUEditValue
        {
            set { _sourceHCULookUpEdit.EditValue = value; }
        }

        #endregion
    }
}
