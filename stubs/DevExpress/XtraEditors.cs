// Stand-in for DevExpress DevExpress.XtraEditors (not available here): WinForms-backed editors that keep EditValue and raise the editor events.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public partial class BaseEdit : Control
    {
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel) properties.RaiseValidating(this, e);
        }

        readonly RepositoryItem properties;
        object editValue;
        string toolTip;
        readonly ToolTip tip = new ToolTip();

        internal BaseEdit(RepositoryItem item)
        {
            properties = item;
            properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
            SetStyle(ControlStyles.Selectable, true);
            Size = new Size(100, 20);
            // An empty editor reads and writes null, as on .NET; Mono's bindings use DBNull, which a nullable property refuses.
            // Text the bound type cannot take leaves the value as it was, as on .NET; Mono's bindings throw (the program then closes).
            DataBindings.CollectionChanged += delegate(object sender, CollectionChangeEventArgs e)
            {
                Binding binding = e.Element as Binding;
                if (binding == null || e.Action != CollectionChangeAction.Add) return;
                binding.DataSourceNullValue = null;
                binding.Parse += delegate(object s, ConvertEventArgs a)
                {
                    if (!(a.Value is string) || a.DesiredType == null || a.DesiredType == typeof(string) || a.DesiredType == typeof(object)) return;
                    try { TypeDescriptor.GetConverter(a.DesiredType).ConvertFrom(a.Value); }
                    catch (Exception)
                    {
                        BindingManagerBase m = binding.BindingManagerBase;
                        a.Value = m.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true).GetValue(m.Current);
                    }
                };
            };
            InitializeDefault();
        }

        public RepositoryItem Properties { get { return properties; } }
        public bool EnterMoveNextControl { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; tip.SetToolTip(this, value); } }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true, false); }
        }

        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { properties.EditValueChanging += value; } remove { properties.EditValueChanging -= value; } }
        public event ConvertEditValueEventHandler ParseEditValue { add { properties.ParseEditValue += value; } remove { properties.ParseEditValue -= value; } }

        protected virtual void InitializeDefault() { }

        internal bool SetEditValue(object value, bool refresh, bool byUser = true)
        {
            if (value is DBNull) value = null;
            if (Equals(value, editValue)) { if (refresh) UpdateDisplay(); return true; }
            ChangingEventArgs e = new ChangingEventArgs(editValue, value);
            if (byUser) properties.RaiseEditValueChanging(this, e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            editValue = e.NewValue;
            if (refresh) UpdateDisplay();
            properties.RaiseEditValueChanged(this);
            return true;
        }

        internal virtual void UpdateDisplay() { Invalidate(); }
        internal virtual void OnPropertiesChanged() { UpdateDisplay(); }
        internal bool IsReadOnly { get { return properties.ReadOnly; } }

        public override string Text
        {
            get { return properties.GetDisplayText(editValue); }
            set { EditValue = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Shift)
            {
                Form f = FindForm();
                if (f != null) f.SelectNextControl(this, true, true, true, true);
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class TextBoxMaskBox : TextBox
    {
        readonly TextEdit owner;
        internal TextBoxMaskBox(TextEdit owner) { this.owner = owner; }

        protected override void OnKeyDown(KeyEventArgs e) { owner.ForwardKeyDown(e); if (!e.Handled) base.OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { owner.ForwardKeyUp(e); if (!e.Handled) base.OnKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { owner.ForwardKeyPress(e); if (!e.Handled) base.OnKeyPress(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); owner.ForwardMouseUp(e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); owner.ForwardMouseDown(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); owner.ForwardDoubleClick(e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); owner.ForwardClick(e); }
    }

    public partial class TextEdit : BaseEdit
    {
        readonly TextBoxMaskBox maskBox;
        bool updating, byCode;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit item) : base(item)
        {
            maskBox = new TextBoxMaskBox(this);
            maskBox.Dock = DockStyle.Fill;
            maskBox.TextChanged += MaskBoxTextChanged;
            Controls.Add(maskBox);
            Size = new Size(100, maskBox.PreferredHeight);
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        public TextBoxMaskBox MaskBox { get { return maskBox; } }
        public int SelectionStart { get { return maskBox.SelectionStart; } set { maskBox.SelectionStart = value; } }
        public int SelectionLength { get { return maskBox.SelectionLength; } set { maskBox.SelectionLength = value; } }
        public void SelectAll() { maskBox.SelectAll(); }
        public void Select(int start, int length) { maskBox.Select(start, length); }

        public override string Text
        {
            get { return maskBox.Text; }
            set { byCode = true; try { maskBox.Text = value; } finally { byCode = false; } }
        }

        internal virtual bool TextEditable { get { return !IsReadOnly; } }

        internal override void OnPropertiesChanged()
        {
            if (maskBox == null) return;
            maskBox.ReadOnly = !TextEditable;
            // A MaxLength of zero means no limit in DevExpress. Here it becomes the text box's
            // 32767, so longer text cannot be typed.
            maskBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            maskBox.PasswordChar = Properties.PasswordChar;
            maskBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
            if (Properties.Appearance.Options.UseBackColor) maskBox.BackColor = Properties.Appearance.BackColor;
            if (Properties.Appearance.Options.UseForeColor) maskBox.ForeColor = Properties.Appearance.ForeColor;
            if (Properties.Appearance.Options.UseFont) maskBox.Font = Properties.Appearance.Font;
            base.OnPropertiesChanged();
        }

        internal override void UpdateDisplay()
        {
            if (maskBox == null) return;
            updating = true;
            try { maskBox.Text = Properties.GetDisplayText(EditValue); }
            finally { updating = false; }
        }

        void MaskBoxTextChanged(object sender, EventArgs e)
        {
            if (!updating) OnUserText(maskBox.Text);
            OnTextChanged(EventArgs.Empty);
        }

        internal virtual void OnUserText(string text)
        {
            SetEditValue(Properties.RaiseParseEditValue(this, ParseText(text)), false, !byCode);
        }

        internal virtual object ParseText(string text)
        {
            MaskProperties m = Properties.Mask;
            if (m.MaskType == MaskType.Numeric)
            {
                decimal d;
                // Commas and dots are both read as the decimal point, and group separators are not
                // recognised. For example, "1,234.50" becomes "1.234.50", fails to parse and gives
                // null, where DevExpress's numeric mask would read 1234.5 in a culture that uses
                // those separators.
                string t = Regex.Replace(text.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, ""), @"\s", "").Replace(",", ".");
                return decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? (object)d : null;
            }
            if (m.MaskType == MaskType.DateTime)
            {
                DateTime dt;
                return DateTime.TryParseExact(text, string.IsNullOrEmpty(m.EditMask) ? "d" : m.EditMask, null, DateTimeStyles.None, out dt) ? (object)dt : null;
            }
            return text;
        }

        internal void ForwardKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void ForwardKeyUp(KeyEventArgs e) { OnKeyUp(e); }
        internal void ForwardMouseUp(MouseEventArgs e) { OnMouseUp(e); }
        internal void ForwardMouseDown(MouseEventArgs e) { OnMouseDown(e); }
        internal void ForwardDoubleClick(EventArgs e) { OnDoubleClick(e); }
        internal void ForwardClick(EventArgs e) { OnClick(e); }

        internal void ForwardKeyPress(KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || IsReadOnly) return;
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
                if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (maskBox.Visible) maskBox.Focus();
        }

        /// <summary>
        /// A RegEx mask is checked only here, against the whole text when the editor validates. A
        /// mismatch then asks whether to keep editing (cancelling validation) or to clear the value
        /// to null. DevExpress's mask editor instead keeps characters that do not fit the
        /// expression from being typed at all.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            MaskProperties m = Properties.Mask;
            if (m.MaskType == MaskType.RegEx && !string.IsNullOrEmpty(m.EditMask) && maskBox.Text.Length > 0 && !IsReadOnly
                && !Regex.IsMatch(maskBox.Text, "^(?:" + m.EditMask.Replace("/", Regex.Escape(CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator)) + ")$"))
            {
                if (m.BeepOnError) System.Media.SystemSounds.Beep.Play();
                if (MessageBox.Show(Localizer.Active.GetLocalizedString(StringId.MaskBoxValidateError), Localizer.Active.GetLocalizedString(StringId.CaptionError),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                SetEditValue(null, true);
            }
            base.OnValidating(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (!(EditValue is string)) UpdateDisplay();
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }

        internal MemoEdit(RepositoryItemMemoEdit item) : base(item)
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    public partial class ButtonEdit : TextEdit
    {
        readonly Panel leftButtons = new Panel(), rightButtons = new Panel();

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        internal ButtonEdit(RepositoryItemButtonEdit item) : base(item)
        {
            leftButtons.Dock = DockStyle.Left;
            rightButtons.Dock = DockStyle.Right;
            leftButtons.Width = rightButtons.Width = 0;
            Controls.Add(leftButtons);
            Controls.Add(rightButtons);
            OnPropertiesChanged();
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }

        internal override bool TextEditable { get { return base.TextEditable && Properties.TextEditStyle == TextEditStyles.Standard; } }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (rightButtons == null) return;
            leftButtons.Controls.Clear();
            rightButtons.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                Button c = new Button();
                c.Text = b.Image != null ? string.Empty : !string.IsNullOrEmpty(b.Caption) ? b.Caption : GlyphText(b.Kind);
                c.Image = b.Image;
                c.Enabled = b.Enabled;
                c.TabStop = false;
                c.Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right;
                c.Width = b.Width > 0 ? b.Width : string.IsNullOrEmpty(b.Caption) || b.Image != null ? 20 : TextRenderer.MeasureText(b.Caption, Font).Width + 10;
                EditorButton pressed = b;
                c.Click += delegate { OnButtonPressed(pressed); };
                (b.IsLeft ? leftButtons : rightButtons).Controls.Add(c);
            }
            leftButtons.Width = Width(leftButtons);
            rightButtons.Width = Width(rightButtons);
        }

        static int Width(Panel p) { int w = 0; foreach (Control c in p.Controls) w += c.Width; return w; }

        static string GlyphText(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Combo: return "\u25BE";
                case ButtonPredefines.Delete: return "\u00D7";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Up: return "\u25B4";
                case ButtonPredefines.Down: return "\u25BE";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Close: return "\u00D7";
                default: return "\u2026";
            }
        }

        internal virtual void OnButtonPressed(EditorButton button)
        {
            Properties.RaiseButtonClick(this, button);
        }
    }
}
