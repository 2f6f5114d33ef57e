// Stand-in for DevExpress DevExpress.XtraGrid.Views.Base (not available here): the views' data engine (rows of the
// grid's DataSource, sorting, grouping, unbound columns, focus, selection, validation) and its event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : Component, ISupportInitialize
    {
        GridControl _grid;
        public string Name { get; set; }
        public string PaintStyleName { get; set; }
        public GridControl GridControl
        {
            get { return _grid; }
            set { _grid = value; if (value != null) value.AttachView(this); }
        }
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown, KeyUp;
        public event KeyPressEventHandler KeyPress;
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal bool IsShown { get { return _grid != null && _grid.MainView == this; } }
        public void Invalidate() { if (IsShown) _grid.Grid.Invalidate(); }
        public void LayoutChanged() { if (IsShown) _grid.SyncView(); }
        public virtual void RefreshData() { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public partial class ColumnView : BaseView
    {
        internal sealed class GroupRow
        {
            public GridColumn Column; public object Value; public bool Expanded; public readonly List<int> Children = new List<int>();
        }

        internal IList List;
        PropertyDescriptorCollection props;
        internal readonly List<int> dataRows = new List<int>();
        internal readonly List<GroupRow> groups = new List<GroupRow>();
        internal readonly List<int> visibleRows = new List<int>();
        readonly List<int> topGroups = new List<int>();
        readonly HashSet<int> selected = new HashSet<int>();
        readonly Dictionary<object, Dictionary<GridColumn, object>> unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>();
        int focusedRow = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        int updateLock;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public ViewFilter ActiveFilter { get { return new ViewFilter(this); } }
        public object DataSource { get { return GridControl?.DataSource; } }
        public Rectangle CustomizationFormBounds { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public event InvalidValueExceptionEventHandler InvalidValueException;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler RowCountChanged;

        internal IEnumerable<GridColumn> SortColumns
        {
            get { return Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex); }
        }

        public override void BeginInit() { BeginUpdate(); }
        public override void EndInit() { EndUpdate(); }
        internal void BeginUpdate() { updateLock++; }
        internal void EndUpdate() { if (--updateLock == 0) RefreshData(); }

        internal void BindList(object dataSource)
        {
            if (List is IBindingList) ((IBindingList)List).ListChanged -= OnListChanged;
            List = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            if (List is IBindingList) ((IBindingList)List).ListChanged += OnListChanged;
            unboundValues.Clear();
            RefreshData();
        }

        internal bool suppressListChanged;
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (!suppressListChanged && e.ListChangedType != ListChangedType.ItemChanged) RefreshData();
            else if (IsShown) GridControl.Grid.Invalidate();
        }

        public override void RefreshData()
        {
            if (updateLock > 0) return;
            int oldCount = visibleRows.Count;
            object focused = GetRow(focusedRow);
            props = List == null ? null : ListBindingHelper.GetListItemProperties(List);
            dataRows.Clear(); groups.Clear(); visibleRows.Clear(); topGroups.Clear(); selected.Clear();
            if (List != null)
            {
                var filters = Columns.Where(c => !c.FilterInfo.IsEmpty).ToList();
                for (int i = 0; i < List.Count; i++)
                    if (filters.All(c => { object v = GetListCellValue(i, c); return c.FilterInfo.Fits(v, c.FormatDisplayText(v)); })) dataRows.Add(i);
                var keys = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).Select(c => new GridColumnSortInfo(c, c.SortOrder == ColumnSortOrder.Descending ? c.SortOrder : ColumnSortOrder.Ascending))
                    .Concat(SortInfo.Where(s => s.Column.GroupIndex < 0)).Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None && !SortInfo.Any(s => s.Column == c)).Select(c => new GridColumnSortInfo(c, c.SortOrder))).ToList();
                if (keys.Count > 0)
                {
                    var sortValues = dataRows.ToDictionary(r => r, r => keys.Select(k => k.Column.SortMode == ColumnSortMode.DisplayText ? k.Column.FormatDisplayText(GetListCellValue(r, k.Column)) : GetListCellValue(r, k.Column)).ToArray());
                    var sorted = dataRows.OrderBy(r => r, Comparer<int>.Create((a, b) =>
                    {
                        for (int k = 0; k < keys.Count; k++)
                        {
                            int c = CompareValues(sortValues[a][k], sortValues[b][k]);
                            if (c != 0) return keys[k].SortOrder == ColumnSortOrder.Descending ? -c : c;
                        }
                        return a.CompareTo(b);
                    })).ToList();
                    dataRows.Clear(); dataRows.AddRange(sorted);
                }
                var groupCols = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
                if (groupCols.Count > 0) BuildGroups(groupCols, 0, Enumerable.Range(0, dataRows.Count).ToList(), topGroups);
            }
            BuildVisibleRows();
            int h = focused == null ? GridControl.InvalidRowHandle : dataRows.FindIndex(r => List[r] == focused);
            int prev = focusedRow;
            focusedRow = h >= 0 ? h : (visibleRows.Count > 0 ? visibleRows[0] : GridControl.InvalidRowHandle);
            if (IsValidRowHandle(focusedRow)) selected.Add(focusedRow);
            if (IsShown) GridControl.SyncView();
            if (prev != focusedRow || GetRow(focusedRow) != focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focusedRow));
            if (oldCount != visibleRows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        static int CompareValues(object a, object b)
        {
            if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value ? 0 : -1;
            if (b == null || b == DBNull.Value) return 1;
            if (a is IComparable && a.GetType() == b.GetType()) return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        void BuildGroups(List<GridColumn> cols, int level, List<int> handles, List<int> into)
        {
            GroupRow g = null; var members = new List<int>();
            Action close = () =>
            {
                if (g == null) return;
                if (level + 1 < cols.Count) BuildGroups(cols, level + 1, members, g.Children); else g.Children.AddRange(members);
                members = new List<int>();
            };
            foreach (int h in handles)
            {
                object v = GetListCellValue(dataRows[h], cols[level]);
                if (g == null || !Equals(g.Value, v))
                {
                    close();
                    g = new GroupRow { Column = cols[level], Value = v, Expanded = AutoExpandGroups };
                    groups.Add(g); into.Add(-groups.Count);
                }
                members.Add(h);
            }
            close();
        }

        internal virtual bool AutoExpandGroups { get { return false; } }

        void BuildVisibleRows()
        {
            visibleRows.Clear();
            if (groups.Count == 0) { visibleRows.AddRange(Enumerable.Range(0, dataRows.Count)); return; }
            Action<List<int>> walk = null;
            walk = hs => { foreach (int h in hs) { visibleRows.Add(h); if (h < 0 && groups[-h - 1].Expanded) walk(groups[-h - 1].Children); } };
            walk(topGroups);
        }

        internal void SetGroupExpanded(int rowHandle, bool expanded)
        {
            if (!IsGroupRow(rowHandle)) return;
            groups[-rowHandle - 1].Expanded = expanded;
            BuildVisibleRows();
            if (IsShown) GridControl.SyncView();
        }

        public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle > GridControl.NewItemRowHandle && -rowHandle <= groups.Count; }
        internal bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < dataRows.Count; }
        internal bool IsValidRowHandle(int rowHandle) { return IsDataRow(rowHandle) || IsGroupRow(rowHandle); }
        public int GetChildRowCount(int rowHandle) { return IsGroupRow(rowHandle) ? groups[-rowHandle - 1].Children.Count : 0; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return groups[-rowHandle - 1].Children[childIndex]; }
        public void ExpandGroupRow(int rowHandle) { SetGroupExpanded(rowHandle, true); }

        public int RowCount { get { return visibleRows.Count; } }
        internal int DataRowCount { get { return dataRows.Count; } }
        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            return rowVisibleIndex >= 0 && rowVisibleIndex < visibleRows.Count ? visibleRows[rowVisibleIndex] : GridControl.InvalidRowHandle;
        }
        internal int GetVisibleIndex(int rowHandle) { return visibleRows.IndexOf(rowHandle); }
        public int GetNextVisibleRow(int rowVisibleIndex)
        {
            return GetVisibleRowHandle(GetVisibleIndex(rowVisibleIndex) < 0 ? -1 : GetVisibleIndex(rowVisibleIndex) + 1);
        }
        public int GetDataSourceRowIndex(int rowHandle) { return IsDataRow(rowHandle) ? dataRows[rowHandle] : -1; }
        public int GetRowHandle(int dataSourceIndex)
        {
            int h = dataRows.IndexOf(dataSourceIndex);
            return h >= 0 ? h : GridControl.InvalidRowHandle;
        }

        public object GetRow(int rowHandle) { return IsDataRow(rowHandle) && dataRows[rowHandle] < List.Count ? List[dataRows[rowHandle]] : null; }
        public object GetFocusedRow() { return GetRow(focusedRow); }

        PropertyDescriptor Property(string fieldName)
        {
            return props == null || string.IsNullOrEmpty(fieldName) ? null : props.Find(fieldName, true);
        }
        internal Type GetColumnType(GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
                switch (column.UnboundType)
                {
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    default: return typeof(object);
                }
            return Property(column.FieldName)?.PropertyType ?? typeof(object);
        }

        object GetListCellValue(int listIndex, GridColumn column)
        {
            if (listIndex >= List.Count) return null; // a plain list shortened without notice
            object row = List[listIndex];
            var p = Property(column.FieldName);
            if (column.UnboundType == UnboundColumnType.Bound || p != null)
                return p?.GetValue(row) ?? FieldPath(row, column.FieldName);
            var e = new CustomColumnDataEventArgs(column, listIndex, dataRows.IndexOf(listIndex), row, null, true);
            Dictionary<GridColumn, object> stored;
            if (unboundValues.TryGetValue(row, out stored)) stored.TryGetValue(column, out e.value);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        static object FieldPath(object row, string path)
        {
            if (string.IsNullOrEmpty(path) || path.IndexOf('.') < 0) return null;
            foreach (string part in path.Split('.'))
            {
                if (row == null) return null;
                var p = TypeDescriptor.GetProperties(row).Find(part, false);
                row = p?.GetValue(row);
            }
            return row;
        }

        GridColumn ColumnByName(string fieldName)
        {
            return Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName };
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (IsGroupRow(rowHandle)) return groups[-rowHandle - 1].Column == column ? groups[-rowHandle - 1].Value : null;
            return IsDataRow(rowHandle) && column != null ? GetListCellValue(dataRows[rowHandle], column) : null;
        }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValue(rowHandle, ColumnByName(fieldName)); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRow, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRow, fieldName); }

        /// <summary>
        /// Only the column's FormatDisplayText gives the text in this stub, whereas DevExpress also
        /// uses the cell's editor and the view's CustomColumnDisplayText event.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            string text = column.FormatDisplayText(value);
            return text;
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, ColumnByName(fieldName)); }

        public string GetDisplayTextByColumnValue(GridColumn column, object value) { return column.FormatDisplayText(value); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            // A column whose FieldName is a property of the row is bound to it, whatever its UnboundType.
            var p = Property(column.FieldName);
            if (column.UnboundType == UnboundColumnType.Bound || p != null)
            {
                if (p == null || p.IsReadOnly) return;
                p.SetValue(row, ConvertTo(value, p.PropertyType));
            }
            else
            {
                Dictionary<GridColumn, object> stored;
                if (!unboundValues.TryGetValue(row, out stored)) unboundValues[row] = stored = new Dictionary<GridColumn, object>();
                stored[column] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, dataRows[rowHandle], rowHandle, row, value, false));
            }
            if (IsShown) GridControl.Grid.Invalidate();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
            // After the handlers, which may change other values of the row: typed or set from code alike.
            if (IsShown) GridControl.UpdateFooter();
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, ColumnByName(fieldName), value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(focusedRow, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(focusedRow, fieldName, value); }

        internal static object ConvertTo(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value || (value is string && (string)value == "" && t != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string) return TypeDescriptor.GetConverter(t).ConvertFromString((string)value);
            return Convert.ChangeType(value, t);
        }

        public int FocusedRowHandle
        {
            get { return focusedRow; }
            set
            {
                if (value == focusedRow) return;
                int prev = focusedRow;
                focusedRow = value;
                if (!MultiSelectEnabled) { selected.Clear(); if (IsValidRowHandle(value)) selected.Add(value); }
                if (IsShown) GridControl.ShowFocusedRow();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
                if (!MultiSelectEnabled) RaiseSelectionChanged();
            }
        }
        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (value == focusedColumn) return;
                var prev = focusedColumn;
                focusedColumn = value;
                if (IsShown) GridControl.ShowFocusedRow();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
            }
        }
        public object GetFocusedValue() { return GetRowCellValue(focusedRow, focusedColumn); }
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (IsShown) GridControl.SetCellError(FocusedRowHandle, column, errorText);
        }
        // Reports a value that can't be stored in the cell.
        internal void RaiseInvalidValue(Exception ex, object value)
        {
            var e = new InvalidValueExceptionEventArgs(ex.InnerException?.Message ?? ex.Message, ex, value);
            InvalidValueException?.Invoke(this, e);
            if (e.ExceptionMode == ExceptionMode.DisplayError || e.ExceptionMode == ExceptionMode.Default)
                MessageBox.Show(e.ErrorText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (e.ExceptionMode == ExceptionMode.ThrowException) throw ex;
        }
        /// <summary>
        /// This stub moves the focus to the row and ignores invalidate, whereas DevExpress only
        /// scrolls the row into view and leaves the focus where it is.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate) { FocusedRowHandle = rowHandle; }

        internal virtual bool MultiSelectEnabled { get { return false; } }
        internal void RaiseSelectionChanged() { SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }
        internal void SetSelection(IEnumerable<int> handles)
        {
            var set = new HashSet<int>(handles);
            if (set.SetEquals(selected)) return;
            selected.Clear(); selected.UnionWith(set);
            RaiseSelectionChanged();
        }
        internal bool IsRowSelectedInternal(int rowHandle) { return selected.Contains(rowHandle); }
        public int[] GetSelectedRows()
        {
            return visibleRows.Where(selected.Contains).ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public void SelectAll()
        {
            if (!MultiSelectEnabled) return;
            SetSelection(visibleRows);
            if (IsShown) GridControl.ShowSelection();
        }
        public void ClearSelection()
        {
            selected.Clear();
            if (IsShown) GridControl.ShowSelection();
            RaiseSelectionChanged();
        }

        public void DeleteSelectedRows()
        {
            if (List == null) return;
            var items = GetSelectedRows().Where(IsDataRow).Select(h => List[dataRows[h]]).ToList();
            BeginUpdate();
            foreach (var item in items) List.Remove(item);
            EndUpdate();
        }

        // Validates the row; returns false when the row must keep the focus.
        internal bool ValidateRowInternal(int rowHandle)
        {
            var e = new ValidateRowEventArgs(rowHandle, GetRow(rowHandle));
            ValidateRow?.Invoke(this, e);
            if (e.Valid) return true;
            var ex = new InvalidRowExceptionEventArgs(rowHandle, e.Row, e.ErrorText);
            InvalidRowException?.Invoke(this, ex);
            switch (ex.ExceptionMode)
            {
                case ExceptionMode.DisplayError:
                    // The answer No to "correct the value?" drops the new row being entered.
                    if (MessageBox.Show(ex.ErrorText + Environment.NewLine + Localization.GridLocalizer.Active.GetLocalizedString(Localization.GridStringId.ColumnViewExceptionMessage),
                        ex.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No) GridControl.OnCancelRowEdit(null, null);
                    return false;
                case ExceptionMode.ThrowException: throw new WarningException(ex.ErrorText);
                case ExceptionMode.Ignore: return true;
                default: return false;
            }
        }

        public void CancelUpdateCurrentRow() { if (IsShown) GridControl.Grid.CancelEdit(); }

        internal object CreateNewRow()
        {
            if (List == null) return null;
            suppressListChanged = true;
            try
            {
                var bl = List as IBindingList;
                object item;
                if (bl != null && bl.AllowNew) item = bl.AddNew();
                else
                {
                    Type t = ListBindingHelper.GetListItemType(List);
                    item = Activator.CreateInstance(t);
                    List.Add(item);
                }
                int listIndex = List.IndexOf(item);
                dataRows.Add(listIndex);
                visibleRows.Add(dataRows.Count - 1);
                return item;
            }
            finally { suppressListChanged = false; }
        }
        internal void EndNewRow(int rowHandle, bool cancel)
        {
            object item = GetRow(rowHandle);
            var can = List as ICancelAddNew;
            if (can != null) { if (cancel) can.CancelNew(dataRows[rowHandle]); else can.EndNew(dataRows[rowHandle]); }
            else if (cancel) List.Remove(item);
            if (cancel) RefreshData();
        }
    }

    public partial class ViewFilter
    {
        readonly ColumnView view;
        internal ViewFilter(ColumnView view) { this.view = view; }
        public ViewColumnFilterInfo this[GridColumn column] { get { return column == null || column.FilterInfo.IsEmpty ? null : new ViewColumnFilterInfo(column, column.FilterInfo); } }
    }
    public partial class ViewColumnFilterInfo
    {
        internal ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter) { Column = column; Filter = filter; }
        public GridColumn Column { get; private set; }
        public ColumnFilterInfo Filter { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public class CustomColumnDataEventArgs : EventArgs
    {
        internal object value;
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, int rowHandle, object row, object value, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; RowHandle = rowHandle; Row = row; this.value = value; IsGetData = isGetData;
        }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get { return value; } set { this.value = value; } }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; Valid = true; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText)
        {
            RowHandle = rowHandle; Row = row; ErrorText = errorText; WindowCaption = Application.ProductName; ExceptionMode = ExceptionMode.DisplayError;
        }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public string ErrorText { get; set; }
        /// <summary>
        /// Handlers can't set the message box caption in this stub, because the property is
        /// internal, whereas in DevExpress WindowCaption is public and settable.
        /// </summary>
        internal string WindowCaption { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, Graphics graphics, Rectangle bounds, AppearanceObject appearance, string text)
        {
            RowHandle = rowHandle; Column = column; Graphics = graphics; Bounds = bounds; Appearance = appearance; DisplayText = text;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Graphics = graphics; Bounds = bounds; Appearance = appearance;
        }
        public int RowHandle { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
}
