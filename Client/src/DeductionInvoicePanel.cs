/*
 * Shows one write-off act: header editors bound to a DeductionInvoice binding source and a banded
 * grid bound to its WriteOffPositions list. The panel does no saving, printing or deleting itself;
 * its buttons raise Saving, Print, DeleteDocument and Closing for the host, which also fills the
 * exposed binding sources with reference lists. Editing starts locked, and the constructor unlocks
 * it only for users with the EditDeduction action; later calls to Deduction or CanEditCountColumn
 * override those flags. Grid handlers map drug codes to ids, compute line sums, reject
 * non-positive counts and highlight the focused column header.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraEditors;
using DevExpress.XtraReports;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using Controls;
using System.Drawing;
using GALBERIX.ValidationErrors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace Client
{
	public partial class DeductionInvoicePanel : UserControl, IDeductionInvoiceView
	{
		public DeductionInvoicePanel()
        {
            InitializeComponent();
            BindingSources.FollowDataMember(_deductionInvoiceBindingSource, _deductionWarehouseDrugsBindingSource, "WriteOffPositions");

            
            // The progress panel is added after InitializeComponent and docked to fill, so when
            // ShowProgress shows it and brings it to front it covers every other control.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;

            // The designer leaves date, reason, comment and count read-only with Save disabled;
            // only here are they unlocked. The comment can still be relocked by
            // lookUpEdit3_EditValueChanged when the reason changes.
            if (User.Instance.Actions.Contains(ActionCode.EditDeduction))
            {
                _docDate.Properties.ReadOnly = false;
                _writeOffReasonLookUpEdit.Properties.ReadOnly = false;
                _commentTextEdit.Properties.ReadOnly = false;
                _countColumn.OptionsColumn.ReadOnly = false;
                simpleButton3.Enabled = true;
            }
        }

		public event EventHandler Saving;

		public event EventHandler Closing;

		private void button1_Click(object sender, EventArgs e)
		{
			// Closing and Saving are raised with null event args, so handlers must not read e.
			if (Closing != null)
			{
				Closing(this, null);
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			if (Saving != null)
			{
				Saving(this, null);
			}
		}

		public BindingSource BindingData
		{
			get { return _deductionInvoiceBindingSource; }
		}
		public event EventHandler Shown;

		private ProgressPanel _progresPanel = new ProgressPanel();

		/// <summary>
		/// Write-only. Suspending layout around the change lets visibility and z-order settle in
		/// one layout pass.
		/// </summary>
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

		public event EventHandler ValueChanged;

		/// <summary>
		/// A position with Count zero or below is rejected. The message is appended, so text
		/// already in ErrorText is kept, and focus moves to that row's count cell. ValueChanged is
		/// raised for every validated row, whether valid or not.
		/// </summary>
		private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var deductionWarehouseDrugsPosition = e.Row as WarehouseDrugs;
            if (deductionWarehouseDrugsPosition.Count <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }

            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
        }

        /// <summary>
        /// The code column is unbound. On write, the typed code is searched in the lookup's drug
        /// list and the matching drug Id is stored in DrugId; if no code matches, DrugId is left as
        /// it was. On read, the row's DrugId is mapped back to its code, and a row without a drug
        /// shows no code. Both are linear scans.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == _codeColumn && e.IsSetData)
            {
                var list = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;

                foreach (var drdt in list)
                    if (drdt.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, drdt.Id);
                        break;
                    }
            }
            if (e.Column == _codeColumn && e.IsGetData)
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                var list = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;

                foreach (var drdt in list)
                    if (drdt.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                {
                    e.Value = drdt.Code;
                    break;
                }
            }

            // Line sum is Price times Count, e.g. price 12.50 and count 4 gives 50.00; if either
            // is null the sum stays empty. The casts need Price as decimal and Count as int. The
            // footer Sum summary adds these per-row values.
            if (e.Column == _totalSumPriceColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null && _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null)
            {
                e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) * (decimal)(int)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
            }

            // The producer comes from the drug in the drugs binding source whose Id equals the
            // row's DrugId.
            if (e.Column == _producerColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                var list = (List<DrugView>)_drugsBindingSource.List;

                foreach (var drdt in list)
                    if (drdt.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = drdt.Producer;
                        break;
                    }
            }
        }


        private void _documentGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }

        /// <summary>
        /// Holds a reference to the newly focused column's header appearance, not a copy.
        /// </summary>
        AppearanceObject _oldColumnStyle;

        private void _documentGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                // Read before the new header is turned black, so the previous header takes the new
                // column's earlier fore colour.
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            var gc = ((BandedGridView)sender).GridControl;
            // Update forces an immediate repaint so the header change shows at once.
            gc.Update();
        }

        public BindingSource WarehouseDivisionsBindingSource
        {
            get
            {
                return _warehouseDivisionBindingSource;
            }
        }

        public BindingSource DrugsBindingSource
        {
            get
            {
                return _drugsBindingSource;
            }
        }

        public BindingSource ProducersBindingSource
        {
            get
            {
                return _producersBindingSource;
            }
        }

        public BindingSource DeductionReasonsBindingSource
        {
            get
            {
                return _deductionReasonsBindingSource;
            }
        }

        public BindingSource DeductionWarehouseDrugsBindingSource
        {
            get
            {
                return _deductionWarehouseDrugsBindingSource;
            }
        }


        public BindingSource BudgetBindingSource
        {
            get
            {
                return _budgetBindingSource;
            }
        }


        public event EventHandler Print;

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (Print != null)
            {
                Print(this, null);
            }
        }

        /// <summary>
        /// Passing true locks every editor and disables Save; false unlocks them all, including the
        /// comment whatever the reason. The reason lookup shows standard text when locked and hides
        /// its text box when editable, so only the drop-down list can set it.
        /// </summary>
        public void Deduction(bool p)
        {
            simpleButton3.Enabled = !p;
            _docDate.Properties.ReadOnly = p;
            _countColumn.OptionsColumn.ReadOnly = p;
            _writeOffReasonLookUpEdit.Properties.ReadOnly = p;
            _commentTextEdit.Properties.ReadOnly = p;

            if (p)
            {
                _writeOffReasonLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            else
            {
                _writeOffReasonLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            }
        }

        /// <summary>
        /// Write-only; true makes Count editable by clearing the column's read-only flag.
        /// </summary>
        public bool CanEditCountColumn
        {
            set
            {
                _countColumn.OptionsColumn.ReadOnly = !value;
            }
        }

        public event EventHandler DeleteDocument;

        private void _deleteButton_Click(object sender, EventArgs e)
        {
            if (DeleteDocument != null)
            {
                // Unlike the other events, this one passes EventArgs.Empty rather than null.
                DeleteDocument(this, EventArgs.Empty);
            }
        }

	    /// <summary>
	    /// Goes through the same handler as the close button, so callers get the same Closing
	    /// event.
	    /// </summary>
	    public void Close()
	    {
	        button1_Click(this, null);
	    }

        private void lookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {
            // Any reason except Other locks the comment and clears it, so a saved act carries a
            // comment only when the reason is Other. An empty value is treated like any reason
            // other than Other.
            if (!(_writeOffReasonLookUpEdit.EditValue is byte) || (byte) _writeOffReasonLookUpEdit.EditValue != (byte)DeductionReason.Other)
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
