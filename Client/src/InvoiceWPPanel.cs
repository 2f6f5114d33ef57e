/*
 * A WinForms panel that shows one invoice document and its drug lines in a banded grid, and leaves
 * loading, saving and other actions to an outside listener. Callers fill the data through the
 * exposed BindingSource properties. Button clicks and grid edits surface only as events such as
 * Saving, Accept, Print, DeleteDocument, ValueChanged and NewPharmacy. The ReadOnly, CanAccept and
 * CanEditAcceptDate setters write to the same buttons and editors, so whichever of them is set
 * last decides their final state. The grid's count, code, sum, producer and row-number columns are
 * unbound and are computed in the CustomUnboundColumnData handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.Utils;
using DevExpress.Data;
using System.Drawing.Drawing2D;
using Controls;
using Controls.DocsParamenerPanel;

namespace Client
{
    public partial class InvoiceWPPanel : UserControl, IInvoiceWPView, IView
    {
        /// <summary>
        /// An overlay docked over the whole panel in the constructor; only the ShowProgress setter
        /// shows or hides it.
        /// </summary>
        ProgressPanel _progresPanel = new ProgressPanel();
        public InvoiceWPPanel()
        {
            InitializeComponent();
            // This runs after InitializeComponent so both binding sources already exist. It passes
            // the same "WarehouseDrugs" member that the designer assigns to the line source.
            BindingSources.FollowDataMember(_invoiceDocumentWPBindingSource, _warehouseDrugsBindingSource, "WarehouseDrugs");
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;

            // These bindings are added in code because the budget and division editors live inside
            // the nested panel. They bind to the document's Budget and WarehouseDivisionId fields.
            budgetDivisionPanel1.BudgetLookUp.DataBindings.Add("EditValue", _invoiceDocumentWPBindingSource, "Budget", true);
            budgetDivisionPanel1.DivisionLookUp.DataBindings.Add("EditValue", _invoiceDocumentWPBindingSource, "WarehouseDivisionId", true);
        }

        #region IInvoiceWPView Members
        public bool ReadOnly
        {
            set
            {  
                // Without the EditOrganizationDictionary action the value is ignored and the
                // controls keep their designer state: editors read-only, save and accept disabled.
                // Inside this branch, accept is always disabled and the accept date always stays
                // read-only, whatever the value.
                if (User.Instance.Actions.Contains(ActionCode.EditOrganizationDictionary))
                {
                    _docDate.Properties.ReadOnly = value;
                    _pharmaceLookUpEdit.Properties.ReadOnly = value;
                    _countColumn.OptionsColumn.ReadOnly = value;
                    _saveButton.Enabled = !value;
                    _acceptButton.Enabled = false;
                    _acceptedDateEdit.Properties.ReadOnly = true;
                    _commentMemoEdit.Properties.ReadOnly = value;
                    this.colToLpuId.OptionsColumn.ReadOnly = value;
                }
            }
        }

        public bool CanAccept
        {
            set
            {
                // Setting true enables accepting and editing the accept date and disables saving;
                // false does the reverse. The comment memo becomes editable either way.
                _acceptButton.Enabled = value;
                _acceptedDateEdit.Properties.ReadOnly = !value;
                _saveButton.Enabled = !value;
                _commentMemoEdit.Properties.ReadOnly = false;
            }
        }

        public bool CanEditAcceptDate
        {
            set
            {
                // This is the mirror image of CanAccept for the buttons: true enables save and the
                // accept-date editor, and disables accept.
                _acceptButton.Enabled = !value;
                _acceptedDateEdit.Properties.ReadOnly = !value;
                _saveButton.Enabled = value;

            }
        }

        public event EventHandler Saving;
        public event EventHandler Closing;
        public event EventHandler Shown;
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // Like every event raised in this panel, it passes null as EventArgs, so handlers must
            // not read the args.
            if (Closing != null)
                Closing(this, null);
         
        }

        private void button2_Click(object sender, EventArgs e)
        {

            if (Saving != null)
                Saving(this, null);           
        }

        #region IInvoiceWPView Members

        public BindingSource BindingData
        {
            get { return _invoiceDocumentWPBindingSource; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        } 

        #endregion

        #region IView Members

        public bool ShowProgress
        {
            set
            {
                this.SuspendLayout();
                this._progresPanel.Visible = value;
                // Controls.Add put the overlay at the end of the collection, so BringToFront is
                // needed to make it cover the designer's controls when shown.
                this._progresPanel.BringToFront();
                this.ResumeLayout(true);
            }
        }

        #endregion

        public event EventHandler Print;

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, null);
        }

        public event EventHandler ValueChanged;

        #region IInvoiceWPView Members


        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        public BindingSource ToLpuBindingSource
        {
            get { return _toLpuBindingSource; }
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

        public BindingSource PurchaseTypeBindingSource
        {
            get { return _purchaseTypeBindingSource; }
        }
        #endregion

        /// <summary>
        /// One handler serves every unbound column, for both reads (IsGetData) and writes
        /// (IsSetData). Each branch checks the column and the direction on its own.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == _countColumn && e.IsGetData)
            {
                WarehouseDrugs t = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);

                e.Value = t.DecimalCount;
            }

            if (e.Column == _countColumn && e.IsSetData && e.Value != null)
            {
                WarehouseDrugs t = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);

                // The cast assumes the drug source's DataSource is a List<DrugView>; any other
                // list type throws here.
                List<DrugView> l = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;

                int partCount = 0;

                // partCount stays 0 when the row has no DrugId, when the drug is not in the list,
                // or when its PartCount is null.
                foreach (DrugView dr in l)
                {
                    if (t.DrugId != null && dr.Id == t.DrugId)
                    {
                        if (dr.PartCount == null)
                            break;
                        else
                        {
                            partCount = (int)dr.PartCount;
                            break;
                        }
                    }
                }

                decimal d = (decimal)e.Value;

                // A whole-unit drug drops the fraction: 2.7 becomes 2. With partCount 4, 1.3 gives
                // 5.2 parts, which is floored to 5, so the count becomes 1.25. A value that is
                // already a whole number of parts is kept as is.
                if (partCount == 0)
                    d = Math.Floor(d);
                else
                    if (partCount != 0 && d * partCount - Math.Floor(d * partCount) > 0)
                        d = Math.Floor(d * partCount) / partCount;

                t.DecimalCount = d;
            }
            
            // Typing a code sets the row's DrugId to the first drug with that code. If no drug
            // matches, the row is left unchanged.
            if (e.Column == _codeColumn && e.IsSetData && e.Value != null)
            {
                List<DrugView> l = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;

                foreach (DrugView drug in l)
                {
                    if (drug.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, drug.Id);

                        break;
                    }
                }
            }

            // The code is read back from the row's DrugId. It stays empty when there is no drug or
            // no match.
            if (e.Column == _codeColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {

                    List<DrugView> l = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;

                    foreach (DrugView drug in l)
                    {
                        if (drug.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = drug.Code;

                            break;
                        }
                    }
                }                
            }

            // GetRowCellValue on the count column runs the count branch above. For example, price
            // 10.50 and count 3 give 31.50. If either value is null the cell stays empty.
            if (e.Column == _totalSumPriceColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null &&
                    _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null)
                    e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) *
                        (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
            }

            if (e.Column == _producerColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {

                    // This reads the same list as the code branches, because the designer sets
                    // _drugLookUpEdit.DataSource to _drugsBindingSource.
                    List<DrugView> l = (List<DrugView>)_drugsBindingSource.List;

                    foreach (DrugView drug in l)
                    {
                        if (drug.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = drug.Producer;

                            break;
                        }
                    }
                }
            }

            if (e.Column == _numberColumn && e.IsGetData)
            {
                // The row handle is zero-based; with the column format "{0})", handle 0 is shown
                // as "1)".
                e.Value = e.RowHandle + 1;
            }
        }      

        AppearanceObject _oldColumnStyle;

        private void _documentGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // This captures the newly focused header's appearance before it is restyled. The
            // previous header then gets that header's current fore colour.
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;

            if (e.PrevFocusedColumn != null)
            {
                // The previous header's font is reset to regular and the newly focused header is
                // made bold and black, so only one header looks highlighted at a time.
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new System.Drawing.Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);;
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new System.Drawing.Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);;

            ((AdvBandedGridView)sender).GridControl.Update();

        }

        public event EventHandler Accept;

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (Accept != null)
                Accept(this, null);
        }

        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Every row validation reports a change to the listener. It leaves e.Valid untouched,
            // so validation itself never fails here.
            if (ValueChanged != null)
                ValueChanged(this, null);
        }


        public void Close()
        {
            // Raises the same Closing event as the close button, so callers can close the panel in
            // code.
            if (Closing != null)
                Closing(this, null);
        }
        
        public event EventHandler DeleteDocument;

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            if (DeleteDocument != null)
                DeleteDocument(this, null);
        }

        /// <summary>
        /// Returns the 1-based position of the first row whose WarehouseDrugs Equals the argument,
        /// in the grid's current row order, or -1 if none does.
        /// </summary>
        public int GetRowPosition(WarehouseDrugs drug) 
        {
            for (int i = 0; i < _documentGridView.RowCount; i++)
            {
                if (((WarehouseDrugs)_documentGridView.GetRow(i)).Equals(drug))
                {
                    return i+1;
                }
            } 
            return -1;
        }

        public event Action<System.Guid> NewPharmacy;

        private void _pharmaceLookUpEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // With no rows there is nothing to clear, so the pharmacy change is accepted without a
            // prompt.
            if (_documentGridView.RowCount > 0) 
            {                
                // If the user confirms, each row's LpuId is set to null before NewPharmacy is
                // raised. Declining cancels the edit and the old pharmacy stays.
                if (MessageBox.Show("Все значения ЛПУ в записях документа будут обнулены. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < _documentGridView.RowCount; i++)
                        _documentGridView.SetRowCellValue(i, colToLpuId, null);
                
                    // A null new value skips the event. A non-null value must be a Guid, or the
                    // cast throws.
                    if (NewPharmacy != null && e.NewValue != null)
                        NewPharmacy((Guid) e.NewValue);
                    e.Cancel = false;
                }
                else
                    e.Cancel = true;
            }
            else
            {
                if (NewPharmacy != null && e.NewValue != null)
                    NewPharmacy((Guid) e.NewValue);
                e.Cancel = false;
            }
        }
    }
}
