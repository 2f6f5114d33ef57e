/*
 * Implements a WinForms view for a document that moves drugs from one warehouse division to
 * another. Through IInvoiceWWView it exposes its binding sources, so an outside object can fill
 * them, and it raises Closing, Saving, Print and ValueChanged instead of acting itself. The header
 * editors bind to the document binding source, and the grid shows the document's WarehouseDrugs
 * list through a child binding source. The grid's unbound cells (code, producer, sum) are worked
 * out per row from the drug list behind the drug binding source. Edit rights are first set from
 * the user's actions in the constructor and can then be narrowed through CanEdit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraGrid.Views.BandedGrid;
using Controls;

namespace Client
{
    public partial class InvoiceWWPanel : UserControl, IInvoiceWWView
    {
        /// <summary>
        /// Covers the whole panel while ShowProgress is true.
        /// </summary>
        private readonly ProgressPanel _progresPanel = new ProgressPanel();

        /// <summary>
        /// Designer defaults leave the date, recipient, count column, releasing employee and save
        /// button locked; only users holding ActionCode.EditInvoiceWW get them unlocked here.
        /// </summary>
        public InvoiceWWPanel()
        {
            InitializeComponent();
            BindingSources.FollowDataMember(_invoiceDocumentWWBindingSource, _warehouseDrugsBindingSource, "WarehouseDrugs");

            // The progress panel is added after InitializeComponent, so it sits last in Controls
            // and is at the back of the z-order until ShowProgress brings it forward.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
            // The budget and recipient lookups live inside budgetDivisionPanel1, so they are bound
            // here in code. The sender lookup is bound in the designer.
            budgetDivisionPanel1.BudgetLookUp.DataBindings.Add("EditValue", _invoiceDocumentWWBindingSource, "Budget",
                                                               true);
            budgetDivisionPanel1.DivisionLookUp.DataBindings.Add("EditValue", _invoiceDocumentWWBindingSource,
                                                                 "WarehouseDivisionToId", true);
            if (User.Instance.Actions.Contains(ActionCode.EditInvoiceWW))
            {
                _docDate.Properties.ReadOnly = false;
                budgetDivisionPanel1.DivisionLookUp.Properties.ReadOnly = false;
                _countColumn.OptionsColumn.ReadOnly = false;
                simpleButton3.Enabled = true;
                _releaseEmployeeLookUpEdit.Properties.ReadOnly = false;
            }
        }

        /// <summary>
        /// Has a setter only. Any assignment, even true, locks the recipient, count column and
        /// releasing employee. False also locks the date and disables save. Nothing is ever
        /// unlocked here, so this can only narrow the rights granted in the constructor.
        /// </summary>
        public bool CanEdit
        {
            set
            {
                budgetDivisionPanel1.DivisionLookUp.Properties.ReadOnly = true;
                _countColumn.OptionsColumn.ReadOnly = true;
                _releaseEmployeeLookUpEdit.Properties.ReadOnly = true;
                if (!value)
                {
                    _docDate.Properties.ReadOnly = true;
                    simpleButton3.Enabled = false;
                }
            }
        }

        #region IInvoiceWWView Members

        public event EventHandler Closing;


        private void button1_Click(object sender, EventArgs e)
        {
            // Raised with null EventArgs, and only if someone has subscribed. Saving and Print
            // follow the same pattern.
            if (Closing != null) Closing(this, null);
        }

        public event EventHandler Saving;

        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null) Saving(this, null);
        }

        /// <summary>
        /// The document object is bound here. The controller owns what goes into it, and every
        /// header editor and the grid read through it.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _invoiceDocumentWWBindingSource; }
        }

        public event EventHandler Shown;

        #endregion

        public bool ShowProgress
        {
            set 
            {
                // Layout is suspended so that the visibility change and the z-order change are
                // applied in one pass.
                SuspendLayout();
                _progresPanel.Visible = value;
                // Needed because the panel was added last and would otherwise be drawn behind the
                // editors and the grid.
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }


        public event EventHandler Print;
        
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (Print != null) Print(this, null);
        }

        public event EventHandler ValueChanged;

        #region IInvoiceWWView Members

        /// <summary>
        /// These sources are handed out empty so that the controller can fill the lookup lists for
        /// the sender, the drugs and the producers.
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
            get { return _producersBindingSource; }
        }

        public BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        #endregion

        /// <summary>
        /// Handles unbound columns in the grid. Every branch that scans drugs needs the drug
        /// binding source to hold a List&lt;DrugView&gt;, and the first match wins.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // A code typed into a row becomes that drug's Id in the DrugId column. A code that
            // matches no drug leaves the row as it was.
            if (e.Column == _codeColumn && e.IsSetData)
            {
                List<DrugView> drugViews = ((BindingSource)_drugLookUpEdit.DataSource).DataSource as List<DrugView>;
                foreach (DrugView drugView in drugViews)
                {
                    if (e.Value != null && drugView.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, drugView.Id);
                        break;
                    }
                }
            }
            // Reading goes the other way, DrugId to Code. The cast needs DrugId boxed as an int.
            if (e.Column == _codeColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    List<DrugView> drugViews = ((BindingSource)_drugLookUpEdit.DataSource).DataSource as List<DrugView>;
                    foreach (DrugView drugView in drugViews)
                    {
                        if (drugView.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = drugView.Code;
                            break;
                        }
                    }
                }
            }
            // Sum is Price times Count, for example 12.50 × 4 = 50.00. If either value is null the
            // cell stays empty. The casts need Price as decimal and Count as int.
            if (e.Column == _totalSumPriceColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn)!=null && _documentGridView.GetRowCellValue(e.RowHandle, _countColumn)!=null)
            {
                e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) *
                          (int) _documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
            }
            // The producer text comes from the same drug list, reached through the binding
            // source's List rather than through the lookup's DataSource.
            if (e.Column == _producerColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                List<DrugView> drugViews = _drugsBindingSource.List as List<DrugView>;
                foreach (DrugView drugView in drugViews)
                {
                    if (drugView.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = drugView.Producer;
                        break;
                    }
                }
            }

        }
        private AppearanceObject _oldColumnStyle;
        private void _documentGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font,
                                                                     FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            ((AdvBandedGridView)sender).GridControl.Update();
        }

        /// <summary>
        /// A row whose Count is 0 or less is rejected. Its count cell is focused so the user can
        /// correct it.
        /// </summary>
        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (((WarehouseDrugs)e.Row).Count <= 0)
            {
                e.Valid = false;
                // The message is appended, so other checks on the same row can add further lines.
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            // Raised after every validation, whether the row passed or failed.
            if (ValueChanged != null) ValueChanged(this, null);
        }
        #region IInvoiceWWView Members


        /// <summary>
        /// The controller fills this list, and budgetDivisionPanel1 uses it for its budget lookup.
        /// </summary>
        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        #endregion
        #region IInvoiceWWView Members


        public BindingSource ReleaseEmployeeBindingSource
        {
            get { return _releaseEmployeeBindingSource; }
        }

        #endregion

        private void lookUpEdit2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null && lookUpEdit1.EditValue != null && ((int) e.NewValue == (int) lookUpEdit1.EditValue))
            {
                e.NewValue = e.OldValue;
                e.Cancel = true;
            }
        }
    }
}
