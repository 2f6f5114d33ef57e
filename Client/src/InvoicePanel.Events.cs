/*
 * Event handlers and pass-through properties for the invoice panel. Grid and editor events are
 * turned into the panel's own events, which are raised with this panel, a selected object or an
 * edit value as sender. Most of them are raised with null arguments. The document grid, its
 * binding source and the drug picker popup are kept in step. Rows whose InvoicePositionState is
 * Active are protected by two handlers: one cancels edits to their locked columns, and the
 * custom-draw handler toggles the columns' ReadOnly flag whenever the focused row is drawn.
 * Splitting a position swaps the row in the bound list for its pieces and then renumbers every row
 * from 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Client
{
    public partial class InvoicePanel : UserControl, IInvoiceView, IView
    {
        /// <summary>
        /// Backing delegates for the explicit event accessors in this file. Each raiser checks for
        /// null before invoking. _positionSplit has no accessor here and is raised once for each
        /// piece inserted by the split handler.
        /// </summary>
        private EventHandler _positionSplit, _budgetChanged, _deductBreak, _deductAnalysis, _deductOtherReason, _viewCertificate, _purchaseTypeChanged, _auctionNumberChanged, _purchaseViewChanged, _writeOffClick, _addPurchase;

        private void _certificateJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            // Stays empty when the column has no active filter, so AddCertificate still fires with
            // an empty number.
            string number = string.Empty;
            char[] delimeters = { ' ' };
            // Reads the active filter of the journal's second column (index 1).
            ViewColumnFilterInfo info = _certificateJournal.JournalGridView.ActiveFilter[_certificateJournal.JournalGridView.Columns[1]];
            if (info != null)
            {
                // The filter string is split on single spaces, and the token after "Like" is taken
                // as the quoted pattern.
                string[] splittedString = info.Filter.FilterString.Split(delimeters);
                for (int i = 0; i < splittedString.Length; i++)
                {
                    if (splittedString[i].Equals("Like"))
                    {
                        // Drops two characters from each end of the token, e.g. the 7-character
                        // token '%123%' becomes Substring(2, 3) = "123".
                        number = splittedString[i + 1].Substring(2, splittedString[i + 1].Length - 4);
                        break;
                    }
                }
            }

            if (AddCertificate != null)
            {
                AddCertificate(new AddCertificateEventArgs(number));
            }
        }

        /// <summary>
        /// The new row is taken to be the last item in the bound list, so it gets Number = Count
        /// (1-based) and is marked as an invoice element.
        /// </summary>
        private void _documentGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]).
                Number = _documentDrugItemBindingSource.List.Count;
            ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]).
                IsInvoiceElement = true;
        }

        public bool EnablePrintButton
        {
            get { return _printButton.Enabled; }
            set { _printButton.Enabled = value; }
        }

        private void _drugStateLookUpEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Unboxing needs NewValue to be a boxed byte, and rejecting the change leaves the
            // previous state in the editor.
            if ((Byte)e.NewValue == 3)//вычет
            {
                e.Cancel = true;
            }
        }

        public event EventHandler BudgetChanged
        {
            add
            {
                _budgetChanged += value;
            }
            remove
            {
                _budgetChanged -= value;
            }
        }

        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_budgetChanged != null)
            {
                // Raised with null EventArgs, so subscribers must not dereference e.
                _budgetChanged(this, null);
            }
        }

        public byte? Budget
        {
            get
            {
                // Both null and DBNull map to null; any other value is unboxed as byte, so it must
                // be a boxed byte.
                return (_budgetLookUpEdit.EditValue != null &&
                        _budgetLookUpEdit.EditValue != DBNull.Value)
                           ? (byte)_budgetLookUpEdit.EditValue
                           : (byte?)null;
            }

            set
            {
                _budgetLookUpEdit.EditValue = value;
            }
        }

        private void _documentGridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // Remembers the last price or total-sum column that received an editor, for use
            // elsewhere in the panel.
            if (e.Column == _priceColumn || e.Column == _totalSummColumn)
            {
                _prevColumnEdit = e.Column;
            }
            // The check is on the exact type, so editors derived from RepositoryItemTextEdit do
            // not move focus to the cell.
            if (e.RepositoryItem.GetType() == typeof(DevExpress.XtraEditors.Repository.RepositoryItemTextEdit))
            {
                _documentGridView.FocusedColumn = e.Column;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
        }

        public bool CanDeduct
        {
            set
            {
                // Only users with the EditDeduction action are affected, and only a true value is
                // applied, so passing false never disables the button here.
                if (User.Instance.Actions.Contains(ActionCode.EditDeduction))
                {
                    if(value)
                    dropDownButton1.Enabled = value;
                }
            }
        }

        public bool CanWriteOffBreak
        {
            set
            {
                // The index ties this property to the order of items in the bar manager, and the
                // next two setters use indexes 1 and 2 the same way.
                _actionMenuBarManager.Items[0].Enabled = value;
            }
        }

        public bool CanWriteOffAnalysis
        {
            set
            {
                _actionMenuBarManager.Items[1].Enabled = value;
            }
        }

        public bool CanWriteOffOtherReason
        {
            set
            {
                _actionMenuBarManager.Items[2].Enabled = value;
            }
        }

        public event EventHandler DeductBreak
        {
            add
            {
                _deductBreak += value;
            }
            remove
            {
                _deductBreak -= value;
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_deductBreak != null)
            {
                _deductBreak(this, null);
            }
        }

        public event EventHandler DeductAnalysis
        {
            add
            {
                _deductAnalysis += value;
            }
            remove
            {
                _deductAnalysis -= value;
            }
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_deductAnalysis != null)
            {
                _deductAnalysis(this, null);
            }
        }

        public event EventHandler DeductOtherReason
        {
            add
            {
                _deductOtherReason += value;
            }
            remove
            {
                _deductOtherReason -= value;
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_deductOtherReason != null)
            {
                _deductOtherReason(this, null);
            }
        }

        /// <summary>
        /// Fires while a cell is being edited. Edits to any column outside the listed quantity,
        /// price, sum, VAT and date columns are rolled back when the focused row is Active.
        /// </summary>
        private void _documentGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column != _countColumn2 && e.Column != _priceColumn && e.Column != _totalSummColumn &&
                e.Column != _vatColumn &&
                e.Column != colSurplusCount &&
                e.Column != colDeficitCount &&
                e.Column != _otherWriteOffCountGridColumn &&
                e.Column != _analysisCountGridColumn &&
                e.Column != _breakCountGridColumn &&
                e.Column != _effectiveDateColumn)
            {
                // Checks the focused row rather than e.RowHandle, and CancelUpdateCurrentRow
                // discards every pending change on that row.
                if (_documentGridView.GetFocusedRow() != null &&
                    ((InvoiceCWDrugItem)_documentGridView.GetFocusedRow()).InvoicePositionState == (byte)InvoicePositionState.Active)
                {
                    _documentGridView.CancelUpdateCurrentRow();
                }
            }
        }

        public event EventHandler ViewCertificate
        {
            add { _viewCertificate += value; }
            remove { _viewCertificate -= value; }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (_certificateJournal.GetSelected() != null)
            {
                if (_viewCertificate != null)
                {
                    // The selected certificate is passed as sender, not this panel.
                    _viewCertificate(_certificateJournal.GetSelected(), null);
                }
            }
        }

        private void _breakUpCurentPositionButton_Click(object sender, EventArgs e)
        {
            object selectedObj = _documentGridView.GetFocusedRow();
            if (selectedObj != null)
            {
                InvoiceCWDrugItem selectedCWItem = (InvoiceCWDrugItem)selectedObj;
                // Active positions cannot be split; the user is told why and nothing changes.
                if (selectedCWItem.InvoicePositionState == (byte)InvoicePositionState.Active)
                {
                    MessageBox.Show("Нельзя изменять данные позиции, т.к. по ней уже произведно движение товара.",
                                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string drugName = _documentGridView.GetDisplayTextByColumnValue(_drugNameColumn, selectedCWItem.DrugId);
                BreakUpForm breakUpForm = new BreakUpForm(selectedCWItem, drugName);
                // BreakUpForm receives the selected item and its display name, and its Drugs list
                // holds the pieces that replace the item.
                if (breakUpForm.ShowDialog(this) == DialogResult.OK)
                {
                    List<InvoiceCWDrugItem> lstBreakUp = breakUpForm.Drugs;
                    // Finds the selected item in the bound list by Equals and replaces it in place
                    // with the pieces in their original order.
                    for (int i = 0; i < ((List<InvoiceCWDrugItem>)_documentDrugItemBindingSource.DataSource).Count; i++)
                    {
                        InvoiceCWDrugItem drugItem = ((List<InvoiceCWDrugItem>)_documentDrugItemBindingSource.DataSource)[i];
                        if (drugItem.Equals(selectedCWItem))
                        {
                            // Walking the pieces backwards writes the last piece over the original
                            // slot and inserts the rest at index i. For example, [A,B,C] split at
                            // B into [B1,B2,B3] becomes [A,B3,C], then [A,B2,B3,C], then
                            // [A,B1,B2,B3,C].
                            for (int j = lstBreakUp.Count - 1; j >= 0; j--)
                            {
                                if (j == lstBreakUp.Count - 1)
                                {
                                    ((List<InvoiceCWDrugItem>)_documentDrugItemBindingSource.DataSource)[i] = lstBreakUp[j];
                                }
                                else
                                {
                                    ((List<InvoiceCWDrugItem>)_documentDrugItemBindingSource.DataSource).Insert(i, lstBreakUp[j]);
                                }

                                if (_positionSplit != null)
                                {
                                    _positionSplit(this, null);
                                }
                            }
                            // Skips past the inserted pieces; in the example i moves from 1 to 3,
                            // and the loop's increment continues at C.
                            i += lstBreakUp.Count - 1;
                        }
                    }
                    // Renumbers every row 1..Count after the splice, e.g. A=1, B1=2, B2=3, B3=4,
                    // C=5.
                    for (int i = 0; i < ((List<InvoiceCWDrugItem>)_documentDrugItemBindingSource.DataSource).Count; i++)
                    {
                        InvoiceCWDrugItem drugItem = ((List<InvoiceCWDrugItem>)
                            _documentDrugItemBindingSource.DataSource)[i];
                        drugItem.Number = i + 1;
                    }

                    // The list was changed directly, bypassing the binding source, so the grid
                    // only sees the new rows and numbers after this full reset.
                    _documentDrugItemBindingSource.ResetBindings(true);
                }
            }
        }

        public event EventHandler PurchaseTypeChanged
        {
            add { _purchaseTypeChanged += value; }
            remove { _purchaseTypeChanged -= value; }
        }

        public event EventHandler AuctionNumberChanged
        {
            add { _auctionNumberChanged += value; }
            remove { _auctionNumberChanged -= value; }
        }

        public object Purchase
        {
            set
            {
                _purchaseLookUpEdit.EditValue = value;
            }
        }
        public event EventHandler PurchaseViewChanged
        {
            add { _purchaseViewChanged += value; }
            remove { _purchaseViewChanged -= value; }
        }

        private void lookUpEdit4_EditValueChanged(object sender, EventArgs e)
        {
            if (_purchaseViewChanged != null)
            {
                // Passes the new edit value as sender so subscribers can read the chosen purchase
                // view.
                _purchaseViewChanged(_purchaseLookUpEdit.EditValue, e);
            }
        }

        /// <summary>
        /// Incremental search in the drug picker. It does a case-insensitive substring match on the
        /// Name column, focuses and scrolls to the first matching row from the top, and does
        /// nothing on empty text.
        /// </summary>
        private void _drugFilterTextEdit_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_drugFilterTextEdit.Text))
            {
                for (int i = 0; i < _drugNameDosagePackingGridView.RowCount; i++)
                {
                    string drugName = _drugNameDosagePackingGridView.GetRowCellDisplayText(i, colName);
                    if (!String.IsNullOrEmpty(drugName) && drugName.ToLower().Contains(_drugFilterTextEdit.Text.ToLower()))
                    {
                        _drugNameDosagePackingGridView.FocusedColumn = colName;
                        _drugNameDosagePackingGridView.FocusedRowHandle = i;
                        _drugNameDosagePackingGridView.MakeRowVisible(i, false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When the drug of a row changes, the producer cell is filled from the matching DrugView.
        /// If no Id matches, the producer is left as it was.
        /// </summary>
        private void _documentGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == _drugNameColumn)
            {
                foreach (DrugView drugView in (List<DrugView>)_drugsBindingSource.DataSource)
                {
                    // The cell value is unboxed as int, so the drug column must hold an int there.
                    if (drugView.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _producerColumn, drugView.ProducerId);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the drug name for the stored Id by comparing string forms. The loop does not
        /// break, so the last matching entry wins, and with no match DisplayText keeps the editor's
        /// default.
        /// </summary>
        private void _drugViewPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null)
            {
                foreach (DrugView drugView in (List<DrugView>)_drugsBindingSource.List)
                {
                    if (drugView.Id.ToString() == e.EditValue.ToString())
                    {
                        e.DisplayText = drugView.Name;
                    }
                }
            }
            else
            {
                e.DisplayText = "";
            }
        }

        private void _drugViewPopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Only a confirmed pick in the popup grid replaces the value; otherwise the editor
            // keeps the value it already had.
            if (_drugSelected)
            {
                e.Value = ((DrugView)_drugNameDosagePackingGridView.GetFocusedRow()).Id;
            }
        }

        /// <summary>
        /// Prepares the drug popup before it opens: it clears and focuses the search box, resets
        /// the picked flag and tries to position the binding source on the row's current drug.
        /// </summary>
        private void _drugViewPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _drugFilterTextEdit.Text = "";
            _drugFilterTextEdit.Focus();
            InvoiceCWDrugItem item = (InvoiceCWDrugItem)_documentGridView.GetRow(_documentGridView.FocusedRowHandle);
            _drugSelected = false;
            if (item != null && item.DrugId != null)
            {
                List<DrugView> list = (List<DrugView>)_drugsBindingSource.List;
                // Position is reset first so that the search below starts from no selection.
                _drugsBindingSource.Position = -1;
                foreach (var drugView in list)
                {
                    // On a match, the item's index in the binding source's List is looked up by
                    // Equals and made current. The search stops if there is no current item or the
                    // item is not found.
                    if (drugView.Id == item.DrugId.Value)
                    {
                        if (_drugsBindingSource.Current == null)
                        {
                            break;
                        }
                        int ind = -1;
                        int j = 0;
                        foreach (var obj in _drugsBindingSource.List)
                        {
                            if (obj.Equals(drugView))
                            {
                                ind = j;
                                break;
                            }
                            j++;
                        }
                        if (ind < 0)
                        {
                            break;
                        }
                        _drugsBindingSource.Position = ind;
                        break;
                    }
                    else if (_drugsBindingSource.Position >= 0)
                    {
                        _drugNameDosagePackingGridView.MakeRowVisible(
                            _drugNameDosagePackingGridView.GetRowHandle(_drugsBindingSource.Position), true);
                    }
                }
            }
        }

        /// <summary>
        /// Find-next: the search starts after the focused row. A negative handle counts as row 0,
        /// so the search then begins at row 1. It stops at the first case-insensitive Name match
        /// without wrapping around.
        /// </summary>
        private void _drugFilterTextEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int currentRowIndex = _drugNameDosagePackingGridView.FocusedRowHandle;
            if (currentRowIndex < 0)
            {
                currentRowIndex = 0;
            }
            if (!string.IsNullOrEmpty(_drugFilterTextEdit.Text))
            {
                for (int i = currentRowIndex + 1; i < _drugNameDosagePackingGridView.RowCount; i++)
                {
                    string drugName = _drugNameDosagePackingGridView.GetRowCellDisplayText(i, colName);
                    if (!String.IsNullOrEmpty(drugName) && drugName.ToLower().Contains(_drugFilterTextEdit.Text.ToLower()))
                    {
                        _drugNameDosagePackingGridView.FocusedColumn = colName;
                        _drugNameDosagePackingGridView.FocusedRowHandle = i;
                        _drugNameDosagePackingGridView.MakeRowVisible(i, false);
                        break;
                    }
                }
            }
        }

        private void _drugFilterTextEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The find-next handler ignores its arguments, so passing nulls is fine.
                _drugFilterTextEdit_Properties_ButtonClick(null, null);
            }
        }

        public event EventHandler WriteOffClick
        {
            add { _writeOffClick += value; }
            remove { _writeOffClick -= value; }
        }

        private void _actionsPopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_writeOffClick != null)
            {
                // Forwards the popup's sender and CancelEventArgs unchanged, so a subscriber can
                // cancel the menu from opening.
                _writeOffClick(sender, e);
            }
        }

        private void dropDownButton1_Click(object sender, EventArgs e)
        {
            dropDownButton1.ShowDropDown();
        }

        /// <summary>
        /// ReadOnly is a column-wide option and is reset every time a cell of the focused row is
        /// drawn. Other rows return early and leave the last setting, which is enough because
        /// editing happens in the focused row.
        /// </summary>
        private void _documentGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 || e.RowHandle != _documentGridView.FocusedRowHandle)
            {
                return;
            }
            InvoiceCWDrugItem item = (InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle);
            if (e.RowHandle == _documentGridView.FocusedRowHandle && item.InvoicePositionState == (byte)InvoicePositionState.Active)
            {
                // On an Active focused row, only the date, series, producer, price and sum columns
                // stay editable, plus drug name and code for items listed in
                // _editableActivePositions.
                if ((e.Column == _effectiveDateColumn || e.Column == _seriesColumn
                    || e.Column == _producerColumn || e.Column == _priceColumn || e.Column == _totalSummColumn)
                    ||
                    (_editableActivePositions.Contains(item) && (e.Column == _drugNameColumn || e.Column==_codeColumn)))
                {
                    
                    e.Column.OptionsColumn.ReadOnly = false;
                }
                else
                {
                    e.Column.OptionsColumn.ReadOnly = true;
                }
            }
            else
            {
                // A focused row that is not Active makes every column editable again.
                e.Column.OptionsColumn.ReadOnly = false;
            }
        }

        public event EventHandler AddPurchase
        {
            add { _addPurchase += value; }
            remove { _addPurchase -= value; }
        }

        private void _purchaseLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Plus button of the lookup raises AddPurchase; other buttons are ignored.
            if (e.Button.Kind == ButtonPredefines.Plus && _addPurchase != null)
            {
                _addPurchase(this, EventArgs.Empty);
            }
        }

        public int PurchaseEditValue
        {
            set { _purchaseLookUpEdit.EditValue = value; }
        }
    }
}
