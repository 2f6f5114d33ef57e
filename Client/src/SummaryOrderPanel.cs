/*
 * Shows a summary order on three tabs: a pivot grid of order positions, a banded grid that splits
 * ordered quantities into purchases, and a journal of linked purchases. The panel does not load or
 * save anything itself. It exposes its binding sources for an outside subscriber to fill, and
 * raises events (Save, CreatePurchase, UpdateSummaryOrderToPurchase, SavedChange, Print, Closing)
 * for that subscriber to act on. Edits made in the pivot, whether a single count or a price
 * applied to a whole drug group, are written into the underlying records through drill-down data
 * sources. UpdateData then refreshes the pivot and signals the subscriber. The distribution grid
 * computes unbound columns from each DrugGroupSummary row, validates the quantity to purchase
 * against what remains, and paints out-of-range quantities red.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Client.Properties;
using DevExpress.XtraEditors;


namespace Client
{
    public partial class SummaryOrderPanel : UserControl, ISummaryOrderView
    {
        /// <summary>
        /// Overlay that covers the whole panel while ShowProgress is true.
        /// </summary>
        private Controls.ProgressPanel _progresPanel = new Controls.ProgressPanel();

        #region Конструктор
        
        public SummaryOrderPanel()
        {
            InitializeComponent();
            // Added after InitializeComponent, so it joins the designer-created controls and lies
            // over them once docked to Fill and brought to front.
            Controls.Add(_progresPanel);                 //progresPanel
            _progresPanel.Dock = DockStyle.Fill;         //progresPanel
            
        }

        #endregion

        #region События

        /// <summary>
        /// Every raiser in this class checks for a subscriber first, so an event with no handler
        /// does nothing.
        /// </summary>
        public event EventHandler Closing;
        public event EventHandler SavedChange;
        public event EventHandler Shown;
        public event EventHandler UpdateSummaryOrderToPurchase;
        public event EventHandler Save;
        public event Action<bool> CreatePurchase;

        #endregion

        #region Свойства

        /// <summary>
        /// Write-only. BringToFront keeps the overlay above controls that would otherwise overlap
        /// it, and the Suspend/ResumeLayout pair applies the change in a single layout pass.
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

        public void CloseView()
        {
            // The panel does not close or remove itself; a Closing subscriber decides what closing
            // means.
            if (Closing != null) Closing(this, null);
        }

        #endregion

        #region Обработчики событий окна

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Saving happens in the subscriber. The event carries a null sender.
            if (Save != null)
                Save(null, EventArgs.Empty);
        }
        
        #endregion

        #region Публичные свойства и действия

        /// <summary>
        /// The designer binds these sources only to entity types, which fixes the column schema.
        /// Real data appears once the subscriber assigns a DataSource.
        /// </summary>
        public System.Windows.Forms.BindingSource BindingData
        {
            get { return _summaryOrderBindingSource; }
        }

        public System.Windows.Forms.BindingSource OrderPositionsBindingData
        {
            get { return _summaryOrderPositionsBindingSource; }
        }

        public System.Windows.Forms.BindingSource LpuData
        {
            get { return _lpuBindingSource; }
        }

        public System.Windows.Forms.BindingSource DrugGroupData
        {
            get { return _drugGroupNameBindingSource; }
        }

        public System.Windows.Forms.BindingSource PharmGroup655Data
        {
            get { return _pharmGroup655BindingSource; }
        }

        public System.Windows.Forms.BindingSource SummaryOrderToPurchaseBindingSource
        {
            get { return _summaryOrderToPurchaseBindingSource; }
        }

        #endregion
       

        /// <summary>
        /// For header values of the drug group field, draws that group's price in blue in the
        /// bottom-right corner and draws the caption in red above it. The price comes from
        /// GetCellValue on the price field, using only this header's key path on its own axis and
        /// an empty key on the other axis. That gives the group's total across the other axis, and
        /// the price field totals with Average.
        /// </summary>
        private void pivotGridControl1_CustomDrawFieldValue(object sender,
            PivotCustomDrawFieldValueEventArgs e)
        {
            if (e.Field == _drugGroupPivotGridField)
            {
                PivotGridField[] higherLevelFields = e.GetHigherLevelFields();
                object[] columnValues;

                // Get values of all higher-level fields (if any).
                columnValues = new object[higherLevelFields.Length + 1];
                // Example: if a pharm group field sits above the drug group in the row area,
                // columnValues becomes [pharmGroupValue, drugGroupValue].
                for (int i = 0; i < higherLevelFields.Length; i++)
                    columnValues[i] = e.GetHigherLevelFieldValue(higherLevelFields[i]);

                // Set the value for the current field.
                columnValues[columnValues.Length - 1] = e.Value;

                // Access to the cell value.
                decimal? value = null;
                // If the field is in neither the row area nor the column area, value stays null
                // and the text "<не вычислена>" is drawn instead of a price.
                if (e.Area == PivotArea.RowArea)
                    value = (decimal?)_summaryPivotGridControl.GetCellValue(new object[0], columnValues,
                    _pricePivotGridField);
                else if (e.Area == PivotArea.ColumnArea)
                    value = (decimal?)_summaryPivotGridControl.GetCellValue(columnValues, new object[0],
                    _pricePivotGridField);

                // Draw the value below the displayed text.
                SolidBrush gradientBrush = new SolidBrush(Color.Blue);
                string t = value == null ? "<не вычислена>" : ((decimal)value).ToString("c2");
                SizeF sizeThrough = e.Graphics.MeasureString(t, e.Appearance.Font);
                // The caption rectangle is shortened by the height of the price text so the two do
                // not overlap. Inflate(-3, -3) then pads it on every side.
                Rectangle capRect = new Rectangle(e.Bounds.Location.X + 3, e.Bounds.Location.Y,
                    e.Bounds.Size.Width - 3, e.Bounds.Size.Height - (int)sizeThrough.Height);
                Rectangle rect = new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y,
                    e.Bounds.Size.Width - 1, e.Bounds.Size.Height);
                capRect.Inflate(-3, -3);
                // Drawing order matters because each call paints over the previous ones:
                // background, gray border, price text, then the caption.
                e.Painter.DrawElementInfoBitmap(e.Info);
                e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, rect);
                e.Graphics.DrawString(t, e.Appearance.Font, gradientBrush,
                    e.Bounds.Right - sizeThrough.Width - 2, e.Bounds.Bottom - sizeThrough.Height - 2);
                e.Painter.DrawCaption(e.Info, e.DisplayText, e.Appearance.Font, Brushes.Red,
                     capRect, e.Info.Appearance.GetStringFormat());
                // Setting Handled suppresses the default drawing of this header.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the price editor and the memo below the pivot from the focused cell's drug group.
        /// It reads the values of every field in the drug group's area at the focused row or column
        /// index to rebuild the full key. It then asks for the averaged price total along that key,
        /// the same lookup the header drawing uses. With no drug group value, both editors return
        /// to their placeholder state.
        /// </summary>
        private void _summaryPivotGridControl_CellSelectionChanged(object sender, EventArgs e)
        {
            PivotCellEventArgs args = _summaryPivotGridControl.Cells.GetFocusedCellInfo();
            if (args.GetFieldValue(_drugGroupPivotGridField) != null)
            {
                List<PivotGridField> fields = null;
                int index = 0;
                if (_drugGroupPivotGridField.Area == PivotArea.RowArea)
                {
                    fields = _summaryPivotGridControl.GetFieldsByArea(PivotArea.RowArea);
                    index = args.RowIndex;
                }
                else if (_drugGroupPivotGridField.Area == PivotArea.ColumnArea)
                {
                    fields = _summaryPivotGridControl.GetFieldsByArea(PivotArea.ColumnArea);
                    // ColumnIndex is read through the base event-args type.
                    index = ((PivotCellBaseEventArgs)args).ColumnIndex;
                }
                object[] values = new object[fields.Count];
                for (int i = 0; i < fields.Count; i++)
                {
                    values[i] = _summaryPivotGridControl.GetFieldValue(fields[i], index);
                }
                decimal? val = 0;
                if (_drugGroupPivotGridField.Area == PivotArea.RowArea)
                {
                    val = (decimal?)_summaryPivotGridControl.GetCellValue(new object[0], values,
                    _pricePivotGridField);
                }
                else if (_drugGroupPivotGridField.Area == PivotArea.ColumnArea)
                {
                    val = (decimal?)_summaryPivotGridControl.GetCellValue(values, new object[0],
                    _pricePivotGridField);
                }                   
                                    
                _selectedPriceButtonEdit.EditValue = val;
                _selectedMnnEdit.Text = args.GetFieldValue(_drugGroupPivotGridField).ToString();
            }
            else
            {
                _selectedPriceButtonEdit.EditValue = null;
                _selectedMnnEdit.Text = "<щелкните поле \"МНН (...\">";
            }
        }

        /// <summary>
        /// Runs the same computation as the selection handler, so focus moves and selection changes
        /// both refresh the editors below the pivot.
        /// </summary>
        private void _summaryPivotGridControl_FocusedCellChanged(object sender, EventArgs e)
        {
            PivotCellEventArgs args = _summaryPivotGridControl.Cells.GetFocusedCellInfo();
            if (args.GetFieldValue(_drugGroupPivotGridField) != null)
            {
                List<PivotGridField> fields = null;
                int index = 0;
                if (_drugGroupPivotGridField.Area == PivotArea.RowArea)
                {
                    fields = _summaryPivotGridControl.GetFieldsByArea(PivotArea.RowArea);
                    index = args.RowIndex;
                }
                else if (_drugGroupPivotGridField.Area == PivotArea.ColumnArea)
                {
                    fields = _summaryPivotGridControl.GetFieldsByArea(PivotArea.ColumnArea);
                    index = ((PivotCellBaseEventArgs)args).ColumnIndex;
                }
                object[] values = new object[fields.Count];
                for (int i = 0; i < fields.Count; i++)
                {
                    values[i] = _summaryPivotGridControl.GetFieldValue(fields[i], index);
                }
                decimal? val = 0;
                if (_drugGroupPivotGridField.Area == PivotArea.RowArea)
                {
                    val = (decimal?)_summaryPivotGridControl.GetCellValue(new object[0], values,
                    _pricePivotGridField);
                }
                else if (_drugGroupPivotGridField.Area == PivotArea.ColumnArea)
                {
                    val = (decimal?)_summaryPivotGridControl.GetCellValue(values, new object[0],
                    _pricePivotGridField);
                }

                _selectedPriceButtonEdit.EditValue = val;
                _selectedMnnEdit.Text = args.GetFieldValue(_drugGroupPivotGridField).ToString();
            }
            else
            {
                _selectedPriceButtonEdit.EditValue = null;
                _selectedMnnEdit.Text = "<щелкните поле \"МНН (...\">";
            }
            
        }

        /// <summary>
        /// Only the second button of the editor (the glyph button captioned "Изменить"), and only
        /// when a price is present, triggers this. It walks every cell along the focused drug
        /// group: all columns of the focused row when the group is on rows, or all rows of the
        /// focused column when it is on columns. It sets the price on each source record behind
        /// those cells, then calls UpdateData so totals and the distribution grid pick up the
        /// change.
        /// </summary>
        private void _selectedPriceButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (_selectedPriceButtonEdit.Properties.Buttons[1] == e.Button && _selectedPriceButtonEdit.EditValue != null)
            {
                PivotCellEventArgs focusedCode = _summaryPivotGridControl.Cells.GetFocusedCellInfo();
                if (_drugGroupPivotGridField.Area == PivotArea.RowArea)
                {
                    for (int i = 0; i < _summaryPivotGridControl.Cells.ColumnCount; i++)
                    {
                        PivotCellEventArgs curCell = _summaryPivotGridControl.Cells.GetCellInfo(i, focusedCode.RowIndex);
                        // A drill-down source lists the raw records behind one cell. Assigning
                        // through its rows writes into those records.
                        PivotDrillDownDataSource dataSourse = curCell.CreateDrillDownDataSource();
                        foreach (PivotDrillDownDataRow row in dataSourse)
                        {
                            // The price is parsed from the editor's text for each record, so the
                            // parse follows the current culture's number format.
                            row[_pricePivotGridField] = decimal.Parse(_selectedPriceButtonEdit.EditValue.ToString());
                        }
                    }
                }
                else if (_drugGroupPivotGridField.Area == PivotArea.ColumnArea)
                {
                    for (int i = 0; i < _summaryPivotGridControl.Cells.RowCount; i++)
                    {
                        PivotCellEventArgs curCell = _summaryPivotGridControl.Cells.GetCellInfo(focusedCode.ColumnIndex, i);
                        PivotDrillDownDataSource dataSourse = curCell.CreateDrillDownDataSource();
                        foreach (PivotDrillDownDataRow row in dataSourse)
                        {
                            row[_pricePivotGridField] = decimal.Parse(_selectedPriceButtonEdit.EditValue.ToString());
                        }
                    }
                }
                UpdateData();
            }
        }

        /// <summary>
        /// Accepts a pivot edit only for cells backed by exactly one source record. It writes the
        /// parsed integer into that record's field and then calls UpdateData. A null value, an
        /// empty cell, or an aggregate cell each get their own message instead. For example, a cell
        /// that sums two records triggers the "сумма значений" message and changes nothing.
        /// </summary>
        private void _summaryPivotGridControl_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            PivotDrillDownDataSource dataSourse = e.CreateDrillDownDataSource();
            // A null value on a single-record cell fails this test and falls through to the
            // "Неверное значение" message.
            if (dataSourse.RowCount == 1 && e.Editor.EditValue != null)
            {
                dataSourse[0][e.DataField] = int.Parse(e.Editor.EditValue.ToString());
                UpdateData();
            }
            else if (e.Editor.EditValue == null)
            {
                MessageBox.Show("Неверное значение", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (dataSourse.RowCount == 0)
            {
                MessageBox.Show("Невозможно редактировать данную ячейку, т.к. для нее нет данных от ЛПУ", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (dataSourse.RowCount > 1)
            {
                MessageBox.Show("Невозможно редактировать данную ячейку, т.к. она является суммой значений в данной группировке", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Order matters: the pivot refreshes first so its totals reflect the edit, then the
        /// distribution grid is asked to rebuild, then the subscriber is told there are unsaved
        /// changes.
        /// </summary>
        private void UpdateData()
        {
            //обновляем сводную
            _summaryPivotGridControl.RefreshData();
            //обновляем сводную для закупок
            if (UpdateSummaryOrderToPurchase != null)
                UpdateSummaryOrderToPurchase(null, EventArgs.Empty);
            //устанавливаем признак сохранения.
            if (SavedChange != null)
                SavedChange(null, EventArgs.Empty);            
        }

        /// <summary>
        /// Supplies the three unbound columns as the view requests them. The number column shows
        /// the row handle plus one, so handle 0 shows "1)". The sum column is Count × Price, for
        /// example 10 × 2.50 = 25.00. The in-purchase sum is CountToPurchases × Price, and the
        /// view's group summary adds it up by this column's field name.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            //установка значений для номера п/п
            if (e.Column == _numberGridColumn && e.IsGetData)
            {
                e.Value = "" + (e.RowHandle + 1) + ")";
            }

            //установка значений для общей суммы заявки
            if (e.Column == _summBandedGridColumn && e.IsGetData)
            {
                ColumnView grid = sender as ColumnView;
                // Each row in this view is cast to DrugGroupSummary.
                DrugGroupSummary summ = (DrugGroupSummary)grid.GetRow(e.RowHandle);
                e.Value = summ.Count * summ.Price;
            }

            //установка значений для общей суммы заявки в закупке
            if (e.Column == _summInPurchasebandedGridColumn && e.IsGetData)
            {
                ColumnView grid = sender as ColumnView;
                DrugGroupSummary summ = (DrugGroupSummary)grid.GetRow(e.RowHandle);
                e.Value = summ.CountToPurchases * summ.Price;
            }
        }

        /// <summary>
        /// Rejects a row when the already distributed quantity plus the new one exceeds the ordered
        /// count. For example, Count 10, CountInPurchases 6 and CountToPurchases 5 gives 11 &gt;
        /// 10, so the row is invalid. A negative CountToPurchases is also rejected. Otherwise the
        /// column error is cleared so an earlier mark does not linger.
        /// </summary>
        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            ColumnView grid = sender as ColumnView;
            DrugGroupSummary summ = (DrugGroupSummary)grid.GetRow(e.RowHandle);
            //проверка на количество
            if (summ.Count < summ.CountInPurchases + summ.CountToPurchases)
            {
                e.Valid = false;
                e.ErrorText = "Нельзя указать большее количество, чем есть в заявке. ";
                grid.SetColumnError(_countToPurchaceGridColumn, "Нельзя указать большее количество, чем есть в заявке.");
            }
            else if (summ.CountToPurchases < 0)
            {
                e.Valid = false;
                e.ErrorText = "Количество должно быть больше 0. ";
                grid.SetColumnError(_countToPurchaceGridColumn, "Количество должно быть больше 0.");
            }
            else
                grid.SetColumnError(_countToPurchaceGridColumn, null);
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Purchases can be created only from the distribution tab.
            if (e.Page == xtraTabPage2)
            {
                _createPurchaseSimpleButton.Enabled = true;
            }
            else                
            {
                _createPurchaseSimpleButton.Enabled = false;
            }
        }

        private void _deselectAllSimpleButton_Click(object sender, EventArgs e)
        {
            // Uses the binding source count as the row-handle range and clears every row, hidden
            // or not.
            int rows = _summaryOrderToPurchaseBindingSource.Count;
            for (int i = 0; i < rows; i++)
            {
                advBandedGridView1.SetRowCellValue(i, _selectedGridColumn, false);
            }
        }

        private void _selectAllSimpleButton_Click(object sender, EventArgs e)
        {
            int rows = _summaryOrderToPurchaseBindingSource.Count;
            for (int i = 0; i < rows; i++)
            {
                // Rows the view reports as hidden are skipped, so an active filter limits
                // selection to the rows on screen.
                if (advBandedGridView1.IsRowVisible(i) != RowVisibleState.Hidden)
                {
                    advBandedGridView1.SetRowCellValue(i, _selectedGridColumn, true);
                }
            }
        }

        /// <summary>
        /// For each selected row, sets the quantity to purchase to whatever is not yet distributed:
        /// Count 10 with CountInPurchases 6 gives 4. Handles with no row object are skipped. The
        /// message reports how many rows were filled.
        /// </summary>
        private void _autoSetSumSimpleButton_Click(object sender, EventArgs e)
        {
            int rows = _summaryOrderToPurchaseBindingSource.Count;
            int countUpdate = 0;
            for (int i = 0; i < rows; i++)
            {
                DrugGroupSummary summ = (DrugGroupSummary)advBandedGridView1.GetRow(i);
                if (summ != null)
                {
                    if (summ.Selected)
                    {
                        advBandedGridView1.SetRowCellValue(i, _countToPurchaceGridColumn, (summ.Count - summ.CountInPurchases));
                        countUpdate++;
                    }
                }
            }
            MessageBox.Show("Проставлено количество в " + countUpdate + " позициях", "Автопроставление кол-ва", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Checking automatic mode makes the grid read-only and disables the manual selection and
        /// auto-fill tools, while enabling the maximum-sum editor. Unchecking reverses all of this.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            advBandedGridView1.OptionsBehavior.Editable = !checkEdit1.Checked;
            _autoSetSumSimpleButton.Enabled = !checkEdit1.Checked;
            labelControl3.Enabled = !checkEdit1.Checked;
            _selectAllSimpleButton.Enabled = !checkEdit1.Checked;
            _deselectAllSimpleButton.Enabled = !checkEdit1.Checked;

            _maxSummPurchaseCalcEdit.Enabled = checkEdit1.Checked;
            labelControl4.Enabled = checkEdit1.Checked;
        }

        /// <summary>
        /// Applies the same range rule as row validation, 0 ≤ CountToPurchases ≤ Count −
        /// CountInPurchases, so bad values show in red before the row is validated.
        /// </summary>
        private void advBandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == _countToPurchaceGridColumn)
            {
                DrugGroupSummary summ = (DrugGroupSummary)advBandedGridView1.GetRow(e.RowHandle);
                if (summ.CountToPurchases < 0 || summ.CountToPurchases > (summ.Count - summ.CountInPurchases))
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void _createPurchaseSimpleButton_Click(object sender, EventArgs e)
        {
            // The flag tells the subscriber whether automatic mode is checked; MaxPurchaseSumm
            // exposes the limit entered for that mode.
            if (CreatePurchase != null)
                CreatePurchase(checkEdit1.Checked);
        }

        public void SetReferencePurchases(List<PurchaseView> list)
        {
            // Fills the "Связанные закупки" tab.
            journal1.SetData(list);
        }

        public decimal MaxPurchaseSumm
        {
            // Unboxes EditValue directly, so the editor must hold a decimal when this is read.
            get { return (decimal)_maxSummPurchaseCalcEdit.EditValue; }
        }

        public event EventHandler Print;
        

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (Print != null) Print(this, null);
        }

        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            // The filter keeps only rows whose IsValid is false. Unchecking removes it and shows
            // all rows again.
            if (checkEdit3.Checked)
                _validColumn.FilterInfo = new ColumnFilterInfo(_validColumn, false);
            else
                _validColumn.ClearFilter();
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the journal below the grid. The designer starts this checkbox hidden.
            if (checkEdit2.Checked)
                journal2.Visible = true;
            else
                journal2.Visible = false;
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            CloseView();
        }
    }
}
