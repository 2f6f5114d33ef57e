// Stand-in for DevExpress DevExpress.XtraTreeList (not available here): TreeList builds its nodes from the DataSource
// rows by KeyFieldName/ParentFieldName (or from AppendNode) and shows them, with the visible columns' texts, in a TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : UserControl, ISupportInitialize
    {
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
        readonly Dictionary<TreeNode, TreeListNode> byTreeNode = new Dictionary<TreeNode, TreeListNode>();
        object dataSource;
        IList list;
        PropertyDescriptorCollection props;
        TreeListNode focused;
        bool syncing;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            KeyFieldName = "ID"; ParentFieldName = "ParentID";
            tree.AfterSelect += (s, e) => { TreeListNode n; if (!syncing && byTreeNode.TryGetValue(e.Node, out n)) FocusedNode = n; };
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.MouseDown += (s, e) => OnMouseDown(e);
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.AfterExpand += (s, e) => byTreeNode[e.Node].expanded = true;
            tree.AfterCollapse += (s, e) => byTreeNode[e.Node].expanded = false;
            Controls.Add(tree);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        /// <summary>
        /// Both options are stored but never read here, unlike DevExpress, where they change how
        /// selected rows are marked.
        /// </summary>
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        /// <summary>
        /// Stored only: nothing here draws or moves a focused cell as DevExpress does.
        /// </summary>
        public TreeListColumn FocusedColumn { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (list is IBindingList) ((IBindingList)list).ListChanged -= OnListChanged;
                dataSource = value;
                list = value == null ? null : ListBindingHelper.GetList(value) as IList;
                if (list is IBindingList) ((IBindingList)list).ListChanged += OnListChanged;
                LoadNodes();
            }
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemChanged) LoadNodes(); else RefreshTexts(Nodes); }

        bool initializing;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; LoadNodes(); }

        internal void LoadNodes()
        {
            if (initializing) return;
            Nodes.Clear();
            props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list != null)
            {
                var key = props.Find(KeyFieldName ?? "", true);
                var parent = string.IsNullOrEmpty(ParentFieldName) ? null : props.Find(ParentFieldName, true);
                var nodes = list.Cast<object>().Select(r => new TreeListNode(this, r)).ToList();
                var byKey = new Dictionary<object, TreeListNode>();
                if (key != null) foreach (var n in nodes) { var k = key.GetValue(n.record); if (k != null && !byKey.ContainsKey(k)) byKey[k] = n; }
                foreach (var n in nodes)
                {
                    object p = parent?.GetValue(n.record);
                    TreeListNode owner;
                    if (p != null && byKey.TryGetValue(p, out owner) && owner != n) owner.Nodes.Add(n); else Nodes.Add(n);
                }
            }
            Rebuild();
        }

        internal object GetValue(TreeListNode node, string fieldName)
        {
            var p = props?.Find(fieldName ?? "", true) ?? (node.record == null ? null : TypeDescriptor.GetProperties(node.record).Find(fieldName ?? "", true));
            return p?.GetValue(node.record);
        }
        internal string DisplayText(TreeListNode node, TreeListColumn column)
        {
            object v = GetValue(node, column.FieldName);
            return v == null ? "" : column.Format.Format(v);
        }
        /// <summary>
        /// Each node shows its visible columns' texts joined into one TreeView line in VisibleIndex
        /// order, without the column headers and cell grid of DevExpress's TreeList.
        /// </summary>
        string NodeText(TreeListNode n)
        {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            return string.Join("  |  ", cols.Select(c => DisplayText(n, c)));
        }

        void Rebuild()
        {
            syncing = true;
            tree.BeginUpdate();
            tree.Nodes.Clear(); byTreeNode.Clear();
            Action<TreeNodeCollection, TreeListNodes> add = null;
            add = (into, nodes) =>
            {
                foreach (var n in nodes)
                {
                    n.view = new TreeNode(NodeText(n));
                    byTreeNode[n.view] = n;
                    into.Add(n.view);
                    add(n.view.Nodes, n.Nodes);
                    if (n.expanded) n.view.Expand();
                }
            };
            add(tree.Nodes, Nodes);
            tree.EndUpdate();
            syncing = false;
            if (focused != null && focused.view == null) focused = null;
            FocusedNode = focused ?? (Nodes.Count > 0 ? Nodes[0] : null);
        }

        void RefreshTexts(TreeListNodes nodes)
        {
            foreach (var n in nodes) { if (n.view != null) n.view.Text = NodeText(n); RefreshTexts(n.Nodes); }
        }

        internal void ShowExpanded(TreeListNode node) { if (node.view != null) { if (node.expanded) node.view.Expand(); else node.view.Collapse(); } }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set
            {
                if (value == focused && (value == null || tree.SelectedNode == value.view)) return;
                focused = value;
                syncing = true;
                tree.SelectedNode = value?.view;
                syncing = false;
            }
        }
        /// <summary>
        /// Holds at most the focused node, while DevExpress returns every selected node when
        /// multiple selection is on.
        /// </summary>
        public TreeListMultiSelection Selection { get { var s = new TreeListMultiSelection(); if (focused != null) s.Add(focused); return s; } }
        public void MakeNodeVisible(TreeListNode node) { node?.view?.EnsureVisible(); }
        static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes) { return nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes))); }

        public object GetDataRecordByNode(TreeListNode node) { return node?.record; }
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            return keyID == null ? null : AllNodes(Nodes).FirstOrDefault(n => Equals(GetValue(n, KeyFieldName), keyID));
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var tn = tree.GetNodeAt(tree.PointToClient(PointToScreen(point)));
            return new TreeListHitInfo { Node = tn == null ? null : byTreeNode[tn] };
        }
    }

    public partial class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
    }

    public partial class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public partial class TreeListMultiSelection : List<TreeListNode> { }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        internal readonly object record;
        internal TreeNode view;
        internal bool expanded;
        internal TreeListNode(TreeList owner, object record) { TreeList = owner; this.record = record; Nodes = new TreeListNodes(owner, this); }
        public TreeList TreeList { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; TreeList.ShowExpanded(this); }
        }
        public string GetDisplayText(TreeListColumn column) { return TreeList.DisplayText(this, column); }
        public string GetDisplayText(string fieldName)
        {
            return TreeList.DisplayText(this, TreeList.Columns.ColumnByFieldName(fieldName) ?? new TreeListColumn { FieldName = fieldName });
        }
    }

    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> items = new List<TreeListNode>();
        readonly TreeListNode owner;
        internal TreeListNodes(TreeList tree, TreeListNode owner) { TreeList = tree; this.owner = owner; }
        public TreeList TreeList { get; private set; }
        public int Count { get { return items.Count; } }
        public TreeListNode this[int index] { get { return items[index]; } }
        internal void Add(TreeListNode node) { node.ParentNode = owner; items.Add(node); }
        internal void Clear() { items.Clear(); }
        public IEnumerator<TreeListNode> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn : Component
    {
        int visibleIndex = -1;
        public TreeListColumn() { Caption = ""; FieldName = ""; Width = 75; }
        internal TreeList Owner;
        public string Name { get; set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Width is kept but never used to lay out text here.
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// No sorting follows from this here, unlike DevExpress, which orders sibling nodes by the
        /// column.
        /// </summary>
        public SortOrder SortOrder { get; set; }
        public DevExpress.Utils.FormatInfo Format { get; } = new DevExpress.Utils.FormatInfo();
        /// <summary>
        /// This stub has no cell editing, so AllowEdit and ReadOnly have no effect.
        /// </summary>
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) visibleIndex = value ? (Owner == null ? 0 : Owner.Columns.Max(c => c.visibleIndex) + 1) : -1; }
        }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; } }
    }

    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
    }

    public partial class TreeListColumnCollection : List<TreeListColumn>
    {
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        public new void AddRange(IEnumerable<TreeListColumn> columns) { foreach (var c in columns) { c.Owner = owner; Add(c); } owner.LoadNodes(); }
    }
}
