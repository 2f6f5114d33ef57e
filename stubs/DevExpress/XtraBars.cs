// Stand-in for DevExpress DevExpress.XtraBars (not available here): bar items shown through a context menu that raise ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class BarItem : Component
    {
        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public event ItemClickEventHandler ItemClick;
        public BarItem() { Enabled = true; }
        internal void PerformClick() { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); }
    }

    public partial class BarButtonItem : BarItem
    {
    }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public partial class LinksInfo : CollectionBase
    {
        public void Add(LinkPersistInfo info) { List.Add(info); }
    }

    public partial class BarItems : CollectionBase
    {
        public BarItem this[int index] { get { return (BarItem)List[index]; } }
        public void Add(BarItem item) { List.Add(item); }
    }

    public partial class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; }
    }

    public partial class BarDockControls : CollectionBase
    {
        public void Add(BarDockControl control) { List.Add(control); }
    }

    public partial class Bar
    {
        public bool Visible { get; set; }
    }

    public partial class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarItems(); DockControls = new BarDockControls(); }
        public BarManager(IContainer container) : this() { container.Add(this); }
        public BarItems Items { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public Bar MainMenu { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { LinksPersistInfo = new LinksInfo(); }
        public PopupMenu(IContainer container) : this() { container.Add(this); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public event CancelEventHandler BeforePopup;

        public void ShowPopup(Point screenPoint)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null) BeforePopup(this, e);
            if (e.Cancel) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                BarItem item = info.Item;
                ToolStripItem mi = menu.Items.Add(item.Caption);
                mi.Enabled = item.Enabled;
                mi.Click += delegate { item.PerformClick(); };
            }
            menu.Closed += delegate { menu.BeginInvoke((MethodInvoker)menu.Dispose); };
            menu.Show(screenPoint);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
