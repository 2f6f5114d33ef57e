/*
 * Shows one stock transfer document between two organisations chosen from the same list, with its
 * drug lines in a grid, and leaves loading, saving, printing and closing to whoever subscribes to
 * its events and fills its binding sources. Header fields stay read-only unless the ReadOnly
 * setter unlocks them for a user with the edit right. The grid's code, producer, count and sum
 * columns are computed in CustomUnboundColumnData. There, a typed count is cut down to whole units
 * or to whole parts of a unit. Rows with a non-positive count fail validation, and the destination
 * can never be set to the source organisation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using Controls;

namespace Client
{
    public partial class InvoicePLPUPanel : UserControl, IInvoicePLPUView
    {
        private DevExpress.Utils.AppearanceObject _oldColumnStyle;
        private ProgressPanel _progresPanel = new ProgressPanel();

        public InvoicePLPUPanel()
        {
            InitializeComponent();
            BindingSources.FollowDataMember(_invoiceDocumentPLPUBindingSource, _warehouseDrugsBindingSource, "WarehouseDrugs");
            // Added after InitializeComponent and docked to fill, so that when ShowProgress makes
            // it visible it covers the whole control.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
        }

        #region IInvoicePLPUView Members

        public BindingSource BindingData
        {
            get { return _invoiceDocumentPLPUBindingSource; }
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

        public BindingSource HcuBindingSource
        {
            get { return _hcuBindingSource; }
        }

        /// <summary>
        /// Acts only when the current user holds EditInvoicePLPU; otherwise the designer defaults
        /// stay, leaving the date, destination and count read-only and Save disabled. Even when
        /// unlocked, the source organisation, budget and number stay read-only here.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                if (User.Instance.Actions.Contains(ActionCode.EditInvoicePLPU))
                {
                    _docDateEdit.Properties.ReadOnly = value;
                    _destHCULookUpEdit.Properties.ReadOnly = value;

                    _countColumn.OptionsColumn.ReadOnly = value;

                    _saveButton.Enabled = !value;
                }
            }
        }


        #endregion

        #region IInvoicePLPUView Members

        public event EventHandler Saving;

        #endregion

        public event EventHandler Closing;

        #region IInvoicePLPUView Members

        /// <summary>
        /// Raises the same Closing event as the Close button, so closing from code and from the
        /// button reach the same subscribers.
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

        #endregion

        #region IInvoicePLPUView Members

        public event EventHandler Shown;

        #endregion

        #region IView Members

        public bool ShowProgress
        {
            set
            {
                // Layout is suspended so that showing the panel and moving it to the top of the
                // z-order cause a single layout pass.
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        #endregion

        public event EventHandler Print;
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, null);
        }

        /// <summary>
        /// The grid calls this for the unbound columns. Count is stored in the row's DecimalCount,
        /// code and producer are looked up from the drug list by DrugId, and sum is derived from
        /// price and count.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == _countColumn && e.IsGetData)
            {
                WarehouseDrugs drug = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                e.Value = drug.DecimalCount;
            }
            if (e.Column == _countColumn && e.IsSetData)
            {
                WarehouseDrugs document = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                // Relies on the drug lookup's binding source holding a List<DrugView>; any other
                // list type throws on this cast.
                List<DrugView> views = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                // Stays 0 when the row has no DrugId, the drug is not in the list, or its
                // PartCount is null, which makes the count round down to whole units.
                int partCount = 0;
                foreach (DrugView view in views)
                {
                    if (document.DrugId != null && view.Id == document.DrugId.Value)
                    {
                        if (view.PartCount == null)
                            break;
                        partCount = (int)view.PartCount;
                        break;
                    }
                }
                // A cleared cell counts as 0, which ValidateRow then rejects.
                decimal x = (e.Value == null || e.Value is DBNull) ? 0m : (decimal)e.Value;
                // With partCount 0, 2.7 becomes 2. With partCount 4, 2.3 gives 9.2 parts, which is
                // floored to 9 and stored as 2.25. A value of 2.5 gives exactly 10 parts and is
                // left unchanged.
                if (partCount == 0)
                    x = Math.Floor(x);
                else
                    if ((partCount != 0) && (((x * partCount) - Math.Floor(x * partCount)) > 0))
                    x = Math.Floor(x * partCount) / partCount;

                document.DecimalCount = x;
            }
            // Typing a code sets the row's DrugId through the name column to the first drug with
            // that code. An unknown code leaves the row unchanged.
            if (e.Column == _codeColumn && e.IsSetData)
            {
                List<DrugView> views = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView view in views)
                {
                    if (view.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, view.Id);
                        break;
                    }
                }
            }
            if (e.Column == _codeColumn && e.IsGetData)
            {
                // Rows without a DrugId show an empty code.
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    List<DrugView> views = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    foreach (DrugView view in views)
                    {
                        if (view.Id == (Int32)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = view.Code;
                            break;
                        }
                    }
                }
            }
            // For example, price 12.50 and count 2.25 give 28.125, which is shown as a two-decimal
            // currency value. The footer sums these per-row values.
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
                    // Reads the drug list through _drugsBindingSource.List rather than the
                    // lookup's DataSource, but it is the same binding source.
                    List<DrugView> views = (List<DrugView>)_drugsBindingSource.List;
                    foreach (DrugView view in views)
                    {
                        if (view.Id == (Int32)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = view.Producer;
                            break;
                        }
                    }
                }
            }
        }

        #region строки

        private void _documentGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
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

        private void DocumentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Marks the row invalid when the count is zero or negative, appends the message, and
            // moves focus to the count cell of that row.
            if (((WarehouseDrugs)e.Row).DecimalCount <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }

            // DrugChanged is raised on every validation, including rows just marked invalid.
            if (DrugChanged != null)
                DrugChanged(this, null);
        }

        #endregion

        private void _destHCULookUpEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Cancels the change and restores the old value when the new destination equals the
            // selected source, so sender and receiver stay different. Clearing the destination to
            // null is allowed.
            if (e.NewValue != null && e.NewValue.Equals(_sourceHCULookUpEdit.EditValue))
            {
                e.Cancel = true;
                e.NewValue = e.OldValue;
            }
        }

    }
}
