// Stand-in for DevExpress DevExpress.XtraEditors.Repository (not available here): editor settings shared by a standalone editor and grid cells.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public partial class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal event EventHandler PropertiesChanged;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
            LookAndFeel = new UserLookAndFeel();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            AutoHeight = true;
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public ExportMode ExportMode { get; set; }
        public string EditorTypeName { get; set; }
        public event CancelEventHandler Validating;
        internal void RaiseValidating(object sender, CancelEventArgs e) { if (Validating != null) Validating(sender, e); }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler ParseEditValue;

        public void BeginInit() { }
        public void EndInit() { OnChanged(); }

        public virtual string GetDisplayText(object editValue)
        {
            return DisplayFormat.Format(editValue);
        }
        internal virtual BaseEdit CreateEditor() { return null; }
        internal void OnChanged() { if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty); }
        internal void RaiseEditValueChanged(object sender) { if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { if (EditValueChanging != null) EditValueChanging(sender, e); }

        internal object RaiseParseEditValue(object sender, object value)
        {
            if (ParseEditValue == null) return value;
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
            ParseEditValue(sender, e);
            return e.Value;
        }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); }
        public MaskProperties Mask { get; private set; }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public string NullText { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText ?? string.Empty;
            if (DisplayFormat.FormatType == FormatType.None && Mask.MaskType != MaskType.None && Mask.MaskType != MaskType.RegEx && !string.IsNullOrEmpty(Mask.EditMask))
            {
                IFormattable f = editValue as IFormattable;
                if (f != null) try { return f.ToString(Mask.EditMask, null); } catch (FormatException) { }
            }
            return base.GetDisplayText(editValue);
        }
        internal override BaseEdit CreateEditor() { return new TextEdit(this); }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public int LinesCount { get; set; }
        internal override BaseEdit CreateEditor() { return new MemoEdit(this); }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed += delegate { OnChanged(); };
            Buttons.Add(Buttons.Default = new EditorButton());
        }
        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton button) { if (ButtonClick != null) ButtonClick(sender, new ButtonPressedEventArgs(button)); }
        internal override BaseEdit CreateEditor() { return new ButtonEdit(this); }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons[0].Kind = ButtonPredefines.Combo; CloseOnLostFocus = true; CloseOnOuterMouseClick = true; }
        public bool CloseOnOuterMouseClick { get; set; }
        public bool CloseOnLostFocus { get; set; }
        /// <summary>
        /// These popup settings are only stored in this stub: the popup shows no close button and
        /// cannot be resized, whereas in DevExpress they add a close button and a size grip to the
        /// popup.
        /// </summary>
        public bool ShowPopupCloseButton { get; set; }
        public Size PopupFormMinSize { get; set; }
        public PopupResizeMode PopupResizeMode { get; set; }
        internal PopupBaseEdit ActiveEditor;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        internal void RaisePopup(object sender) { if (Popup != null) Popup(sender, EventArgs.Empty); }
        internal bool RaiseQueryPopUp(object sender)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (QueryPopUp != null) QueryPopUp(sender, e);
            return !e.Cancel;
        }
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { VistaTimeProperties = new RepositoryItemButtonEdit(); }
        public RepositoryItemButtonEdit VistaTimeProperties { get; private set; }
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }

        public override string GetDisplayText(object editValue)
        {
            // A date with no DateTime edit mask always shows as dd/MM/yyyy here, whatever the
            // culture, whereas DevExpress falls back to the current culture's short date pattern.
            if (editValue is DateTime && DisplayFormat.FormatType == FormatType.None)
                return ((DateTime)editValue).ToString(Mask.MaskType == MaskType.DateTime && !string.IsNullOrEmpty(Mask.EditMask) ? Mask.EditMask : "dd/MM/yyyy");
            return base.GetDisplayText(editValue);
        }
        internal override BaseEdit CreateEditor() { return new DateEdit(this); }
    }

    public partial class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        internal override BaseEdit CreateEditor() { return new CalcEdit(this); }
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        internal override BaseEdit CreateEditor() { return new SpinEdit(this); }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.Changed += delegate { OnChanged(); };
        }
        public ComboBoxItemCollection Items { get; private set; }
        internal override BaseEdit CreateEditor() { return new ComboBoxEdit(this); }
    }

    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public void ClosePopup() { if (ActiveEditor != null) ActiveEditor.ClosePopup(); }
        public event QueryDisplayTextEventHandler QueryDisplayText;
        public event QueryResultValueEventHandler QueryResultValue;

        public override string GetDisplayText(object editValue)
        {
            QueryDisplayTextEventArgs e = new QueryDisplayTextEventArgs(editValue, base.GetDisplayText(editValue));
            if (QueryDisplayText != null) QueryDisplayText(this, e);
            return e.DisplayText;
        }

        internal object RaiseQueryResultValue(object sender, object value)
        {
            QueryResultValueEventArgs e = new QueryResultValueEventArgs(value);
            if (QueryResultValue != null) QueryResultValue(sender, e);
            return e.Value;
        }
        internal override BaseEdit CreateEditor() { return new PopupContainerEdit(this); }
    }

    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember, valueMember;

        public RepositoryItemLookUpEditBase() { DropDownRows = 7; NullText = "[EditValue is null]"; }
        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnChanged(); } }
        public int DropDownRows { get; set; }

        internal IList List { get { return dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList; } }
        internal int Count { get { IList l = List; return l == null ? 0 : l.Count; } }

        internal object GetFieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            PropertyDescriptor pd = ListBindingHelper.GetListItemProperties(dataSource).Find(field, true);
            return pd == null ? null : pd.GetValue(row);
        }

        internal int FindIndexByKey(object key)
        {
            IList l = List;
            if (key == null || l == null) return -1;
            for (int i = 0; i < l.Count; i++)
                if (KeysEqual(GetFieldValue(l[i], ValueMember), key)) return i;
            return -1;
        }

        static bool KeysEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            return a.GetType() != b.GetType() && a is IConvertible && b is IConvertible && string.Equals(Convert.ToString(a), Convert.ToString(b));
        }

        internal object GetKeyAt(int index) { return GetFieldValue(List[index], ValueMember); }

        internal string GetRowDisplayText(int index) { return Convert.ToString(GetFieldValue(List[index], DisplayMember)); }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int i = FindIndexByKey(keyValue);
            return i < 0 ? null : List[i];
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText ?? string.Empty;
            int i = FindIndexByKey(editValue);
            return i < 0 ? string.Empty : GetRowDisplayText(i);
        }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            Columns.Changed += delegate { OnChanged(); };
            ShowHeader = true; ShowFooter = true; ShowLines = true;
            HeaderClickMode = HeaderClickMode.ColumnSorting;
            SortColumnIndex = -1;
        }
        public LookUpColumnInfoCollection Columns { get; private set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowLines { get; set; }
        public HeaderClickMode HeaderClickMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public int SortColumnIndex { get; set; }

        public object GetDataSourceValue(LookUpColumnInfo column, int rowIndex)
        {
            IList l = List;
            if (l == null || rowIndex < 0 || rowIndex >= l.Count) return null;
            return GetFieldValue(l[rowIndex], column == null ? DisplayMember : column.FieldName);
        }

        public void BestFit()
        {
            Font font = Appearance.Font;
            foreach (LookUpColumnInfo c in Columns)
            {
                int w = TextRenderer.MeasureText(c.Caption ?? c.FieldName ?? string.Empty, font).Width;
                for (int i = 0; i < Count; i++) w = Math.Max(w, TextRenderer.MeasureText(c.FormatInfo.Format(GetDataSourceValue(c, i)), font).Width);
                c.Width = w + 8;
            }
        }
        internal override BaseEdit CreateEditor() { return new LookUpEdit(this); }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public override string GetDisplayText(object editValue) { return editValue is bool && (bool)editValue ? "\u2713" : string.Empty; }
        internal override BaseEdit CreateEditor() { return new CheckEdit(this); }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        /// <summary>
        /// This stub does not override CreateEditor, so the item builds no editor because the base
        /// returns null, unlike DevExpress, where this item backs a RadioGroup editor.
        /// </summary>
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += delegate { OnChanged(); };
        }
        public RadioGroupItemCollection Items { get; private set; }
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            Items.Changed += delegate { OnChanged(); };
            SelectAllItemCaption = "(Select All)";
        }
        public CheckedListBoxItemCollection Items { get; private set; }
        public string SelectAllItemCaption { get; set; }
        public string ShowAllItemCaption { get; set; }
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
    }
}
