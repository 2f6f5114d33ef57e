// Stand-in for DevExpress DevExpress.XtraGrid.Views.Grid (not available here): the table view with its options,
// appearances, group summaries, new item row, hit test and drawing/new-row events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView : ColumnView
    {
        public GridView() { GroupSummary = new List<GridSummaryItem>(); GroupFormat = "{0}: [#image]{1} {2}"; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        /// <summary>
        /// Returns the same object as Appearance, so changes made through it land in the view's own
        /// appearances. In DevExpress, PaintAppearance is a separate read-only appearance computed
        /// for painting.
        /// </summary>
        public GridViewAppearances PaintAppearance { get { return Appearance; } }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public List<GridSummaryItem> GroupSummary { get; private set; }
        public string GroupFormat { get; set; }
        /// <summary>
        /// This starts at its enum default, Hidden, while DevExpress defaults to VisibleIfExpanded.
        /// FocusRectStyle below likewise starts at None here, where DevExpress starts at CellFocus.
        /// </summary>
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public string NewItemRowText { get; set; }
        public int RowHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int FixedLineWidth { get; set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event InitNewRowEventHandler InitNewRow;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event DevExpress.XtraEditors.Filtering.FilterControlEventHandler FilterEditorCreated;

        internal override bool MultiSelectEnabled { get { return OptionsSelection.MultiSelect; } }
        internal override bool AutoExpandGroups { get { return OptionsBehavior.AutoExpandAllGroups; } }
        internal bool AllowNewRow { get { return OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.Editable && List != null && !List.IsFixedSize && !List.IsReadOnly; } }

        internal virtual IEnumerable<GridColumn> VisibleColumnsInOrder
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); }
        }
        internal virtual string HeaderText(GridColumn column) { return column.Caption; }

        /// <summary>
        /// The group row text is the column caption, a colon and the value's display text, and
        /// GroupFormat is not applied. DevExpress builds group row text from GroupFormat.
        /// </summary>
        internal string GroupRowText(int rowHandle)
        {
            var g = groups[-rowHandle - 1];
            string text = g.Column.Caption + ": " + g.Column.FormatDisplayText(g.Value);
            var rows = new List<int>();
            Action<int> collect = null;
            collect = h => { if (h >= 0) rows.Add(h); else foreach (int c in groups[-h - 1].Children) collect(c); };
            collect(rowHandle);
            var sums = GroupSummary.Select(s => s.Format(s.Compute(rows.Select(h => GetRowCellValue(h, s.FieldName))))).Where(s => s != null).ToList();
            return text + (sums.Count > 0 ? " (" + string.Join(", ", sums) + ")" : "");
        }

        internal void RaiseCustomDrawGroupRow(RowObjectCustomDrawEventArgs e) { CustomDrawGroupRow?.Invoke(this, e); }
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }
        internal bool HasCustomDrawCell { get { return CustomDrawCell != null; } }
        internal RepositoryItem RaiseCustomRowCellEditForEditing(int rowHandle, GridColumn column)
        {
            var plain = column.ColumnEdit ?? new RepositoryItemTextEdit();
            var e = new CustomRowCellEditEventArgs(rowHandle, column, plain);
            CustomRowCellEditForEditing?.Invoke(this, e);
            return column.ColumnEdit == null && e.RepositoryItem == plain ? null : e.RepositoryItem;
        }
        internal void RaiseInitNewRow(int rowHandle) { InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle)); }

        public void ExpandAllGroups() { foreach (var g in groups) g.Expanded = true; RefreshGroups(); }
        void RefreshGroups() { if (groups.Count > 0) SetGroupExpanded(-1, groups[0].Expanded); }
        /// <summary>
        /// Empty, as is ExpandMasterRow below, so detail rows are never expanded or collapsed here.
        /// DevExpress expands and collapses master rows' details.
        /// </summary>
        public void CollapseAllDetails() { }
        public void ExpandMasterRow(int rowHandle) { }
        public void BestFitColumns() { if (IsShown) GridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        public void UpdateColumnsCustomization() { }
        /// <summary>
        /// Any row with a visible index counts as Visible, even one scrolled out of view, and
        /// Partially is never returned. DevExpress answers by where the row lies on screen.
        /// </summary>
        public RowVisibleState IsRowVisible(int rowHandle)
        {
            return GetVisibleIndex(rowHandle) >= 0 ? RowVisibleState.Visible : RowVisibleState.Hidden;
        }

        /// <summary>
        /// Only RowHandle is filled, and only over a cell or a row header. DevExpress's hit info
        /// also reports the column and the element that was hit.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { RowHandle = GridControl.InvalidRowHandle };
            if (!IsShown) return info;
            var hit = GridControl.Grid.HitTest(point.X, point.Y);
            if (hit.RowIndex >= 0 && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
                info.RowHandle = GridControl.RowHandleAt(hit.RowIndex);
            return info;
        }
    }

    public partial class GridViewAppearances
    {
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject BandPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; set; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public partial class GridOptionsView
    {
        /// <summary>
        /// ShowDetailButtons stays false here, while DevExpress shows detail buttons by default.
        /// </summary>
        public GridOptionsView() { ShowGroupPanel = ShowColumnHeaders = ShowIndicator = ShowBands = ColumnAutoWidth = true; }
        public bool ColumnAutoWidth { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowBands { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowDetailButtons { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }
    public partial class GridOptionsBehavior
    {
        public GridOptionsBehavior() { Editable = true; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool Editable { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }
    public partial class GridOptionsSelection
    {
        public GridOptionsSelection() { EnableAppearanceFocusedCell = EnableAppearanceFocusedRow = true; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }
    public partial class GridOptionsCustomization
    {
        /// <summary>
        /// All of these start false here, while in DevExpress AllowColumnMoving, AllowFilter and
        /// AllowGroup start true.
        /// </summary>
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowRowSizing { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; }
    }
    public partial class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; }
        public bool ShowDetailTabs { get; set; }
        public bool SmartDetailHeight { get; set; }
    }
    public partial class GridOptionsMenu
    {
        /// <summary>
        /// All of these start false here, unlike DevExpress, where these menus are enabled by
        /// default.
        /// </summary>
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }
    public partial class GridOptionsPrint
    {
        public GridOptionsPrint() { PrintHeader = PrintFooter = PrintBandHeader = true; }
        public bool AutoWidth { get; set; }
        public bool ExpandAllGroups { get; set; }
        public bool PrintBandHeader { get; set; }
        public bool PrintDetails { get; set; }
        public bool PrintFooter { get; set; }
        public bool PrintGroupFooter { get; set; }
        public bool PrintHeader { get; set; }
        public bool UsePrintStyles { get; set; }
    }
    public partial class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; }
    }
    public partial class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
    }

    public enum RowVisibleState { Visible, Hidden, Partially }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo
    {
        public int RowHandle { get; internal set; }
    }
}
