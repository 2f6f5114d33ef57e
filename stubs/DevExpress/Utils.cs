// Stand-in for DevExpress DevExpress.Utils (not available here): appearance, formatting and tooltip types used by the client.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public partial class AppearanceObject
    {
        Font font;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public AppearanceObject(AppearanceObject source) : this()
        {
            BackColor = source.BackColor; BackColor2 = source.BackColor2; ForeColor = source.ForeColor; BorderColor = source.BorderColor;
            font = source.font; GradientMode = source.GradientMode;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment; TextOptions.WordWrap = source.TextOptions.WordWrap;
        }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; } }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public StringFormat GetStringFormat()
        {
            StringFormat f = new StringFormat();
            f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            f.Trimming = StringTrimming.EllipsisCharacter;
            return f;
        }
    }

    public partial class SerializableAppearanceObject : AppearanceObject
    {
    }

    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        internal string Format(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            string fs = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(fs, value); } catch (FormatException) { return Convert.ToString(value); }
        }
    }

    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        internal Keys Key { get; private set; }
    }

    public partial class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        Control shownOn;

        public ToolTipController() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; private set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipController(IContainer container) : this() { container.Add(this); }

        public void ShowHint(string text)
        {
            HideHint();
            shownOn = Form.ActiveForm;
            if (shownOn == null) return;
            Point p = shownOn.PointToClient(Cursor.Position);
            tip.Show(text, shownOn, p.X + 16, p.Y + 16, 3000);
        }

        public void HideHint()
        {
            if (shownOn != null) tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}
