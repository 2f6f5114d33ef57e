// Stand-in for DevExpress DevExpress.XtraEditors LookUpEdit, .Popup and .ViewInfo (not available here): an editor listing its DataSource rows by DisplayMember and keeping the ValueMember as EditValue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public partial class LookUpEdit : PopupBaseEdit
    {
        string searchText = string.Empty;
        IBindingList watched;

        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }
        internal LookUpEdit(RepositoryItemLookUpEdit item) : base(item) { }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                for (int i = 0; i < Properties.Count; i++)
                    if (Properties.GetRowDisplayText(i) == value) { EditValue = Properties.GetKeyAt(i); return; }
            }
        }

        protected virtual int FindItem(string text, bool partialSearch, int startIndex)
        {
            if (string.IsNullOrEmpty(text)) return -1;
            StringComparison cmp = Properties.CaseSensitiveSearch ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = Math.Max(0, startIndex); i < Properties.Count; i++)
            {
                string s = Properties.GetRowDisplayText(i);
                if (partialSearch ? s.StartsWith(text, cmp) : string.Equals(s, text, cmp)) return i;
            }
            return -1;
        }

        protected override PopupBaseForm CreatePopupForm() { return new PopupLookUpEditForm(this); }

        internal override void OnPropertiesChanged()
        {
            IBindingList l = Properties == null ? null : Properties.List as IBindingList;
            if (l != watched)
            {
                if (watched != null) watched.ListChanged -= ListChanged;
                watched = l;
                if (watched != null) watched.ListChanged += ListChanged;
            }
            base.OnPropertiesChanged();
        }

        void ListChanged(object sender, ListChangedEventArgs e) { UpdateDisplay(); }

        internal override void OnUserText(string text) { }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || IsReadOnly || (char.IsControl(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '\n')) return;
            PopupLookUpEditForm popup = PopupForm as PopupLookUpEditForm;
            if (!IsPopupOpen && Properties.SearchMode != SearchMode.AutoComplete && e.KeyChar != '\b' && e.KeyChar != '\n')
            {
                ShowPopup();
                popup = PopupForm as PopupLookUpEditForm;
            }
            if (IsPopupOpen && popup != null)
            {
                popup.IncrementalSearch(e.KeyChar, (ModifierKeys & Keys.Control) != 0, (ModifierKeys & Keys.Shift) != 0);
                e.Handled = true;
                return;
            }
            if (Properties.SearchMode != SearchMode.AutoComplete) return;
            KeyPressHelper helper = new KeyPressHelper(searchText, Properties.MaxLength);
            helper.ProcessChar(e.KeyChar);
            e.Handled = true;
            if (helper.Text.Length == 0) { searchText = string.Empty; return; }
            int index = FindItem(helper.Text, true, 0);
            if (index < 0) { if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play(); return; }
            searchText = helper.Text;
            SetEditValue(Properties.GetKeyAt(index), true);
            string shown = MaskBox.Text;
            bool prefix = shown.StartsWith(searchText, StringComparison.OrdinalIgnoreCase);
            MaskBox.Select(prefix ? searchText.Length : 0, prefix ? shown.Length - searchText.Length : shown.Length);
        }

        protected override void OnEnter(EventArgs e) { searchText = string.Empty; base.OnEnter(e); }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public partial class PopupLookUpEditForm : PopupBaseForm
    {
        readonly LookUpEdit edit;
        readonly VScrollBar scroll = new VScrollBar();
        readonly PopupLookUpEditFormViewInfo viewInfo;
        readonly LookUpListFilter filter;
        string searchText = string.Empty;
        int selectedIndex = -1;

        public PopupLookUpEditForm(LookUpEdit edit) : base(edit, null)
        {
            this.edit = edit;
            DoubleBuffered = true;
            filter = new LookUpListFilter(edit.Properties);
            viewInfo = new PopupLookUpEditFormViewInfo(this);
            scroll.Dock = DockStyle.Right;
            scroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scroll);
        }

        public new LookUpEdit OwnerEdit { get { return edit; } }
        public RepositoryItemLookUpEdit Properties { get { return edit.Properties; } }
        public PopupLookUpEditFormViewInfo ViewInfo { get { return viewInfo; } }
        public LookUpListFilter Filter { get { return filter; } }
        public bool CanSearchInPopup { get { return Properties.HeaderClickMode == HeaderClickMode.AutoSearch || Properties.SearchMode == SearchMode.OnlyInPopup; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = Math.Max(-1, Math.Min(filter.RowCount - 1, value));
                if (selectedIndex >= 0) ResultValue = Properties.GetKeyAt(filter.GetRecordIndex(selectedIndex));
                if (selectedIndex >= 0 && selectedIndex < scroll.Value) scroll.Value = selectedIndex;
                else if (selectedIndex >= scroll.Value + VisibleRows) scroll.Value = Math.Min(scroll.Maximum, selectedIndex - VisibleRows + 1);
                Invalidate();
            }
        }

        internal int TopIndex { get { return scroll.Value; } }
        internal int VisibleRows { get { return Math.Max(1, Math.Min(Properties.DropDownRows, filter.RowCount)); } }

        public override void ShowPopupForm()
        {
            filter.Refresh();
            viewInfo.Calc();
            scroll.Maximum = Math.Max(0, filter.RowCount - VisibleRows);
            scroll.LargeChange = 1;
            scroll.Visible = filter.RowCount > VisibleRows;
            int record = Properties.FindIndexByKey(edit.EditValue);
            selectedIndex = record < 0 ? -1 : filter.GetPosition(record);
            searchText = string.Empty;
            base.ShowPopupForm();
            SelectedIndex = selectedIndex;
        }

        internal override Size CalcSize() { return viewInfo.CalcSize(edit.Width, scroll.Width); }

        public void LayoutChanged() { viewInfo.Calc(); Invalidate(); }

        internal void IncrementalSearch(char keyChar, bool ctrl, bool shift)
        {
            if (keyChar == '\n' && !ctrl && !shift) { edit.ClosePopup(true); return; }
            if (CanSearchInPopup) DoIncrementalSearch(keyChar, ctrl, shift);
        }

        protected virtual bool DoIncrementalSearch(char keyChar, bool ctrl, bool shift)
        {
            if (!CanSearchInPopup) return false;
            KeyPressHelper helper = new KeyPressHelper(searchText, Properties.MaxLength);
            helper.ProcessChar(keyChar);
            LookUpColumnInfo column = viewInfo.AutoSearchHeader.Column;
            StringComparison cmp = Properties.CaseSensitiveSearch ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = 0; i < filter.RowCount; i++)
            {
                if (Convert.ToString(Properties.GetDataSourceValue(column, filter.GetRecordIndex(i))).StartsWith(helper.Text, cmp))
                {
                    searchText = helper.Text;
                    SelectedIndex = i;
                    break;
                }
            }
            return true;
        }

        internal override bool ProcessNavigationKey(Keys key)
        {
            int page = VisibleRows;
            switch (key)
            {
                case Keys.Down: SelectedIndex = selectedIndex + 1; return true;
                case Keys.Up: SelectedIndex = Math.Max(0, selectedIndex - 1); return true;
                case Keys.PageDown: SelectedIndex = selectedIndex + page; return true;
                case Keys.PageUp: SelectedIndex = Math.Max(0, selectedIndex - page); return true;
                default: return false;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && (!char.IsControl(e.KeyChar) || e.KeyChar == '\b' || e.KeyChar == '\n')) { IncrementalSearch(e.KeyChar, (ModifierKeys & Keys.Control) != 0, (ModifierKeys & Keys.Shift) != 0); e.Handled = true; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ProcessNavigationKey(e.KeyCode)) { e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            scroll.Value = Math.Max(0, Math.Min(scroll.Maximum, scroll.Value - Math.Sign(e.Delta) * 3));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            LookUpPopupHitTest hit = viewInfo.GetHitTest(e.Location);
            if (hit.HitType == LookUpPopupHitType.Row) SelectedIndex = hit.RowIndex;
            else if (hit.HitType == LookUpPopupHitType.Header && hit.Column != null)
            {
                if (Properties.HeaderClickMode == HeaderClickMode.AutoSearch) { viewInfo.AutoSearchHeader.Column = hit.Column; searchText = string.Empty; }
                else { filter.SortBy(hit.Column); SelectedIndex = filter.GetPosition(Properties.FindIndexByKey(ResultValue)); }
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && viewInfo.GetHitTest(e.Location).HitType == LookUpPopupHitType.Row) edit.ClosePopup(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            viewInfo.Paint(e.Graphics, selectedIndex);
        }
    }

    public partial class LookUpListFilter
    {
        readonly RepositoryItemLookUpEdit properties;
        List<int> order = new List<int>();
        internal LookUpListFilter(RepositoryItemLookUpEdit properties) { this.properties = properties; }

        public int RowCount { get { return order.Count; } }
        public int GetRecordIndex(int position) { return position < 0 || position >= order.Count ? -1 : order[position]; }
        internal int GetPosition(int record) { return order.IndexOf(record); }

        internal void Refresh()
        {
            order = new List<int>();
            for (int i = 0; i < properties.Count; i++) order.Add(i);
            LookUpColumnInfo sortColumn = null;
            foreach (LookUpColumnInfo c in properties.Columns) if (c.SortOrder != ColumnSortOrder.None) { sortColumn = c; break; }
            if (properties.SortColumnIndex >= 0 && properties.SortColumnIndex < properties.Columns.Count) sortColumn = properties.Columns[properties.SortColumnIndex];
            if (sortColumn != null) Sort(sortColumn, sortColumn.SortOrder != ColumnSortOrder.Descending);
        }

        internal void SortBy(LookUpColumnInfo column)
        {
            column.SortOrder = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            Sort(column, column.SortOrder == ColumnSortOrder.Ascending);
        }

        void Sort(LookUpColumnInfo column, bool ascending)
        {
            Comparer cmp = Comparer.Default;
            List<int> sorted = new List<int>(order);
            sorted.Sort(delegate(int a, int b)
            {
                object x = properties.GetDataSourceValue(column, a), y = properties.GetDataSourceValue(column, b);
                int r = x is IComparable && y != null && x.GetType() == y.GetType() ? cmp.Compare(x, y) : string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture);
                return r != 0 ? (ascending ? r : -r) : a.CompareTo(b);
            });
            order = sorted;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public enum LookUpPopupHitType { None, Header, Row, VScroll, Footer }

    public partial class LookUpPopupHitTest
    {
        internal LookUpPopupHitTest(LookUpPopupHitType type, int row, LookUpColumnInfo column) { HitType = type; RowIndex = row; Column = column; }
        public LookUpPopupHitType HitType { get; private set; }
        internal int RowIndex { get; private set; }
        internal LookUpColumnInfo Column { get; private set; }
    }

    public partial class LookUpColumnHeaderInfo
    {
        public LookUpColumnInfo Column { get; internal set; }
    }

    public partial class PopupLookUpEditFormViewInfo
    {
        readonly PopupLookUpEditForm form;
        readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();
        readonly List<int> widths = new List<int>();

        internal PopupLookUpEditFormViewInfo(PopupLookUpEditForm form) { this.form = form; AutoSearchHeader = new LookUpColumnHeaderInfo(); }

        public LookUpColumnHeaderInfo AutoSearchHeader { get; private set; }
        int RowHeight { get { return form.Font.Height + 4; } }
        int HeaderHeight { get { return form.Properties.ShowHeader ? RowHeight + 2 : 0; } }

        internal void Calc()
        {
            RepositoryItemLookUpEdit p = form.Properties;
            columns.Clear();
            foreach (LookUpColumnInfo c in p.Columns) if (c.Visible) columns.Add(c);
            // When the Columns collection is empty, this stub shows a single DisplayMember column.
            // DevExpress instead creates a column for each field of the data source.
            if (columns.Count == 0) columns.Add(new LookUpColumnInfo(p.DisplayMember, p.DisplayMember));
            if (AutoSearchHeader.Column == null || !columns.Contains(AutoSearchHeader.Column))
                AutoSearchHeader.Column = columns.Find(c => c.FieldName == p.DisplayMember) ?? columns[0];
            int available = form.ClientSize.Width - (form.Controls.Count > 0 && form.Controls[0].Visible ? form.Controls[0].Width : 0);
            int total = 0;
            foreach (LookUpColumnInfo c in columns) total += c.Width > 0 ? c.Width : 80;
            widths.Clear();
            foreach (LookUpColumnInfo c in columns) widths.Add(Math.Max(10, (c.Width > 0 ? c.Width : 80) * Math.Max(available, 1) / Math.Max(total, 1)));
        }

        internal Size CalcSize(int ownerWidth, int scrollWidth)
        {
            int total = 0;
            foreach (LookUpColumnInfo c in columns) total += c.Width > 0 ? c.Width : 80;
            return new Size(Math.Max(ownerWidth, total + scrollWidth), HeaderHeight + form.VisibleRows * RowHeight + 2);
        }

        public LookUpPopupHitTest GetHitTest(Point p)
        {
            if (form.Controls.Count > 0 && form.Controls[0].Visible && form.Controls[0].Bounds.Contains(p)) return new LookUpPopupHitTest(LookUpPopupHitType.VScroll, -1, null);
            if (p.Y < HeaderHeight) return new LookUpPopupHitTest(LookUpPopupHitType.Header, -1, ColumnAt(p.X));
            int row = form.TopIndex + (p.Y - HeaderHeight) / RowHeight;
            if (row < form.Filter.RowCount) return new LookUpPopupHitTest(LookUpPopupHitType.Row, row, ColumnAt(p.X));
            return new LookUpPopupHitTest(LookUpPopupHitType.None, -1, null);
        }

        LookUpColumnInfo ColumnAt(int x)
        {
            for (int i = 0; i < columns.Count; i++) { x -= widths[i]; if (x < 0) return columns[i]; }
            return null;
        }

        /// <summary>
        /// This stub draws headers, rows and the border with plain system colors and ControlPaint,
        /// unlike DevExpress, which paints the popup with the active skin.
        /// </summary>
        internal void Paint(Graphics g, int selected)
        {
            Calc();
            RepositoryItemLookUpEdit p = form.Properties;
            Font font = form.Font;
            int y = 0;
            if (p.ShowHeader)
            {
                int x = 0;
                for (int i = 0; i < columns.Count; i++)
                {
                    Rectangle r = new Rectangle(x, 0, widths[i], HeaderHeight);
                    ControlPaint.DrawButton(g, r, ButtonState.Normal);
                    Font f = columns[i] == AutoSearchHeader.Column && p.HeaderClickMode == HeaderClickMode.AutoSearch ? new Font(font, FontStyle.Bold) : font;
                    TextRenderer.DrawText(g, columns[i].Caption ?? columns[i].FieldName, f, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += widths[i];
                }
                y = HeaderHeight;
            }
            for (int row = form.TopIndex; row < form.Filter.RowCount && y < form.ClientSize.Height; row++, y += RowHeight)
            {
                bool sel = row == selected;
                int width = 0; foreach (int w in widths) width += w;
                if (sel) g.FillRectangle(SystemBrushes.Highlight, 0, y, width, RowHeight);
                int x = 0;
                for (int i = 0; i < columns.Count; i++)
                {
                    object v = p.GetDataSourceValue(columns[i], form.Filter.GetRecordIndex(row));
                    TextFormatFlags align = columns[i].Alignment == HorzAlignment.Far ? TextFormatFlags.Right : columns[i].Alignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                    TextRenderer.DrawText(g, columns[i].FormatInfo.Format(v), font, new Rectangle(x + 2, y, widths[i] - 4, RowHeight), sel ? SystemColors.HighlightText : SystemColors.WindowText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += widths[i];
                }
                if (p.ShowLines) g.DrawLine(SystemPens.ControlLight, 0, y + RowHeight - 1, width, y + RowHeight - 1);
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, form.ClientSize.Width - 1, form.ClientSize.Height - 1);
        }
    }

    public partial class BaseControlViewInfo
    {
    }

    public partial class BaseEditViewInfo : BaseControlViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        internal RepositoryItem Item { get; private set; }
    }

    public partial class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
        protected virtual bool AllowMaskBoxWhenDisabled { get { return false; } }
    }
}
