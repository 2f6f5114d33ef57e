// Stand-in for DevExpress DevExpress.XtraGrid.Columns (not available here): grid columns (field, caption, visibility,
// in-place editor, unbound type, display format, summary) and their collections.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn : Component
    {
        int visibleIndex = -1;
        public GridColumn()
        {
            Caption = ""; FieldName = ""; Width = 75; GroupIndex = -1;
            DisplayFormat = new FormatInfo();
            SummaryItem = new GridColumnSummaryItem();
            AppearanceCell = new AppearanceObject(); AppearanceHeader = new AppearanceObject();
            OptionsColumn = new OptionsColumn(); OptionsFilter = new OptionsColumnFilter();
        }
        internal ColumnView OwnerView;
        public ColumnView View { get { return OwnerView; } }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public GridColumnSummaryItem SummaryItem { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public object Tag { get; set; }
        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value ?? new ColumnFilterInfo(); OwnerView?.RefreshData(); }
        }
        ColumnFilterInfo filterInfo = new ColumnFilterInfo();
        public void ClearFilter() { FilterInfo = null; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; OwnerView?.RefreshData(); }
        }
        int groupIndex;
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = !value ? -1 : OwnerView == null ? 0 : OwnerView.Columns.Max(c => c.visibleIndex) + 1;
                OwnerView?.LayoutChanged();
            }
        }
        public int VisibleIndex
        {
            get { return visibleIndex; }
            // Only this column's index changes and the other columns keep theirs, so two columns
            // can end up with the same index. DevExpress shifts the other visible columns to make
            // room.
            set { visibleIndex = value < 0 ? -1 : value; OwnerView?.LayoutChanged(); }
        }

        internal string FormatDisplayText(object value)
        {
            if (ColumnEdit != null) return ColumnEdit.GetDisplayText(value);
            if (value == null || value == DBNull.Value) return "";
            string format = DisplayFormat.FormatString;
            if (DisplayFormat.FormatType == FormatType.None || string.IsNullOrEmpty(format)) return value.ToString();
            try { return format.Contains("{") ? string.Format(format, value) : string.Format("{0:" + format + "}", value); }
            catch (FormatException) { return value.ToString(); }
        }
    }

    public partial class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = AllowFocus = AllowMove = AllowSize = ShowCaption = true; }
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowShowHide { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowInExpressionEditor { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; }
        public bool AllowAutoFilter { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; }
    }

    public partial class GridColumnCollection : List<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        public new void Add(GridColumn column) { base.Add(column); column.OwnerView = view; view.LayoutChanged(); }
        public new void AddRange(IEnumerable<GridColumn> columns) { foreach (var c in columns.ToList()) { base.Add(c); c.OwnerView = view; } view.LayoutChanged(); }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public partial class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public new void Add(GridColumnSortInfo info) { base.Add(info); view.RefreshData(); }
        public new void AddRange(IEnumerable<GridColumnSortInfo> infos) { base.AddRange(infos); view.RefreshData(); }
        public new void Clear() { base.Clear(); view.RefreshData(); }
    }

    public partial class GridColumnSummaryItem : GridSummaryItem { }

    // A column filter: "[Field] LIKE 'pattern'" (% and _ wildcards, case-insensitive) or equality with a value.
    public partial class ColumnFilterInfo
    {
        static readonly Regex Like = new Regex(@"^\s*\[(?<f>[^\]]+)\]\s+LIKE\s+'(?<p>(?:[^']|'')*)'\s*$", RegexOptions.IgnoreCase);
        readonly Regex pattern;
        readonly object value;
        readonly bool byValue;
        public ColumnFilterInfo() { FilterString = ""; }
        /// <summary>
        /// Only a single "[Field] LIKE '...'" expression is accepted, and any other criteria string
        /// throws ArgumentException. DevExpress parses its full criteria language here.
        /// </summary>
        public ColumnFilterInfo(string filterString)
        {
            var m = Like.Match(filterString ?? "");
            if (!m.Success) throw new ArgumentException("Unsupported filter: " + filterString);
            string p = m.Groups["p"].Value.Replace("''", "'");
            pattern = new Regex("^" + Regex.Escape(p).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            FilterString = "[" + m.Groups["f"].Value + "] Like '" + m.Groups["p"].Value + "'";
        }
        public ColumnFilterInfo(GridColumn column, object value)
        {
            this.value = value; byValue = true;
            FilterString = "[" + column.FieldName + "] = " + (value is string ? "'" + ((string)value).Replace("'", "''") + "'" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
        }
        public string FilterString { get; private set; }
        internal bool IsEmpty { get { return pattern == null && !byValue; } }
        internal bool Fits(object cellValue, string displayText)
        {
            if (byValue) return Equals(cellValue, value) || cellValue != null && value != null && cellValue.ToString() == value.ToString();
            return pattern == null || pattern.IsMatch(Convert.ToString(cellValue) ?? "");
        }
    }
}
