// Stand-in for DevExpress DevExpress.XtraPivotGrid and DevExpress.Data.PivotGrid (not available here): PivotGridControl
// aggregates its DataSource rows by the row and column area fields (SummaryType of each data field) and shows the
// table in a DataGridView; cells give their underlying rows (drill-down), data cells edit through FieldEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average }
}

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    [Flags] public enum PivotGridAllowedAreas { All = 0, RowArea = 1, ColumnArea = 2, FilterArea = 4, DataArea = 8 }
    public enum PivotTotalsVisibility { AutomaticTotals, CustomTotals, None }
    public enum PivotGridBestFitMode { Default, FieldValue, FieldHeader, Cell }

    public partial class PivotGridField : Component
    {
        public PivotGridField() { Caption = ""; FieldName = ""; Width = 100; SummaryType = PivotSummaryType.Sum; CustomTotals = new List<PivotGridCustomTotal>(); }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Changing Area, AreaIndex or SummaryType on a field already in Fields takes effect only
        /// at the next RefreshData, whereas DevExpress moves or re-aggregates the field at once.
        /// </summary>
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        public PivotGridAllowedAreas AllowedAreas { get; set; }
        public PivotSummaryType SummaryType { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int ColumnValueLineCount { get; set; }
        public int RowValueLineCount { get; set; }
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        public List<PivotGridCustomTotal> CustomTotals { get; private set; }
        public PivotTotalsVisibility TotalsVisibility { get; set; }
        public RepositoryItem FieldEdit { get; set; }

        internal object Aggregate(IEnumerable<object> values)
        {
            var list = values.Where(v => v != null && v != DBNull.Value).ToList();
            if (SummaryType == PivotSummaryType.Count) return list.Count;
            if (list.Count == 0) return null;
            if (SummaryType == PivotSummaryType.Min || SummaryType == PivotSummaryType.Max)
            {
                var o = list.OfType<IComparable>().OrderBy(v => v).ToList();
                return SummaryType == PivotSummaryType.Min ? o.First() : o.Last();
            }
            var nums = list.Select(Convert.ToDecimal).ToList();
            return SummaryType == PivotSummaryType.Sum ? nums.Sum() : nums.Average();
        }
    }

    public partial class PivotGridFieldAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject Value { get; } = new AppearanceObject();
    }
    public partial class PivotGridFieldOptions
    {
        public DefaultBoolean AllowDrag { get; set; }
        public DefaultBoolean AllowDragInCustomizationForm { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }
    public partial class PivotGridCustomTotal
    {
        public PivotSummaryType SummaryType { get; set; }
    }
    public partial class PivotGridFieldCollection : List<PivotGridField>
    {
        readonly PivotGridControl owner;
        internal PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }
        public new void AddRange(IEnumerable<PivotGridField> fields) { base.AddRange(fields); owner.RefreshData(); }
    }

    public partial class PivotGridAppearances
    {
        public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
    }
    public partial class PivotGridOptionsBehavior { public PivotGridBestFitMode BestFitMode { get; set; } }
    public partial class PivotGridOptionsChartDataSource
    {
        public bool SelectionOnly { get; set; }
        public bool ShowColumnCustomTotals { get; set; }
        public bool ShowColumnGrandTotals { get; set; }
        public bool ShowColumnTotals { get; set; }
        public bool ShowRowCustomTotals { get; set; }
        public bool ShowRowGrandTotals { get; set; }
        public bool ShowRowTotals { get; set; }
    }
    public partial class PivotGridOptionsSelection { public bool MultiSelect { get; set; } }

    public partial class PivotGridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        object dataSource;
        IList list;
        PropertyDescriptorCollection props;
        internal List<PivotGridField> rowFields = new List<PivotGridField>(), colFields = new List<PivotGridField>(), dataFields = new List<PivotGridField>();
        internal List<object[]> rowKeys = new List<object[]>(), colKeys = new List<object[]>();

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            RepositoryItems = new List<RepositoryItem>();
            Cells = new PivotGridCells(this);
            Grid.Dock = DockStyle.Fill;
            Grid.AllowUserToAddRows = Grid.AllowUserToDeleteRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // The grid is fixed to single-cell selection and OptionsSelection.MultiSelect is never
            // read, whereas the DevExpress option lets a user select a block of cells.
            Grid.MultiSelect = false;
            Grid.RowHeadersVisible = false;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Grid.CurrentCellChanged += (s, e) => { FocusedCellChanged?.Invoke(this, e); CellSelectionChanged?.Invoke(this, e); };
            Grid.CellBeginEdit += OnCellBeginEdit;
            Grid.CellPainting += OnCellPainting;
            Controls.Add(Grid);
        }

        public PivotGridFieldCollection Fields { get; private set; }
        public List<RepositoryItem> RepositoryItems { get; private set; }
        public PivotGridCells Cells { get; private set; }
        public PivotGridAppearances Appearance { get; } = new PivotGridAppearances();
        public PivotGridOptionsBehavior OptionsBehavior { get; } = new PivotGridOptionsBehavior();
        public PivotGridOptionsChartDataSource OptionsChartDataSource { get; } = new PivotGridOptionsChartDataSource();
        public PivotGridOptionsSelection OptionsSelection { get; } = new PivotGridOptionsSelection();
        public event EditValueChangedEventHandler EditValueChanged;
        public event EventHandler FocusedCellChanged, CellSelectionChanged;
        public event PivotCustomDrawFieldValueEventHandler CustomDrawFieldValue;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (list is IBindingList) ((IBindingList)list).ListChanged -= OnListChanged;
                dataSource = value;
                list = value == null ? null : ListBindingHelper.GetList(value) as IList;
                if (list is IBindingList) ((IBindingList)list).ListChanged += OnListChanged;
                RefreshData();
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { RefreshData(); }
        bool initializing;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RefreshData(); }

        internal IEnumerable<object> Records { get { return list == null ? Enumerable.Empty<object>() : list.Cast<object>(); } }
        internal object Value(object record, PivotGridField field) { return props?.Find(field.FieldName, true)?.GetValue(record); }
        internal void SetValue(object record, PivotGridField field, object value)
        {
            var p = props?.Find(field.FieldName, true);
            if (p != null) p.SetValue(record, DevExpress.XtraGrid.Views.Base.ColumnView.ConvertTo(value, p.PropertyType));
        }

        public List<PivotGridField> GetFieldsByArea(PivotArea area) { return Fields.Where(f => f.Area == area).OrderBy(f => f.AreaIndex).ToList(); }

        internal IEnumerable<object> Matching(object[] columnValues, object[] rowValues)
        {
            return Records.Where(r => Matches(r, colFields, columnValues) && Matches(r, rowFields, rowValues));
        }
        bool Matches(object record, List<PivotGridField> fields, object[] values)
        {
            for (int i = 0; values != null && i < values.Length && i < fields.Count; i++)
                if (!Equals(Value(record, fields[i]), values[i])) return false;
            return true;
        }

        public object GetCellValue(object[] columnValues, object[] rowValues, PivotGridField dataField)
        {
            var records = Matching(columnValues, rowValues).ToList();
            return records.Count == 0 && dataField.SummaryType != PivotSummaryType.Count ? null : dataField.Aggregate(records.Select(r => Value(r, dataField)));
        }

        public object GetFieldValue(PivotGridField field, int lastLevelIndex)
        {
            int i = rowFields.IndexOf(field);
            if (i >= 0) return lastLevelIndex >= 0 && lastLevelIndex < rowKeys.Count ? rowKeys[lastLevelIndex][i] : null;
            i = colFields.IndexOf(field);
            int c = dataFields.Count == 0 ? lastLevelIndex : lastLevelIndex / dataFields.Count;
            return i >= 0 && c >= 0 && c < colKeys.Count ? colKeys[c][i] : null;
        }

        List<object[]> DistinctKeys(List<PivotGridField> fields)
        {
            var keys = Records.Select(r => fields.Select(f => Value(r, f)).ToArray()).ToList();
            var distinct = new List<object[]>();
            foreach (var k in keys) if (!distinct.Any(d => d.SequenceEqual(k))) distinct.Add(k);
            distinct.Sort((a, b) =>
            {
                for (int i = 0; i < a.Length; i++)
                {
                    int c = a[i] == null ? (b[i] == null ? 0 : -1) : b[i] == null ? 1 : a[i] is IComparable && a[i].GetType() == b[i].GetType() ? ((IComparable)a[i]).CompareTo(b[i]) : string.Compare(a[i].ToString(), b[i].ToString());
                    if (c != 0) return c;
                }
                return 0;
            });
            return distinct;
        }

        /// <summary>
        /// Builds only detail rows and columns, with no totals or grand totals. TotalsVisibility,
        /// CustomTotals, AllowedAreas, the Appearance objects and OptionsChartDataSource are never
        /// read, whereas DevExpress adds automatic row and column totals and grand totals by
        /// default.
        /// </summary>
        public void RefreshData()
        {
            if (initializing) return;
            props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            rowFields = GetFieldsByArea(PivotArea.RowArea); colFields = GetFieldsByArea(PivotArea.ColumnArea); dataFields = GetFieldsByArea(PivotArea.DataArea);
            rowKeys = DistinctKeys(rowFields); colKeys = DistinctKeys(colFields);
            var current = Grid.CurrentCell == null ? Point.Empty : new Point(Grid.CurrentCell.ColumnIndex, Grid.CurrentCell.RowIndex);
            Grid.Rows.Clear(); Grid.Columns.Clear();
            foreach (var f in rowFields) Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = f.Caption, Width = Math.Max(5, f.Width), ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            foreach (var ck in colKeys)
                foreach (var df in dataFields)
                {
                    // Each data column gets one header cell joining all column-field values with "
                    // / ", while DevExpress stacks one header row per column-area field.
                    string head = string.Join(" / ", ck.Select(v => v?.ToString() ?? ""));
                    if (dataFields.Count > 1 || head == "") head += (head == "" ? "" : "\n") + df.Caption;
                    Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = head, Width = Math.Max(5, df.Width), ReadOnly = df.FieldEdit == null || df.Options.ReadOnly, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
            Grid.RowTemplate.Height = Math.Max(1, rowFields.Select(f => f.RowValueLineCount).DefaultIfEmpty(1).Max()) * (Grid.Font.Height + 2) + 6;
            foreach (var rk in Grid.ColumnCount == 0 ? new List<object[]>() : rowKeys)
            {
                var cells = rk.Select(v => (object)(v?.ToString() ?? "")).ToList();
                foreach (var ck in colKeys)
                    foreach (var df in dataFields)
                    {
                        object v = GetCellValue(ck, rk, df);
                        cells.Add(v == null ? "" : df.CellFormat.Format(v));
                    }
                Grid.Rows.Add(cells.ToArray());
            }
            if (current.Y < Grid.RowCount && current.X < Grid.ColumnCount && Grid.RowCount > 0) Grid.CurrentCell = Grid[current.X, current.Y];
        }

        internal PivotGridField DataFieldAt(int gridColumn)
        {
            int c = gridColumn - rowFields.Count;
            return c < 0 || dataFields.Count == 0 ? null : dataFields[c % dataFields.Count];
        }

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = true;
            var df = DataFieldAt(e.ColumnIndex);
            if (df?.FieldEdit == null) return;
            var cell = Cells.GetCellInfo(e.ColumnIndex - rowFields.Count, e.RowIndex);
            BaseEdit editor = df.FieldEdit.CreateEditor();
            editor.Bounds = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            editor.EditValue = cell.Value;
            bool closed = false;
            Action close = () =>
            {
                if (closed) return;
                closed = true;
                Grid.Controls.Remove(editor);
                if (!Equals(editor.EditValue, cell.Value)) EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(cell, editor));
                BeginInvoke((Action)editor.Dispose);
            };
            editor.Leave += (s, a) => close();
            editor.KeyDown += (s, a) => { if (a.KeyCode == Keys.Enter) { close(); Grid.Focus(); } };
            Grid.Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>
        /// Raised only for row-field cells and, for column headers, only with the innermost column
        /// field as the level, whereas DevExpress raises it for every field value cell, including
        /// each column level and total headers.
        /// </summary>
        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawFieldValue == null || e.ColumnIndex < 0) return;
            PivotCustomDrawFieldValueEventArgs args;
            if (e.RowIndex >= 0 && e.ColumnIndex < rowFields.Count)
                args = new PivotCustomDrawFieldValueEventArgs(PivotArea.RowArea, rowFields, rowKeys[e.RowIndex], e.ColumnIndex, e);
            else if (e.RowIndex < 0 && e.ColumnIndex >= rowFields.Count && colFields.Count > 0)
                args = new PivotCustomDrawFieldValueEventArgs(PivotArea.ColumnArea, colFields, colKeys[(e.ColumnIndex - rowFields.Count) / Math.Max(1, dataFields.Count)], colFields.Count - 1, e);
            else return;
            CustomDrawFieldValue(this, args);
            e.Handled = args.Handled;
        }
    }

    public partial class PivotGridCells
    {
        readonly PivotGridControl owner;
        internal PivotGridCells(PivotGridControl owner) { this.owner = owner; }
        public int ColumnCount { get { return owner.colKeys.Count * owner.dataFields.Count; } }
        public int RowCount { get { return owner.rowKeys.Count; } }
        public PivotCellEventArgs GetCellInfo(int columnIndex, int rowIndex) { return new PivotCellEventArgs(owner, columnIndex, rowIndex); }
        public PivotCellEventArgs GetFocusedCellInfo()
        {
            var c = owner.Grid.CurrentCell;
            return c == null ? new PivotCellEventArgs(owner, -1, -1) : GetCellInfo(Math.Max(0, c.ColumnIndex - owner.rowFields.Count), c.RowIndex);
        }
    }

    public partial class PivotCellBaseEventArgs : EventArgs
    {
        internal readonly PivotGridControl owner;
        internal PivotCellBaseEventArgs(PivotGridControl owner, int columnIndex, int rowIndex) { this.owner = owner; ColumnIndex = columnIndex; RowIndex = rowIndex; }
        public int ColumnIndex { get; private set; }
        public int RowIndex { get; private set; }
        internal object[] ColumnKey { get { int c = owner.dataFields.Count == 0 ? -1 : ColumnIndex / owner.dataFields.Count; return c >= 0 && c < owner.colKeys.Count ? owner.colKeys[c] : null; } }
        internal object[] RowKey { get { return RowIndex >= 0 && RowIndex < owner.rowKeys.Count ? owner.rowKeys[RowIndex] : null; } }
        public PivotGridField DataField { get { return ColumnIndex < 0 ? null : owner.DataFieldAt(ColumnIndex + owner.rowFields.Count); } }
        public object Value { get { return ColumnKey == null || RowKey == null || DataField == null ? null : owner.GetCellValue(ColumnKey, RowKey, DataField); } }
        public object GetFieldValue(PivotGridField field)
        {
            int i = owner.rowFields.IndexOf(field);
            if (i >= 0) return RowKey?[i];
            i = owner.colFields.IndexOf(field);
            return i >= 0 ? ColumnKey?[i] : null;
        }
        public PivotDrillDownDataSource CreateDrillDownDataSource()
        {
            var rows = ColumnKey == null || RowKey == null ? new List<object>() : owner.Matching(ColumnKey, RowKey).ToList();
            return new PivotDrillDownDataSource(owner, rows);
        }
    }
    public partial class PivotCellEventArgs : PivotCellBaseEventArgs
    {
        internal PivotCellEventArgs(PivotGridControl owner, int columnIndex, int rowIndex) : base(owner, columnIndex, rowIndex) { }
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
    public partial class EditValueChangedEventArgs : PivotCellBaseEventArgs
    {
        internal EditValueChangedEventArgs(PivotCellBaseEventArgs cell, BaseEdit editor) : base(cell.owner, cell.ColumnIndex, cell.RowIndex) { Editor = editor; }
        public BaseEdit Editor { get; private set; }
    }

    public partial class PivotDrillDownDataSource : IEnumerable<PivotDrillDownDataRow>
    {
        readonly List<PivotDrillDownDataRow> rows;
        internal PivotDrillDownDataSource(PivotGridControl owner, List<object> records) { rows = records.Select(r => new PivotDrillDownDataRow(owner, r)).ToList(); }
        public int RowCount { get { return rows.Count; } }
        public PivotDrillDownDataRow this[int index] { get { return rows[index]; } }
        public IEnumerator<PivotDrillDownDataRow> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
    public partial class PivotDrillDownDataRow
    {
        readonly PivotGridControl owner;
        readonly object record;
        internal PivotDrillDownDataRow(PivotGridControl owner, object record) { this.owner = owner; this.record = record; }
        public object this[PivotGridField field]
        {
            get { return owner.Value(record, field); }
            set { owner.SetValue(record, field, value); }
        }
    }

    public delegate void PivotCustomDrawFieldValueEventHandler(object sender, PivotCustomDrawFieldValueEventArgs e);
    public partial class PivotCustomDrawFieldValueEventArgs : EventArgs
    {
        readonly List<PivotGridField> fields;
        readonly object[] key;
        readonly int level;
        internal PivotCustomDrawFieldValueEventArgs(PivotArea area, List<PivotGridField> fields, object[] key, int level, DataGridViewCellPaintingEventArgs cell)
        {
            Area = area; this.fields = fields; this.key = key; this.level = level;
            Graphics = cell.Graphics; Bounds = cell.CellBounds;
            Appearance = new AppearanceObject { Font = cell.CellStyle.Font, ForeColor = cell.CellStyle.ForeColor, BackColor = cell.CellStyle.BackColor };
            Info = new PivotHeaderObjectInfo(Bounds, Appearance);
            Painter = new PivotHeaderObjectPainter(Graphics);
            DisplayText = Value?.ToString() ?? "";
        }
        public PivotArea Area { get; private set; }
        public PivotGridField Field { get { return fields[level]; } }
        public object Value { get { return key[level]; } }
        public string DisplayText { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public PivotHeaderObjectInfo Info { get; private set; }
        public PivotHeaderObjectPainter Painter { get; private set; }
        public bool Handled { get; set; }
        public PivotGridField[] GetHigherLevelFields() { return fields.Take(level).ToArray(); }
        public object GetHigherLevelFieldValue(PivotGridField field) { int i = fields.IndexOf(field); return i >= 0 && i < level ? key[i] : null; }
    }

    public partial class PivotHeaderObjectInfo
    {
        internal PivotHeaderObjectInfo(Rectangle bounds, AppearanceObject appearance) { Bounds = bounds; Appearance = appearance; }
        internal Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public partial class PivotHeaderObjectPainter
    {
        readonly Graphics graphics;
        internal PivotHeaderObjectPainter(Graphics graphics) { this.graphics = graphics; }
        public void DrawElementInfoBitmap(PivotHeaderObjectInfo info)
        {
            using (var b = new SolidBrush(info.Appearance.BackColor.IsEmpty ? SystemColors.Control : info.Appearance.BackColor)) graphics.FillRectangle(b, info.Bounds);
        }
        public void DrawCaption(PivotHeaderObjectInfo info, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format)
        {
            graphics.DrawString(caption, font, brush, bounds, format);
        }
    }
}
