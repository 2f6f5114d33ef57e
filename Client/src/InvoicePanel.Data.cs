/*
 * Controls an invoice editing panel: it sets which grid columns, header editors and buttons can be
 * edited according to the current user's action codes, exposes the panel's binding sources and
 * journal to whatever populates them, and turns button clicks, row validation and shown
 * notifications into public events. The two grids compute their unbound columns here: the main
 * document grid derives net sum, price and drug code from each InvoiceCWDrugItem and writes
 * recalculated price or total back into that item, while advBandedGridView1 resolves drug codes
 * and certificate details by id. The certificate popup editor works with the journal through the
 * _isSelectCertificate flag, which the popup handler resets before any selection can be reported
 * back. ApplyUserRights also adds the progress overlay that ShowProgress later toggles, so it must
 * run before ShowProgress is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports;
using DevExpress.XtraTreeList.Nodes;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using Controls;

namespace Client
{
    public partial class InvoicePanel : UserControl, IInvoiceView, IView
    {
		/// <summary>
		/// Adds the progress overlay, then applies exactly one of three mutually exclusive rights
		/// branches, with EditInvoiceCW taking precedence over the distribution-department right;
		/// the certificate checks that follow apply independently of that choice.
		/// </summary>
		private void ApplyUserRights()
		{
            //добавление ProgressPanel
            this.Controls.Add(_progresPanel);
            // Fill docking lets the overlay cover the whole panel when ShowProgress makes it
            // visible.
            _progresPanel.Dock = DockStyle.Fill;
			
			//проверка прав пользователя для создания НАКЛАДНЫХ
			if (User.Instance.Actions.Contains(ActionCode.EditInvoiceCW))
			{
				// In every branch only columns whose Tag is null are touched, so a non-null Tag
				// marks a column whose state this method leaves as it is.
				foreach (GridColumn col in _documentGridView.Columns)
				{
                    if (col.Tag == null)
                        col.OptionsColumn.ReadOnly = false;
                }
				
				_breakUpCurentPositionButton.Visible = true;
				_saveButton.Enabled = true;

				_facturaTextEdit.Properties.ReadOnly = false;
				_facturaDateEdit.Properties.ReadOnly = false;
				_sevenNozologyCheckEdit.Properties.ReadOnly = false;
				_purchaseLookUpEdit.Properties.ReadOnly = false;
				// Indexing Buttons[1] requires the purchase lookup to have at least two buttons;
				// the second one is enabled together with making the editor writable.
				_purchaseLookUpEdit.Properties.Buttons[1].Enabled = true;
				_numberTextEdit.Properties.ReadOnly = false;
				_budgetLookUpEdit.Properties.ReadOnly = false;
				_contractorLookUpEdit.Properties.ReadOnly = false;
				_docDate.Properties.ReadOnly = false;
			}
		
			//проверка прав пользователя для создания ПРИХОДНЫХ НАКЛАДНЫХ
			else if (User.Instance.Actions.Contains(ActionCode.EditInvoiceInDistributionDepartment))
			{
                // The distribution-department branch hides every untagged column and then shows
                // back a fixed set: producer, drug name, code and number.
                foreach (GridColumn col in _documentGridView.Columns)
                {
                    if (col.Tag == null)
                        col.Visible = false;
                }

                _producerColumn.Visible = true;
							
				_drugNameColumn.Visible = true;
				_codeColumn.Visible = true;
				_numberColumn.Visible = true;
				bandedGridColumn21.Visible = false;
				_countColumn2.Visible = false;
				_printButton.Visible = false;

				// The band is found by its name, so renaming the band breaks this lookup.
				_documentGridView.Bands["gridBand6"].Visible = false;
				
				_certificateTabPage.PageVisible = false;

				_breakUpCurentPositionButton.Visible = false;
				_saveButton.Enabled = true;
                _docDate.Properties.ReadOnly = false;
                _contractorLookUpEdit.Properties.ReadOnly = false;

                _purchaseLookUpEdit.Properties.ReadOnly = false;
                _purchaseLookUpEdit.Properties.Buttons[1].Enabled = true;

				_facturaDateEdit.Properties.ReadOnly = false;
				_facturaTextEdit.Properties.ReadOnly = false;
				_sevenNozologyCheckEdit.Properties.ReadOnly = false;
				// In this branch the document number stays read-only, while the other header
				// fields listed here become editable.
				_numberTextEdit.Properties.ReadOnly = true;
			}
			else
			{
				// Users with neither editing right get read-only untagged columns; header editors
				// other than the purchase lookup are not changed here.
				foreach (GridColumn col in _documentGridView.Columns)
				{
                    if (col.Tag == null)
                        col.OptionsColumn.ReadOnly = true;
				}
				
				_breakUpCurentPositionButton.Visible = false;
				
				_purchaseLookUpEdit.Properties.ReadOnly = true;
				_purchaseLookUpEdit.Properties.Buttons[1].Enabled = false;

                _producerColumn.OptionsColumn.ReadOnly = true;
			}

			// Because this check runs after the branches, a user who has only the certificate
			// right still gets an enabled save button.
			if (User.Instance.Actions.Contains(ActionCode.EditCertificate))
			{
				_certificateTabPage.PageEnabled = true;

				_saveButton.Enabled = true;
				_invoicePositionWithCertificateGridControl.Enabled = true;
			}

        	// With journal rights the navigator is shown and the popup is enlarged to fit it;
        	// otherwise adding journal elements is switched off.
        	if (User.Instance.Actions.Contains(ActionCode.ShowCertificateJournal))
            {
                _certificateJournal.ShowBindingNavigator = true;
                popupContainerControl1.Size = new Size(645, 230);
            }
            else
                _certificateJournal.CanAddJournalElement = false;
        }

        public void UpdateDrugFilter()
        {
        }

        /// <summary>
        /// Sets six header editors to the same state, e.g. can = false makes all of them read-only;
        /// the purchase lookup and document date are not included and keep the state set by
        /// ApplyUserRights.
        /// </summary>
        public void CanEditShapka(bool can)
        {
            _numberTextEdit.Properties.ReadOnly = !can;
            _contractorLookUpEdit.Properties.ReadOnly = !can;

            _sevenNozologyCheckEdit.Properties.ReadOnly = !can;
            _budgetLookUpEdit.Properties.ReadOnly = !can;
            _facturaTextEdit.Properties.ReadOnly = !can;
            _facturaDateEdit.Properties.ReadOnly = !can;
       }

        /// <summary>
        /// The getter returns this same list instance, so callers add and remove positions directly
        /// on the panel's list.
        /// </summary>
        private List<InvoiceCWDrugItem> _editableActivePositions = new List<InvoiceCWDrugItem>();
        public List<InvoiceCWDrugItem> EditableActivePositions
        {
            get { return _editableActivePositions; }
        }

        /// <summary>
        /// Saving and Closing are raised by the button handlers with null EventArgs, so subscribers
        /// must not read e.
        /// </summary>
        public event EventHandler Saving;
        public event EventHandler Closing;

        public BindingSource DrugNameBindingSource
        {
            get { return _drugNameBindingSource; }
        }

        public BindingSource PurchaseViewBindingSource
        {
            get { return _purchaseViewBindingSource; }
        }

        public BindingSource PurchasePositionBindingSource
        {
            get { return _purchasePositionBindingSource; }
        }

        public BindingSource BindingData
        {
            get { return _invoiceDocumentBindingSource; }
        }

        public BindingSource PurchaseTypeBindingSource
        {
            get { return _purchaseTypeBindingSource; }
        }

        //обработчик нажатия кнопки "Отменить"
        private void button1_Click(object sender, EventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed, avoiding a
            // NullReferenceException.
            if (Closing != null)
                Closing(this, null);
        }

        //обработчик нажатия кнопки "Сохранить"
        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
                Saving(this, null);
        }

        public event EventHandler Shown;

        /// <summary>
        /// Relays the panel's own Shown notification to subscribers with the original event
        /// arguments.
        /// </summary>
        private void InvoicePanel_Shown(object sender, EventArgs e)
        {
            if (Shown != null)
                Shown(this, e);
        }
		
		//ProgressPanel
		private ProgressPanel _progresPanel = new ProgressPanel();
		/// <summary>
		/// Write-only switch for the overlay; layout is suspended so that the visibility change and
		/// BringToFront, which puts the overlay above the grids, are applied in one layout pass.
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
        /// Print is raised with the click's own arguments, unlike Saving and Closing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (Print != null)
            {
                Print(this, e);
            }
        }

        public event EventHandler Print;

        public BindingSource ContractorsBindingSource
        {
            get { return _contractorsBindingSource; }
        }

        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionsBindingSource; }
        }

        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        public BindingSource DocumentDrugItemBindingSource
        {
            get { return _documentDrugItemBindingSource; }
        }

        public BindingSource CertificatesBindingSource
        {
            get { return _certificatesBindingSource; }
        }

        public BindingSource DrugStateBindingSource
        {
            get { return _drugStateBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource ProtocolNumberPurchaseViewBindingSource
        {
            get { return _protocolNumberPurchaseViewBindingSource; }
        }

        public BindingSource LotPurchaseViewBindingSource
        {
            get { return _lotPurchaseViewBindingSource; }
        }

        public Journal CertificateJournal
        {
            get { return _certificateJournal; }
        }

        /// <summary>
        /// Highlights the focused column's header in bold black and returns the previous header to
        /// a regular font. The previous header's colour is copied from the new column's header
        /// before that header is turned black, so both end up with the colour the new header had.
        /// </summary>
        private void advBandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != null)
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
        }

        /// <summary>
        /// Supplies the main grid's unbound sum, price and code cells; price and code also handle
        /// edits, writing the results back into the bound InvoiceCWDrugItem or into other cells.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            //Настраиваем отображение столбца "Сумма"
            if (e.Column == _summColumn)
            {
                // The sum is the total without VAT: total / (1 + VAT/100), e.g. 118 with VAT 18
                // gives 118 / 1.18 = 100. The return skips the checks for the other columns. The
                // cell values must be boxed decimals for the casts to succeed.
                if (e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) != null && _documentGridView.GetRowCellValue(e.RowHandle, _vatColumn) != null)
                {
                    e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) /
                        (1 + (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _vatColumn) / 100);
                    return;
                }
            }
            // Настройка столбца "Цена"
            if (e.Column == _priceColumn)
            {
                if (e.IsGetData)
                {
                    // When price was the last edited column and the row's total no longer equals
                    // DrugPrice × count, the total is rebuilt from the price: price 10, count 3,
                    // total 25 becomes total 30, and the cell shows 10. If the total already
                    // matches, the final else branch shows the stored price.
                    if (_prevColumnEdit == _priceColumn && ((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex] != null &&
                    _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null &&
                    (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) !=
                    ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice *
                    (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn))
                    {
                        ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex]).SummTotal =
                        ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice *
                        (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
                        e.Value = ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice;
                    }
                    else if (_prevColumnEdit != _priceColumn && _documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) != null && _documentGridView.GetRowCellValue(e.RowHandle, _vatColumn) != null &&
                             _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null && (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != 0)
                    {
                        // The VAT-net total is only tested against zero here; the price itself is
                        // total / count including VAT, e.g. total 118 and count 2 give 59, which
                        // is stored as DrugPrice. A count of zero is excluded earlier, so that
                        // case reaches the final else branch instead of dividing by zero.
                        decimal tmpPriceWithSumm = (decimal) _documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) / 
                        (1 + (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _vatColumn) / 100);
                        if (tmpPriceWithSumm != 0)
                        {
                            e.Value = (decimal) _documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) /
                                      (decimal) _documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
                            ((InvoiceCWDrugItem) ((BindingSource) _documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice = (decimal) e.Value;
                        }
                        else
                        {
                            // With a zero total, the stored price is kept and the total is rebuilt
                            // from it: price 7 and count 4 give SummTotal 28.
                            e.Value = ((InvoiceCWDrugItem) ((BindingSource) _documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice;
                            ((InvoiceCWDrugItem) ((BindingSource) _documentGridView.DataSource).List[e.ListSourceRowIndex]).SummTotal =
                            ((InvoiceCWDrugItem) ((BindingSource) _documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice *
                            (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
                        }
                    }
                    else
                    {
                        // Fallback for every remaining case, for example a null total or VAT: the
                        // cell shows the item's stored price unchanged.
                        e.Value = ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice;
                    }
                }
                else if (e.IsSetData)
                {
                    ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex]).DrugPrice = (decimal)e.Value;
                    // After an edited price is stored, if the _countColumn2 cell holds a value,
                    // the total becomes count × new price, e.g. 4 × 12.5 = 50. It is written both
                    // to the item and to the total cell.
                    if (_documentGridView.GetRowCellValue(e.RowHandle, _countColumn2) != null)
                    {
                        decimal tmpCuount = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
                        decimal tmpPrice = (decimal)e.Value;
                        ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[e.ListSourceRowIndex]).SummTotal =
                        tmpCuount * tmpPrice;
                        _documentGridView.SetRowCellValue(e.RowHandle, _totalSummColumn,
                                                          (decimal)e.Value * (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn));

                    }
                }
            }

            //Настройка столбца "Код"
            if (e.Column == _codeColumn)
            {
                if (e.IsSetData)
                {
                    // An entered code is matched by a linear scan over the rows the drug lookup
                    // view currently holds; the first match sets the drug name cell to that drug's
                    // Id, and no match leaves the row unchanged.
                    for (int i = 0; i < _drugNameDosagePackingGridView.RowCount; i++)
                    {
                        DrugView dr = ((DrugView)_drugNameDosagePackingGridView.GetRow(i));
                        if (dr.Code == e.Value.ToString())
                        {
                            _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, dr.Id);
                            break;
                        }
                    }
                }
                else if (e.IsGetData)
                {
                    // The code is read back only when the drugs source is a List<DrugView>; a
                    // linear search by the row's drug Id fills the cell, and no match leaves it
                    // empty.
                    if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null && this._drugsBindingSource.DataSource is System.Collections.Generic.List<DrugView>)
                    {
                        List<DrugView> _drugViewList =
                            (List<DrugView>)this._drugsBindingSource.DataSource;
                        foreach (DrugView _drugView in _drugViewList)
                        {
                            if (_drugView.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                            {
                                e.Value = _drugView.Code;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ValueChanged fires with null arguments on every row validation of the main grid, whether
        /// or not any value actually changed.
        /// </summary>
        public event EventHandler ValueChanged;

        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        /// <summary>
        /// Fills the unbound columns of the certificate grid, matching columns by their Name
        /// strings, so renaming a column stops its value from being filled.
        /// </summary>
        private void advBandedGridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Same code lookup as in the main grid; the drug id is read from advBandedGridView1,
            // the view that raised the row handle.
            if (e.Column.Name == "bandedGridColumn1" && e.IsGetData && advBandedGridView1.GetRowCellValue(e.RowHandle, _drugNameColumn.FieldName) != null
                && this._drugsBindingSource.DataSource is System.Collections.Generic.List<DrugView>)
            {
                List<DrugView> _drugViewList = (List<DrugView>)this._drugsBindingSource.DataSource;
                foreach (DrugView _drugView in _drugViewList)
                {
                    if (_drugView.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, _drugNameColumn.FieldName))
                    {
                        e.Value = _drugView.Code;
                        break;
                    }
                }
            }
            // Настройка столбца "Орган"
            if (e.Column.Name == "_organGridColumn" && e.IsGetData && advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
            {
                    List<CertificateView> _certificateViewList =
                            (List<CertificateView>)this._certificatesBindingSource.DataSource;
                    foreach (CertificateView _certificateView in _certificateViewList)
                    {
                        if (_certificateView.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                        {
                            e.Value = _certificateView.RegisterOrganizationName;
                            break;
                        }
                    }
            }
            // Настройка столбца "Дата регистрации"
            if (e.Column.Name == "_certificateStartDate" && e.IsGetData && advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
            {
                    List<CertificateView> _certificateViewList =
                            (List<CertificateView>)this._certificatesBindingSource.DataSource;
                    foreach (CertificateView _certificateView in _certificateViewList)
                    {
                        if (_certificateView.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                        {
                            e.Value = _certificateView.StartDate;
                            break;
                        }
                    }
            }
            // Настройка столбца "Окончание действия"
            if (e.Column.Name == "_certificateFinishDate" && e.IsGetData && advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
            {
                    List<CertificateView> _certificateViewList =
                            (List<CertificateView>)this._certificatesBindingSource.DataSource;
                    foreach (CertificateView _certificateView in _certificateViewList)
                    {
                        if (_certificateView.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                        {
                            e.Value = _certificateView.FinishDate;
                            break;
                        }
                    }
            }
            // Настройка столбца "Declarator"
            if (e.Column.Name == "_declarator" && e.IsGetData && advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
            {
                    List<CertificateView> _certificateViewList =
                            (List<CertificateView>)this._certificatesBindingSource.DataSource;
                    foreach (CertificateView _certificateView in _certificateViewList)
                    {
                        if (_certificateView.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                        {
                            // This column shows the declarator's id, not a name.
                            e.Value = _certificateView.DeclaratorId;
                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Write-only; it changes the certificate tab's visibility, while ApplyUserRights controls
        /// whether the tab is enabled.
        /// </summary>
        public bool CanCertificate
        {
            set { _certificateTabPage.PageVisible = value; }
        }

        /// <summary>
        /// The journal's selected certificate id becomes the editor value only while
        /// _isSelectCertificate is set. The Popup handler clears that flag, so closing the popup
        /// without a selection keeps the previous value.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (_isSelectCertificate)
                e.Value = ((CertificateView)_certificateJournal.GetSelected()).Id;
        }

        /// <summary>
        /// Shows the certificate Number for the stored id; if no certificate in the list has that
        /// id, the display text is left as it is.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null)
            {
                List<CertificateView> _certificateViewList =
                            (List<CertificateView>)this._certificatesBindingSource.DataSource;
                foreach (CertificateView _certificateView in _certificateViewList)
                {
                    if (_certificateView.Id == (int)e.EditValue)
                    {
                        e.DisplayText = _certificateView.Number;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Before the popup opens, the journal is pointed at the focused row's certificate, or its
        /// selection is cleared when the row has none, so the popup opens on the current value.
        /// </summary>
        private void _certificatePopupContainerEdit_Popup(object sender, EventArgs e)
        {
            _isSelectCertificate = false;
            if (advBandedGridView1.GetFocusedRowCellValue(colCertificate) != null)
            {
                int tmpId = (int)advBandedGridView1.GetFocusedRowCellValue(colCertificate);
                List<CertificateView> _certificateViewList =
                            (List<CertificateView>)this._certificatesBindingSource.DataSource;
                foreach (CertificateView _certificateView in _certificateViewList)
                {
                    if (_certificateView.Id == tmpId)
                    {
                        _certificateJournal.SetSelected(_certificateView);
                        break;
                    }
                }
            }
            else
                _certificateJournal.SetSelected(null);
        }

        /// <summary>
        /// AddCertificate uses its own handler type, unlike the panel's other EventHandler events.
        /// </summary>
        public event AddCertificateEventHandler AddCertificate;
	}
}
