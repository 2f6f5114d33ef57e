// Stand-in for DevExpress DevExpress.XtraEditors (not available here): check, radio, progress, button, label and split controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public partial class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox();

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        internal CheckEdit(RepositoryItemCheckEdit item) : base(item)
        {
            box.Dock = DockStyle.Fill;
            box.CheckedChanged += delegate { if (box.Checked != Checked) SetEditValue(box.Checked, true); };
            box.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            Controls.Add(box);
            SetEditValue(false, true);
            OnPropertiesChanged();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public bool Checked { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }
        public CheckState CheckState { get { return EditValue == null ? CheckState.Indeterminate : Checked ? CheckState.Checked : CheckState.Unchecked; } set { EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked); } }
        public event EventHandler CheckedChanged;

        public override string Text { get { return Properties.Caption ?? string.Empty; } set { Properties.Caption = value; } }

        /// <summary>
        /// CheckedChanged is raised on every refresh in this stub, including when Checked or
        /// EditValue is set to the value it already holds, because SetEditValue refreshes on equal
        /// values too. DevExpress raises it only when the check state actually changes.
        /// </summary>
        internal override void UpdateDisplay()
        {
            if (box.Checked != Checked) box.Checked = Checked;
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }

        internal override void OnPropertiesChanged()
        {
            box.Text = Properties.Caption;
            box.AutoCheck = !IsReadOnly;
        }
    }

    public partial class RadioGroup : BaseEdit
    {
        public RadioGroup() : this(new RepositoryItemRadioGroup()) { }
        internal RadioGroup(RepositoryItemRadioGroup item) : base(item) { Size = new Size(100, 96); OnPropertiesChanged(); }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        public event EventHandler SelectedIndexChanged;
        int selectedIndex = -1;

        public int SelectedIndex
        {
            get { if (selectedIndex >= 0 && selectedIndex < Properties.Items.Count && Equals(Properties.Items[selectedIndex].Value, EditValue)) return selectedIndex; for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { selectedIndex = value; EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        internal override void OnPropertiesChanged()
        {
            Controls.Clear();
            int n = Properties.Items.Count;
            for (int i = 0; i < n; i++)
            {
                RadioButton b = new RadioButton();
                b.Text = Properties.Items[i].Description;
                b.Bounds = new Rectangle(4, 4 + i * Step(n), Width - 8, 20);
                b.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                b.AutoCheck = !IsReadOnly;
                int index = i;
                b.CheckedChanged += delegate { if (b.Checked) SelectedIndex = index; };
                b.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
                Controls.Add(b);
            }
            UpdateDisplay();
        }

        /// <summary>The items share the height the designer gives, as they do in DevExpress; they are laid out again when it changes.</summary>
        int Step(int n) { return Math.Max(16, (Height - 8) / Math.Max(n, 1)); }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            for (int i = 0; i < Controls.Count; i++) Controls[i].Top = 4 + i * Step(Controls.Count);
        }

        /// <summary>
        /// SelectedIndexChanged is raised on every refresh here, including when OnPropertiesChanged
        /// rebuilds the buttons or an equal value is set again. DevExpress raises it only when the
        /// selected index changes.
        /// </summary>
        internal override void UpdateDisplay()
        {
            int selected = SelectedIndex;
            for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == selected;
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }
    }

    public partial class MarqueeProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar();

        public MarqueeProgressBarControl() : base(new RepositoryItemMarqueeProgressBar())
        {
            bar.Style = ProgressBarStyle.Marquee;
            bar.Dock = DockStyle.Fill;
            Controls.Add(bar);
        }

        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
    }

    public partial class SimpleButton : Button
    {
        readonly ToolTip tip = new ToolTip();
        string toolTip;

        public SimpleButton() { LookAndFeel = new UserLookAndFeel(); Appearance = new AppearanceObject(); }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; tip.SetToolTip(this, value); } }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class DropDownButton : SimpleButton
    {
        public PopupMenu DropDownControl { get; set; }

        public void ShowDropDown()
        {
            if (DropDownControl != null) DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    public partial class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; LookAndFeel = new UserLookAndFeel(); Appearance = new AppearanceObject(); }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public partial class SplitGroupPanel : Panel
    {
        internal Splitter Splitter;
        public int MinSize { get { return Splitter.MinSize; } set { Splitter.MinSize = value; } }
    }

    public partial class SplitContainerControl : Panel, ISupportInitialize
    {
        readonly Splitter splitter = new Splitter();
        bool horizontal = true;
        SplitPanelVisibility visibility;

        public UserLookAndFeel LookAndFeel { get; private set; }

        public SplitContainerControl()
        {
            LookAndFeel = new UserLookAndFeel();
            Panel1 = new SplitGroupPanel(); Panel2 = new SplitGroupPanel();
            Panel1.Splitter = Panel2.Splitter = splitter;
            Panel2.Dock = DockStyle.Fill;
            Controls.Add(Panel2); Controls.Add(splitter); Controls.Add(Panel1);
            Layout();
        }

        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }
        /// <summary>
        /// FixedPanel is only stored and Layout never reads it. Panel1 keeps its size when the
        /// container resizes, whatever the value, whereas in DevExpress the panel chosen here keeps
        /// its size.
        /// </summary>
        public SplitFixedPanel FixedPanel { get; set; }
        public bool Horizontal { get { return horizontal; } set { horizontal = value; Layout(); } }
        public SplitPanelVisibility PanelVisibility { get { return visibility; } set { visibility = value; Layout(); } }
        public int SplitterPosition
        {
            get { return horizontal ? Panel1.Width : Panel1.Height; }
            set { if (horizontal) Panel1.Width = value; else Panel1.Height = value; }
        }

        new void Layout()
        {
            Panel1.Dock = splitter.Dock = horizontal ? DockStyle.Left : DockStyle.Top;
            Panel1.Visible = visibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = visibility != SplitPanelVisibility.Panel1;
            splitter.Visible = visibility == SplitPanelVisibility.Both;
            if (visibility == SplitPanelVisibility.Panel1) Panel1.Dock = DockStyle.Fill;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
