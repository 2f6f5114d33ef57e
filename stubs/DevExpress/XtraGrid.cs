// Stand-in for DevExpress DevExpress.XtraGrid (not available here): GridControl shows its main view's visible columns
// of the DataSource rows in a virtual-mode DataGridView, with focus, selection, in-place editing, the new item row,
// group rows and a summary footer; also summary items, detail levels and column option enums.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal const int NewItemRowHandle = int.MinValue + 1;

        internal readonly DataGridView Grid = new DataGridView();
        readonly Label footer = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight };
        // The embedded navigator: the callers hide every button but Remove, which deletes the focused row.
        readonly Panel navigator = new Panel { Dock = DockStyle.Bottom, Height = 24, Visible = false };
        BaseView mainView;
        object dataSource;
        List<GridColumn> shownColumns = new List<GridColumn>();
        bool syncing, rowDirty;
        XtraEditors.BaseEdit cellEditor;
        int pendingNewRow = InvalidRowHandle;

        public GridControl()
        {
            ViewCollection = new List<BaseView>();
            RepositoryItems = new List<RepositoryItem>();
            LevelTree = new GridLevelNode();
            EmbeddedNavigator = new GridNavigator();
            Grid.Dock = DockStyle.Fill;
            Grid.VirtualMode = true;
            Grid.AllowUserToAddRows = Grid.AllowUserToDeleteRows = Grid.AllowUserToResizeRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Grid.CellValueNeeded += OnCellValueNeeded;
            Grid.CellValuePushed += OnCellValuePushed;
            Grid.CurrentCellChanged += OnCurrentCellChanged;
            Grid.SelectionChanged += (s, e) => { if (!syncing && View != null && View.OptionsSelection.MultiSelect) View.SetSelection(Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => RowHandleAt(r.Index))); };
            Grid.CellClick += OnCellClick;
            Grid.CellBeginEdit += OnCellBeginEdit;
            Grid.NewRowNeeded += OnNewRowNeeded;
            Grid.CancelRowEdit += OnCancelRowEdit;
            Grid.RowValidating += OnRowValidating;
            Grid.CellPainting += OnCellPainting;
            Grid.RowPostPaint += OnRowPostPaint;
            Grid.DataError += (s, e) => { MessageBox.Show(e.Exception.Message); e.ThrowException = false; };
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); mainView?.RaiseDoubleClick(e); };
            Grid.Click += (s, e) => OnClick(e);
            Grid.KeyDown += (s, e) => { OnKeyDown(e); mainView?.RaiseKeyDown(e); };
            Grid.KeyUp += (s, e) => { OnKeyUp(e); mainView?.RaiseKeyUp(e); };
            Grid.KeyPress += (s, e) =>
            {
                // The key that opened a cell editor reaches the grid after the editor took the focus: it is typed into the editor.
                var typed = cellEditor as XtraEditors.TextEdit;
                if (typed != null && typed.TextEditable && !char.IsControl(e.KeyChar)) { typed.ForwardKeyPress(e); if (!e.Handled) { typed.SelectAll(); typed.MaskBox.SelectedText = e.KeyChar.ToString(); } e.Handled = true; return; }
                OnKeyPress(e); mainView?.RaiseKeyPress(e);
            };
            // A click gives the grid the keys, also while Mono keeps its form inactive after a dialog closed.
            Grid.MouseDown += (s, e) => { Grid.Focus(); OnMouseDown(Translate(e)); };
            Grid.MouseUp += (s, e) => OnMouseUp(Translate(e));
            Grid.MouseClick += (s, e) => OnMouseClick(Translate(e));
            Controls.Add(Grid);
            Controls.Add(footer);
            var remove = new Button { Text = "\u2212", Width = 24, Dock = DockStyle.Left };
            remove.Click += delegate
            {
                var v = View;
                int h = Grid.CurrentCell == null ? InvalidRowHandle : RowHandleAt(Grid.CurrentCell.RowIndex);
                if (v == null || v.List == null || !v.IsDataRow(h)) return;
                v.BeginUpdate();
                v.List.Remove(v.GetRow(h));
                v.EndUpdate();
            };
            navigator.Controls.Add(remove);
            Controls.Add(navigator);
        }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            var p = PointToClient(Grid.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        public List<BaseView> ViewCollection { get; private set; }
        public List<RepositoryItem> RepositoryItems { get; private set; }
        public GridLevelNode LevelTree { get; private set; }
        public GridNavigator EmbeddedNavigator { get; private set; }
        public bool UseEmbeddedNavigator { get { return navigator.Visible; } set { navigator.Visible = value; } }
        public bool ShowOnlyPredefinedDetails { get; set; }
        GridView View { get { return mainView as GridView; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                (value as ColumnView)?.BindList(dataSource);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                var oldBs = dataSource as BindingSource;
                if (oldBs != null) oldBs.PositionChanged -= OnPositionChanged;
                dataSource = value;
                var bs = value as BindingSource;
                if (bs != null) bs.PositionChanged += OnPositionChanged;
                (mainView as ColumnView)?.BindList(value);
            }
        }

        void OnPositionChanged(object sender, EventArgs e)
        {
            var v = mainView as ColumnView;
            if (v == null || syncing) return;
            int h = v.GetRowHandle(((BindingSource)sender).Position);
            if (h != InvalidRowHandle) v.FocusedRowHandle = h;
        }

        public void RefreshDataSource() { (mainView as ColumnView)?.RefreshData(); }
        public void BeginInit() { }
        public void EndInit() { (mainView as ColumnView)?.RefreshData(); }

        internal void AttachView(BaseView view)
        {
            if (!ViewCollection.Contains(view)) ViewCollection.Add(view);
        }

        internal int RowHandleAt(int rowIndex)
        {
            var v = View;
            if (v == null || rowIndex < 0) return InvalidRowHandle;
            return rowIndex < v.visibleRows.Count ? v.visibleRows[rowIndex] : NewItemRowHandle;
        }
        internal GridColumn ColumnAt(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < shownColumns.Count ? shownColumns[columnIndex] : null;
        }
        static bool IsBool(GridView v, GridColumn c)
        {
            var t = v.GetColumnType(c);
            return t == typeof(bool) || t == typeof(bool?);
        }

        internal void SyncView()
        {
            var v = View;
            syncing = true;
            try
            {
                Grid.CancelEdit();
                Grid.AllowUserToAddRows = false;
                Grid.RowCount = 0;
                if (v == null) { Grid.Columns.Clear(); shownColumns.Clear(); return; }
                var cols = v.VisibleColumnsInOrder.ToList();
                if (!cols.SequenceEqual(shownColumns) || Grid.Columns.Count != cols.Count || cols.Where((c, i) => IsBool(v, c) != Grid.Columns[i] is DataGridViewCheckBoxColumn).Any())
                {
                    Grid.Columns.Clear();
                    foreach (var c in cols)
                    {
                        DataGridViewColumn dc = IsBool(v, c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        // Columns cannot be sorted by clicking their headers here, unlike
                        // DevExpress, where a header click sorts by default.
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        dc.Width = c.Width > 0 ? c.Width : 75;
                        Grid.Columns.Add(dc);
                    }
                    shownColumns = cols;
                }
                for (int i = 0; i < cols.Count; i++)
                {
                    Grid.Columns[i].HeaderText = v.HeaderText(cols[i]);
                    Grid.Columns[i].ReadOnly = !cols[i].OptionsColumn.AllowEdit || cols[i].OptionsColumn.ReadOnly;
                }
                Grid.ReadOnly = !v.OptionsBehavior.Editable;
                Grid.MultiSelect = v.OptionsSelection.MultiSelect;
                Grid.ColumnHeadersVisible = v.OptionsView.ShowColumnHeaders;
                Grid.RowHeadersVisible = v.OptionsView.ShowIndicator;
                Grid.AutoSizeColumnsMode = v.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                Grid.DefaultCellStyle.WrapMode = v.OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
                Grid.RowCount = cols.Count > 0 ? v.RowCount : 0;
                // Top and Bottom give the same result, because the DataGridView keeps its new-row
                // line last. A NewItemRowPosition of Top therefore still shows the new item row at
                // the bottom, unlike DevExpress.
                Grid.AllowUserToAddRows = v.AllowNewRow;
                pendingNewRow = InvalidRowHandle;
                rowDirty = false;
                UpdateFooter();
            }
            finally { syncing = false; }
            ShowFocusedRow();
            ShowSelection();
        }

        internal void ShowFocusedRow()
        {
            var v = View;
            if (v == null || syncing) return;
            int row = v.GetVisibleIndex(v.FocusedRowHandle);
            int col = Math.Max(0, shownColumns.IndexOf(v.FocusedColumn));
            syncing = true;
            try
            {
                if (row >= 0 && row < Grid.RowCount && col < Grid.ColumnCount && (Grid.CurrentCell == null || Grid.CurrentCell.RowIndex != row || Grid.CurrentCell.ColumnIndex != col))
                    Grid.CurrentCell = Grid[col, row];
                var bs = dataSource as BindingSource;
                if (bs != null && v.IsDataRow(v.FocusedRowHandle) && bs.Position != v.GetDataSourceRowIndex(v.FocusedRowHandle))
                    bs.Position = v.GetDataSourceRowIndex(v.FocusedRowHandle);
            }
            // Mono's current row may still point past a list shortened (a row removed) before the grid heard of it.
            catch (Exception ex) when (ex is InvalidOperationException || ex is IndexOutOfRangeException) { }
            finally { syncing = false; }
            if (!v.OptionsSelection.MultiSelect) ShowSelection();
        }

        internal void ShowSelection()
        {
            var v = View;
            if (v == null) return;
            syncing = true;
            try
            {
                for (int i = 0; i < Grid.RowCount && i < v.visibleRows.Count; i++)
                    Grid.Rows[i].Selected = v.IsRowSelectedInternal(v.visibleRows[i]);
            }
            finally { syncing = false; }
        }

        /// <summary>
        /// All column summaries go into one right-aligned label below the grid, joined by spaces.
        /// DevExpress instead shows each summary in the footer under its own column.
        /// </summary>
        internal void UpdateFooter()
        {
            var v = View;
            var parts = v == null || !v.OptionsView.ShowFooter ? new List<string>() : shownColumns.Where(c => c.SummaryItem.SummaryType != SummaryItemType.None).Select(c =>
            {
                var s = c.SummaryItem;
                var values = Enumerable.Range(0, v.DataRowCount).Select(h => string.IsNullOrEmpty(s.FieldName) || s.FieldName == c.FieldName ? v.GetRowCellValue(h, c) : v.GetRowCellValue(h, s.FieldName));
                return c.Caption + ": " + s.Format(s.Compute(values));
            }).ToList();
            footer.Text = string.Join("    ", parts);
            footer.Visible = parts.Count > 0;
        }

        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var v = View;
            int h = RowHandleAt(e.RowIndex);
            var c = ColumnAt(e.ColumnIndex);
            if (v == null || c == null || h == NewItemRowHandle && pendingNewRow == InvalidRowHandle) return;
            if (h == NewItemRowHandle) h = pendingNewRow;
            if (v.IsGroupRow(h)) return;
            e.Value = Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)Equals(v.GetRowCellValue(h, c), true) : v.GetRowCellDisplayText(h, c);
        }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var v = View;
            int h = RowHandleAt(e.RowIndex);
            var c = ColumnAt(e.ColumnIndex);
            if (h == NewItemRowHandle && pendingNewRow == InvalidRowHandle) OnNewRowNeeded(sender, null);
            if (h == NewItemRowHandle) h = pendingNewRow;
            if (v == null || c == null || !v.IsDataRow(h)) return;
            PushValue(v, h, c, e.Value);
        }

        // Typed text and a column editor's value reach the column converted to its type; a value that can't be is reported.
        void PushValue(ColumnView v, int h, GridColumn c, object value)
        {
            try
            {
                v.SetRowCellValue(h, c, value is string && v.GetColumnType(c) != typeof(object) ? ColumnView.ConvertTo(value, v.GetColumnType(c)) : value);
                rowDirty = true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is NotSupportedException || ex is ArgumentException || ex.InnerException is FormatException)
            {
                v.RaiseInvalidValue(ex, value);
            }
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            var v = View;
            if (cellEditor != null) Grid.Focus();
            if (syncing || v == null || Grid.CurrentCell == null) return;
            int h = RowHandleAt(Grid.CurrentCell.RowIndex);
            var column = ColumnAt(Grid.CurrentCell.ColumnIndex);
            // Mono raises no RowValidating for a row changed through the cell editors: the row left is validated here.
            if (rowDirty && h != v.FocusedRowHandle && v.IsDataRow(v.FocusedRowHandle) && v.FocusedRowHandle != pendingNewRow && v.ValidateRowInternal(v.FocusedRowHandle)) rowDirty = false;
            // A new row typed in and left for another line (the next new row included) is ended the same way.
            if (rowDirty && pendingNewRow != InvalidRowHandle && h != pendingNewRow) OnRowValidating(Grid, new DataGridViewCellCancelEventArgs(Grid.CurrentCell.ColumnIndex, v.GetVisibleIndex(pendingNewRow)));
            // The row first: the column focused first moved the grid back to the row focused before.
            if (h != NewItemRowHandle || pendingNewRow == InvalidRowHandle) v.FocusedRowHandle = h;
            v.FocusedColumn = column;
        }

        void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            var v = View;
            int h = RowHandleAt(e.RowIndex);
            // A single click anywhere on a group row toggles it here. In DevExpress, a click on
            // the row itself only focuses it.
            if (v != null && v.IsGroupRow(h)) v.SetGroupExpanded(h, !v.groups[-h - 1].Expanded);
        }

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var v = View;
            int h = RowHandleAt(e.RowIndex);
            var c = ColumnAt(e.ColumnIndex);
            if (v == null || c == null || v.IsGroupRow(h)) { e.Cancel = true; return; }
            if (h == NewItemRowHandle && pendingNewRow == InvalidRowHandle && c.ColumnEdit != null) OnNewRowNeeded(sender, null);
            if (h == NewItemRowHandle) h = pendingNewRow;
            var item = h == InvalidRowHandle ? null : v.RaiseCustomRowCellEditForEditing(h, c);
            if (item == null || Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            e.Cancel = true;
            if (cellEditor != null) return;
            var editor = cellEditor = item.CreateEditor();
            editor.Bounds = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            editor.EditValue = v.GetRowCellValue(h, c);
            // A value the panel's code wrote into the cell while it was edited (a declaration picked in the popup) is kept.
            object start = editor.EditValue;
            bool closed = false;
            // A closed or cancelled editor asks nothing more: its mask check would come at every later focus change.
            Action dismiss = () => { closed = true; cellEditor = null; editor.CausesValidation = false; };
            Action close = () =>
            {
                if (closed) return;
                dismiss();
                object value = editor.EditValue;
                (editor as XtraEditors.PopupBaseEdit)?.ClosePopup(false);
                Grid.Controls.Remove(editor);
                BeginInvoke((Action)editor.Dispose);
                if (!Equals(value, start) && !Equals(value, v.GetRowCellValue(h, c))) PushValue(v, h, c, value);
                // The grid holds the new row as its blank new-item line: the row is ended here and shown as a data row.
                if (h == pendingNewRow && rowDirty) BeginInvoke((Action)(() => { var a = new DataGridViewCellCancelEventArgs(e.ColumnIndex, e.RowIndex); OnRowValidating(Grid, a); if (!a.Cancel) SyncView(); }));
                Grid.Focus();
            };
            editor.Leave += (s, a) => close();
            editor.KeyDown += (s, a) => { if (a.KeyCode == Keys.Enter || a.KeyCode == Keys.Tab) close(); else if (a.KeyCode == Keys.Escape) { dismiss(); Grid.Controls.Remove(editor); Grid.Focus(); } };
            Grid.Controls.Add(editor);
            editor.Focus();
        }

        void OnNewRowNeeded(object sender, DataGridViewRowEventArgs e)
        {
            var v = View;
            if (v == null || pendingNewRow != InvalidRowHandle || v.CreateNewRow() == null) return;
            pendingNewRow = v.DataRowCount - 1;
            // The row being typed in is the focused one, as the panels' cell handlers read it.
            v.FocusedRowHandle = pendingNewRow;
            v.RaiseInitNewRow(pendingNewRow);
        }

        internal void OnCancelRowEdit(object sender, QuestionEventArgs e)
        {
            var v = View;
            if (v == null || pendingNewRow == InvalidRowHandle) return;
            int h = pendingNewRow;
            pendingNewRow = InvalidRowHandle;
            BeginInvoke((Action)(() => v.EndNewRow(h, true)));
        }

        void OnRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            var v = View;
            if (syncing || v == null) return;
            int h = RowHandleAt(e.RowIndex);
            if (!rowDirty && h != pendingNewRow) return;
            if (!v.ValidateRowInternal(h)) { e.Cancel = true; return; }
            rowDirty = false;
            if (h == pendingNewRow) { pendingNewRow = InvalidRowHandle; v.EndNewRow(h, false); }
        }

        internal void SetCellError(int rowHandle, GridColumn column, string text)
        {
            var v = View;
            int row = v == null ? -1 : v.GetVisibleIndex(rowHandle), col = shownColumns.IndexOf(column);
            if (row >= 0 && row < Grid.RowCount && col >= 0) Grid[col, row].ErrorText = text;
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var v = View;
            int h = RowHandleAt(e.RowIndex);
            var c = ColumnAt(e.ColumnIndex);
            if (v == null || c == null || e.RowIndex < 0) return;
            if (v.IsGroupRow(h))
            {
                e.PaintBackground(e.ClipBounds, false);
                e.Handled = true;
                return;
            }
            if (!v.IsDataRow(h)) return;
            var app = new AppearanceObject();
            string text = e.FormattedValue as string;
            if (v.HasCustomDrawCell)
            {
                var args = new RowCellCustomDrawEventArgs(h, c, e.Graphics, e.CellBounds, app, text);
                v.RaiseCustomDrawCell(args);
                if (args.Handled) { e.Handled = true; return; }
                text = args.DisplayText;
            }
            if (!app.BackColor.IsEmpty) e.CellStyle.BackColor = app.BackColor;
            if (!app.ForeColor.IsEmpty) e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = app.ForeColor;
            if (text != (e.FormattedValue as string) && text != null)
            {
                bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
                e.PaintBackground(e.ClipBounds, sel);
                TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, e.CellBounds, sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            else e.Paint(e.ClipBounds, e.PaintParts);
            e.Handled = true;
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var v = View;
            int h = RowHandleAt(e.RowIndex);
            if (v == null || !v.IsGroupRow(h)) return;
            var bounds = new Rectangle(Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0, e.RowBounds.Y, Grid.DisplayRectangle.Width, e.RowBounds.Height);
            var args = new RowObjectCustomDrawEventArgs(h, e.Graphics, bounds, new AppearanceObject());
            v.RaiseCustomDrawGroupRow(args);
            if (args.Handled) return;
            string text = (v.groups[-h - 1].Expanded ? "\u2212 " : "+ ") + v.GroupRowText(h);
            TextRenderer.DrawText(e.Graphics, text, new Font(Grid.Font, FontStyle.Bold), bounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public partial class GridNavigator
    {
        public string Name { get; set; }
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }
    public partial class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
    }
    public partial class NavigatorButton
    {
        /// <summary>
        /// Defaults to false here, while DevExpress navigator buttons are visible by default.
        /// </summary>
        public bool Visible { get; set; }
    }

    public partial class GridLevelNode
    {
        public GridLevelNode() { Nodes = new List<GridLevelNode>(); }
        public List<GridLevelNode> Nodes { get; private set; }
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public partial class GridSummaryItem
    {
        internal GridSummaryItem() { FieldName = ""; SummaryType = SummaryItemType.None; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        internal object Compute(IEnumerable<object> values)
        {
            if (SummaryType == SummaryItemType.Count) return values.Count();
            var list = values.Where(x => x != null && x != DBNull.Value).ToList();
            if (SummaryType == SummaryItemType.Min || SummaryType == SummaryItemType.Max)
            {
                var ordered = list.OfType<IComparable>().OrderBy(x => x).ToList();
                return ordered.Count == 0 ? null : SummaryType == SummaryItemType.Min ? ordered[0] : ordered[ordered.Count - 1];
            }
            if (SummaryType != SummaryItemType.Sum && SummaryType != SummaryItemType.Average) return null;
            var nums = list.Select(x => { try { return Convert.ToDecimal(x); } catch (Exception) { return 0m; } }).ToList();
            return SummaryType == SummaryItemType.Sum ? nums.Sum() : nums.Count == 0 ? 0m : nums.Average();
        }
        internal string Format(object value)
        {
            if (value == null) return null;
            if (string.IsNullOrEmpty(DisplayFormat)) return value.ToString();
            return DisplayFormat.Contains("{") ? string.Format(DisplayFormat, value) : string.Format("{0:" + DisplayFormat + "}", value);
        }
    }

    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// showInGroupColumnFooter is ignored, so the summary is not placed under that column in a
        /// group footer as DevExpress places it.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
}

