// Stand-in for DevExpress DevExpress.XtraTab (not available here): a WinForms TabControl with hideable pages and a close button on the active tab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders }

    public partial class XtraTabPage : TabPage
    {
        bool pageVisible = true, pageEnabled = true;
        internal XtraTabControl Owner;

        // Starts screen-sized: a view docked in a page before the page joins its control would otherwise be squeezed
        // to TabPage's 200x100 first, and Mono then re-anchors its grids and buttons from the squeezed sizes.
        public XtraTabPage() { Size = SystemInformation.WorkingArea.Size; }

        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; if (Owner != null) Owner.SyncPages(); } }
        public bool PageEnabled { get { return pageEnabled; } set { pageEnabled = value; Enabled = value; } }
    }

    public partial class XtraTabPageCollection : IEnumerable
    {
        readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> Pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count { get { return Pages.Count; } }
        public XtraTabPage this[int index] { get { return Pages[index]; } }
        public void Add(XtraTabPage page) { page.Owner = owner; Pages.Add(page); owner.SyncPages(); }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) { p.Owner = owner; Pages.Add(p); } owner.SyncPages(); }
        public void Remove(XtraTabPage page) { Pages.Remove(page); page.Owner = null; owner.SyncPages(); }
        public IEnumerator GetEnumerator() { return Pages.ToArray().GetEnumerator(); }
    }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;
        bool syncing;
        ClosePageButtonShowMode closeMode;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); LookAndFeel = new UserLookAndFeel(); }

        public new XtraTabPageCollection TabPages { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event EventHandler CloseButtonClick;

        public XtraTabPage SelectedTabPage { get { return (XtraTabPage)SelectedTab; } set { if (value != null && value.PageVisible) SelectedTab = value; } }
        public int SelectedTabPageIndex { get { return SelectedTabPage == null ? -1 : TabPages.Pages.IndexOf(SelectedTabPage); } }

        public DevExpress.Utils.DefaultBoolean ShowTabHeader
        {
            // Gives Default rather than a True that was set, unlike DevExpress, where this
            // property returns the value stored.
            get { return SizeMode == TabSizeMode.Fixed ? DevExpress.Utils.DefaultBoolean.False : DevExpress.Utils.DefaultBoolean.Default; }
            set { bool show = value != DevExpress.Utils.DefaultBoolean.False; Appearance = show ? TabAppearance.Normal : TabAppearance.FlatButtons; ItemSize = show ? Size.Empty : new Size(0, 1); SizeMode = show ? TabSizeMode.Normal : TabSizeMode.Fixed; }
        }

        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return closeMode; }
            set { closeMode = value; DrawMode = value == ClosePageButtonShowMode.Default ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed; Padding = new Point(value == ClosePageButtonShowMode.Default ? 6 : 14, 3); }
        }

        internal void SyncPages()
        {
            XtraTabPage selected = SelectedTabPage;
            syncing = true;
            try
            {
                List<TabPage> shown = new List<TabPage>();
                foreach (XtraTabPage p in TabPages.Pages) if (p.PageVisible) shown.Add(p);
                // A focused page being removed would be repainted mid-removal under Mono: move the focus first.
                if (SelectedTab != null && !shown.Contains(SelectedTab)) Focus();
                for (int i = base.TabPages.Count - 1; i >= 0; i--) if (!shown.Contains(base.TabPages[i])) base.TabPages.RemoveAt(i);
                for (int i = 0; i < shown.Count; i++)
                    if (i >= base.TabPages.Count || base.TabPages[i] != shown[i]) { base.TabPages.Remove(shown[i]); base.TabPages.Insert(i, shown[i]); }
                if (selected != null && shown.Contains(selected)) SelectedTab = selected;
            }
            finally { syncing = false; }
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing || SelectedTabPage == previous) return;
            XtraTabPage prev = previous;
            previous = SelectedTabPage;
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, previous));
        }

        Rectangle CloseBox(int index)
        {
            Rectangle r = GetTabRect(index);
            return new Rectangle(r.Right - 14, r.Top + (r.Height - 10) / 2, 10, 10);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            Rectangle r = GetTabRect(e.Index);
            TextRenderer.DrawText(e.Graphics, base.TabPages[e.Index].Text, Font, new Rectangle(r.X + 2, r.Y, r.Width - 16, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (e.Index == SelectedIndex || closeMode == ClosePageButtonShowMode.InAllTabPageHeaders)
                TextRenderer.DrawText(e.Graphics, "\u00D7", Font, CloseBox(e.Index), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the selected tab's close box is hit-tested, even when InAllTabPageHeaders draws
            // a box on every tab. The event also carries plain EventArgs rather than the
            // DevExpress ClosePageButtonEventArgs that names the page.
            if (closeMode != ClosePageButtonShowMode.Default && SelectedIndex >= 0 && CloseBox(SelectedIndex).Contains(e.Location) && CloseButtonClick != null)
                CloseButtonClick(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
