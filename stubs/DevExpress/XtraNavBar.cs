// Stand-in for DevExpress DevExpress.XtraNavBar (not available here): a panel of collapsible groups whose item links raise LinkClicked.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public partial class NavElement : Component
    {
        bool visible = true;
        internal NavBarControl Owner;
        public NavElement() { Appearance = new AppearanceObject(); }
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Image SmallImage { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        internal void Changed() { if (Owner != null) Owner.Rebuild(); }
    }

    public partial class NavBarItem : NavElement
    {
        public event NavBarLinkEventHandler LinkClicked;
        internal void RaiseLinkClicked(NavBarItemLink link) { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link)); }
    }

    public partial class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
        public bool Visible { get { return Item.Visible; } }
    }

    public partial class NavLinkCollection : CollectionBase
    {
        /// <summary>
        /// Links added here set no owner and call no Rebuild, so they appear only when the bar
        /// rebuilds for another reason; DevExpress refreshes the bar when its link collections
        /// change.
        /// </summary>
        public void AddRange(NavBarItemLink[] links) { foreach (NavBarItemLink l in links) List.Add(l); }
    }

    public partial class NavBarGroup : NavElement
    {
        bool expanded;
        public NavBarGroup() { ItemLinks = new NavLinkCollection(); AppearanceBackground = new AppearanceObject(); }
        public AppearanceObject AppearanceBackground { get; private set; }
        public NavLinkCollection ItemLinks { get; private set; }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
    }

    public partial class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public partial class NavElementCollection : CollectionBase
    {
        readonly NavBarControl owner;
        internal NavElementCollection(NavBarControl owner) { this.owner = owner; }
        internal void AddCore(NavElement e) { e.Owner = owner; List.Add(e); owner.Rebuild(); }
    }

    public partial class NavGroupCollection : NavElementCollection
    {
        internal NavGroupCollection(NavBarControl owner) : base(owner) { }
        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup g in groups) AddCore(g); }
    }

    public partial class NavItemCollection : NavElementCollection
    {
        internal NavItemCollection(NavBarControl owner) : base(owner) { }
        public void AddRange(NavBarItem[] items) { foreach (NavBarItem i in items) AddCore(i); }
    }

    public partial class NavPaneOptions
    {
        public ExpandButtonMode ExpandButtonMode { get; set; }
        public int ExpandedWidth { get; set; }
    }

    public partial class NavBarAppearances
    {
        public NavBarAppearances() { Background = new AppearanceObject(); GroupHeader = new AppearanceObject(); }
        public AppearanceObject Background { get; private set; }
        public AppearanceObject GroupHeader { get; private set; }
    }

    public partial class NavBarControl : Panel, ISupportInitialize
    {
        bool pending, initializing;

        public NavBarControl()
        {
            AutoScroll = true;
            Groups = new NavGroupCollection(this);
            Items = new NavItemCollection(this);
            OptionsNavPane = new NavPaneOptions();
            Appearance = new NavBarAppearances();
        }

        public NavGroupCollection Groups { get; private set; }
        public NavItemCollection Items { get; private set; }
        public NavBarGroup ActiveGroup { get; set; }
        public NavPaneOptions OptionsNavPane { get; private set; }
        public NavBarAppearances Appearance { get; private set; }
        public string ContentButtonHint { get; set; }
        public SkinExplorerBarViewInfoRegistrator View { get; set; }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }

        internal void Rebuild()
        {
            if (pending || initializing) return;
            pending = true;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)BuildControls);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (pending) BeginInvoke((MethodInvoker)BuildControls);
        }

        /// <summary>
        /// Builds one Button per visible group and one LinkLabel per visible link of an expanded
        /// group as child controls, stacked in a plain list. View, ActiveGroup, OptionsNavPane and
        /// the Appearance objects are never read here, whereas DevExpress draws the bar itself in
        /// the style its View selects.
        /// </summary>
        void BuildControls()
        {
            pending = false;
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            int y = 0, width = ClientSize.Width;
            foreach (NavBarGroup g in Groups)
            {
                if (!g.Visible) continue;
                Button header = new Button();
                header.Text = g.Caption;
                header.Image = g.SmallImage;
                header.ImageAlign = ContentAlignment.MiddleLeft;
                header.TextAlign = ContentAlignment.MiddleCenter;
                header.Font = new Font(Font, FontStyle.Bold);
                header.Bounds = new Rectangle(0, y, width, 26);
                header.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                NavBarGroup group = g;
                header.Click += delegate { group.Expanded = !group.Expanded; };
                Controls.Add(header);
                y += header.Height + 2;
                if (!g.Expanded) continue;
                foreach (NavBarItemLink link in g.ItemLinks)
                {
                    if (!link.Visible) continue;
                    LinkLabel label = new LinkLabel();
                    label.Text = link.Item.Caption;
                    label.Bounds = new Rectangle(12, y, width - 16, 20);
                    label.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                    NavBarItemLink clicked = link;
                    label.LinkClicked += delegate { clicked.Item.RaiseLinkClicked(clicked); };
                    Controls.Add(label);
                    y += label.Height + 2;
                }
                y += 4;
            }
            ResumeLayout();
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public partial class SkinExplorerBarViewInfoRegistrator
    {
    }
}
