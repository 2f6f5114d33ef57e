// Stand-in for DevExpress DevExpress.XtraEditors popup editors and .Popup (not available here): drop-down editors whose popup is a borderless WinForms form.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract partial class PopupBaseEdit : ButtonEdit
    {
        PopupBaseForm popup;

        internal PopupBaseEdit(RepositoryItemPopupBase item) : base(item) { }

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        public event EventHandler Popup { add { Properties.Popup += value; } remove { Properties.Popup -= value; } }
        public event CancelEventHandler QueryPopUp { add { Properties.QueryPopUp += value; } remove { Properties.QueryPopUp -= value; } }

        internal bool IsPopupOpen { get { return popup != null && popup.Visible; } }
        internal PopupBaseForm PopupForm { get { return popup; } }

        protected abstract PopupBaseForm CreatePopupForm();

        public void ShowPopup()
        {
            if (IsPopupOpen || IsReadOnly || !Enabled || !Properties.RaiseQueryPopUp(this)) return;
            if (popup == null || popup.IsDisposed) popup = CreatePopupForm();
            if (popup == null) return;
            Properties.ActiveEditor = this;
            popup.ShowPopupForm();
            Properties.RaisePopup(this);
        }

        public void ClosePopup() { ClosePopup(true); }

        internal void ClosePopup(bool accept)
        {
            if (!IsPopupOpen) return;
            popup.HidePopupForm();
            if (accept) AcceptPopupValue(popup.ResultValue);
            Form f = FindForm();
            if (f != null) f.Activate();
            if (MaskBox.Visible) MaskBox.Focus(); else Focus();
        }

        internal virtual void AcceptPopupValue(object value) { SetEditValue(value, true); }

        internal override void OnButtonPressed(EditorButton button)
        {
            // The first button opens the popup, whatever its kind (the callers' own handlers take the other buttons).
            if (Properties.Buttons.IndexOf(button) == 0)
            {
                if (IsPopupOpen) ClosePopup(false); else ShowPopup();
            }
            base.OnButtonPressed(button);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if ((e.Alt && e.KeyCode == Keys.Down) || e.KeyCode == Keys.F4) { if (IsPopupOpen) ClosePopup(true); else ShowPopup(); e.Handled = true; }
            else if (IsPopupOpen)
            {
                if (e.KeyCode == Keys.Escape) { ClosePopup(false); e.Handled = true; }
                else if (e.KeyCode == Keys.Enter && !e.Control && !e.Shift) { ClosePopup(true); e.Handled = true; }
                else e.Handled = popup.ProcessNavigationKey(e.KeyCode);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            if (IsPopupOpen && Properties.CloseOnLostFocus && !popup.ContainsFocus) ClosePopup(false);
            base.OnLeave(e);
        }
    }

    public partial class DateEdit : PopupBaseEdit
    {
        static readonly string[] Formats = { "dd/MM/yyyy", "dd/MM/yy", "dd.MM.yyyy", "dd.MM.yy", "d" };

        public DateEdit() : this(new RepositoryItemDateEdit()) { }
        internal DateEdit(RepositoryItemDateEdit item) : base(item) { }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        internal override object ParseText(string text)
        {
            DateTime d;
            if (DateTime.TryParseExact(text, Formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return text.Trim().Length == 0 || !(EditValue is DateTime) ? null : EditValue;
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            // The popup here is a WinForms MonthCalendar that accepts and closes on the first date
            // picked and yields only the date part, in place of the DevExpress calendar popup.
            MonthCalendar c = new MonthCalendar();
            c.MaxSelectionCount = 1;
            PopupBaseForm f = new PopupBaseForm(this, c);
            if (EditValue is DateTime) c.SetDate((DateTime)EditValue);
            c.DateSelected += delegate { f.ResultValue = c.SelectionStart.Date; ClosePopup(true); };
            return f;
        }
    }

    public partial class CalcEdit : PopupBaseEdit
    {
        public CalcEdit() : this(new RepositoryItemCalcEdit()) { }
        internal CalcEdit(RepositoryItemCalcEdit item) : base(item) { Properties.Mask.MaskType = Mask.MaskType.Numeric; SetEditValue(0m, true); }

        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        /// <summary>
        /// The popup here is a plain WinForms NumericUpDown with two decimal places, whose value
        /// becomes the result as it changes, unlike the DevExpress CalcEdit, whose popup is a
        /// calculator.
        /// </summary>
        protected override PopupBaseForm CreatePopupForm()
        {
            NumericUpDown n = new NumericUpDown();
            n.DecimalPlaces = 2; n.Maximum = decimal.MaxValue; n.Minimum = decimal.MinValue;
            if (EditValue is decimal) n.Value = (decimal)EditValue;
            PopupBaseForm f = new PopupBaseForm(this, n);
            n.ValueChanged += delegate { f.ResultValue = n.Value; };
            f.ResultValue = EditValue;
            return f;
        }
    }

    public partial class SpinEdit : ButtonEdit
    {
        internal SpinEdit(RepositoryItemSpinEdit item) : base(item)
        {
            Properties.Mask.MaskType = Mask.MaskType.Numeric;
            if (Properties.Buttons.Count == 1 && Properties.Buttons[0].Kind == ButtonPredefines.Ellipsis)
            {
                Properties.Buttons[0].Kind = ButtonPredefines.Up;
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Down));
            }
        }

        internal override void OnButtonPressed(EditorButton button)
        {
            // Each Up or Down press moves the value by exactly 1 with no lower or upper bound,
            // unlike DevExpress, where the step comes from Properties.Increment and the MinValue
            // and MaxValue settings limit the result.
            if (!IsReadOnly && (button.Kind == ButtonPredefines.Up || button.Kind == ButtonPredefines.Down))
                SetEditValue(Convert.ToDecimal(EditValue ?? 0m) + (button.Kind == ButtonPredefines.Up ? 1 : -1), true);
            base.OnButtonPressed(button);
        }
    }

    public partial class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItemComboBox item) : base(item) { }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            ListBox list = new ListBox();
            foreach (object o in Properties.Items) list.Items.Add(o);
            list.SelectedIndex = SelectedIndex;
            PopupBaseForm f = new PopupBaseForm(this, list);
            f.ResultValue = EditValue;
            list.Height = Math.Min(8, Math.Max(1, list.Items.Count)) * list.ItemHeight + 4;
            list.MouseClick += delegate { if (list.SelectedIndex >= 0) { f.ResultValue = list.SelectedItem; ClosePopup(true); } };
            list.SelectedIndexChanged += delegate { if (list.SelectedIndex >= 0) f.ResultValue = list.SelectedItem; };
            f.NavigationTarget = list;
            return f;
        }
    }

    public partial class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }
        internal PopupContainerEdit(RepositoryItemPopupContainerEdit item) : base(item) { }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
        public event QueryDisplayTextEventHandler QueryDisplayText { add { Properties.QueryDisplayText += value; } remove { Properties.QueryDisplayText -= value; } }
        public event QueryResultValueEventHandler QueryResultValue { add { Properties.QueryResultValue += value; } remove { Properties.QueryResultValue -= value; } }

        protected override PopupBaseForm CreatePopupForm()
        {
            PopupContainerControl c = Properties.PopupControl;
            if (c == null) return null;
            c.OwnerEdit = this;
            return new PopupBaseForm(this, c);
        }

        internal override void AcceptPopupValue(object value)
        {
            SetEditValue(Properties.RaiseQueryResultValue(this, EditValue), true);
        }

        /// <summary>While the popup is open, typed keys belong to it, not to the editor's text.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (IsPopupOpen) e.Handled = true;
        }
    }

    public partial class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl() { Visible = false; BorderStyle = BorderStyle.FixedSingle; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit() : this(new RepositoryItemCheckedComboBoxEdit()) { }
        internal CheckedComboBoxEdit(RepositoryItemCheckedComboBoxEdit item) : base(item) { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }

        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        internal override void UpdateDisplay()
        {
            if (Properties == null) return;
            string values = string.Empty;
            foreach (CheckedListBoxItem i in Properties.Items)
                if (i.CheckState == CheckState.Checked) values += (values.Length > 0 ? ", " : string.Empty) + i;
            SetEditValue(values, false);
            MaskBox.Text = values;
        }

        internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); UpdateDisplay(); }

        protected override PopupBaseForm CreatePopupForm()
        {
            CheckedListBox list = new CheckedListBox();
            list.CheckOnClick = true;
            string all = !string.IsNullOrEmpty(Properties.ShowAllItemCaption) ? Properties.ShowAllItemCaption : Properties.SelectAllItemCaption;
            list.Items.Add(all);
            bool allChecked = Properties.Items.Count > 0;
            foreach (CheckedListBoxItem i in Properties.Items) { list.Items.Add(i, i.CheckState); allChecked &= i.CheckState == CheckState.Checked; }
            list.SetItemChecked(0, allChecked);
            list.Height = Math.Min(10, list.Items.Count) * list.ItemHeight + 6;
            list.ItemCheck += delegate(object s, ItemCheckEventArgs e)
            {
                if (e.Index != 0) { if (!((CheckedListBoxItem)list.Items[e.Index]).Enabled) e.NewValue = e.CurrentValue; return; }
                BeginInvoke((MethodInvoker)delegate { for (int i = 1; i < list.Items.Count; i++) list.SetItemCheckState(i, e.NewValue); });
            };
            PopupBaseForm f = new PopupBaseForm(this, list);
            f.Closing += delegate
            {
                for (int i = 1; i < list.Items.Count; i++) ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
                UpdateDisplay();
            };
            f.NavigationTarget = list;
            return f;
        }

        internal override void AcceptPopupValue(object value) { }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public partial class PopupBaseForm : Form, IMessageFilter
    {
        readonly PopupBaseEdit owner;
        readonly Control content;
        Control contentParent;

        internal PopupBaseForm(PopupBaseEdit owner, Control content)
        {
            this.owner = owner;
            this.content = content;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            ResultValue = owner.EditValue;
        }

        internal object ResultValue { get; set; }
        internal Control NavigationTarget { get; set; }
        internal event EventHandler Closing;
        protected override bool ShowWithoutActivation { get { return true; } }

        public virtual void ShowPopupForm()
        {
            Size size = CalcSize();
            if (content != null)
            {
                contentParent = content.Parent;
                content.Parent = this;
                content.Dock = DockStyle.Fill;
                content.Visible = true;
                size = new Size(Math.Max(owner.Width, content.Width), content.Height);
            }
            Size min = owner.Properties.PopupFormMinSize;
            ClientSize = new Size(Math.Max(size.Width, min.Width), Math.Max(size.Height, min.Height));
            Point p = owner.PointToScreen(new Point(0, owner.Height));
            Rectangle screen = Screen.FromControl(owner).WorkingArea;
            if (p.Y + Height > screen.Bottom) p.Y = owner.PointToScreen(Point.Empty).Y - Height;
            Location = p;
            Application.AddMessageFilter(this);
            Show(owner.FindForm());
        }

        internal virtual Size CalcSize() { return new Size(owner.Width, 150); }

        internal void HidePopupForm()
        {
            Application.RemoveMessageFilter(this);
            if (Closing != null) Closing(this, EventArgs.Empty);
            Hide();
            if (content != null && contentParent != null)
            {
                content.Visible = false;
                content.Dock = DockStyle.None;
                content.Parent = contentParent;
            }
        }

        internal virtual bool ProcessNavigationKey(Keys key)
        {
            ListBox list = NavigationTarget as ListBox;
            if (list == null || list.Items.Count == 0) return false;
            int i = list.SelectedIndex;
            if (key == Keys.Down) i = Math.Min(list.Items.Count - 1, i + 1);
            else if (key == Keys.Up) i = Math.Max(0, i - 1);
            else return false;
            list.SelectedIndex = i;
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { owner.ClosePopup(false); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && !(owner is PopupContainerEdit) && !(ActiveControl is TextBoxBase) && !(ActiveControl is ButtonBase)) { owner.ClosePopup(true); e.Handled = true; }
            base.OnKeyDown(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (Visible && owner.Properties.CloseOnOuterMouseClick) owner.ClosePopup(false);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if ((m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207) && Visible && owner.Properties.CloseOnOuterMouseClick)
            {
                Control c = Control.FromChildHandle(m.HWnd);
                if (c == null || (c.FindForm() != this && !owner.Contains(c) && c != owner))
                    BeginInvoke((MethodInvoker)delegate { owner.ClosePopup(false); });
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }
    }
}
