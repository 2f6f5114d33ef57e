// Stand-in for DevExpress DevExpress.XtraEditors.Controls and .Filtering (not available here): editor buttons, lookup columns, items, event args and the localizer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, Plus, Minus, Up, Down, OK, Close }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum HeaderClickMode { ColumnSorting, AutoSearch, AutoSortByDisplayMember }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter }
    public enum PopupResizeMode { Default, None, Adjust }

    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Width = -1; Enabled = true; Visible = true; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        /// <summary>
        /// The superTip argument is ignored in this stub, unlike DevExpress, whose EditorButton
        /// keeps it as the button's SuperTip.
        /// </summary>
        public EditorButton(ButtonPredefines kind, Image image, object superTip) : this(kind) { Image = image; }
        /// <summary>
        /// The imageLocation argument is ignored in this stub, unlike DevExpress, which stores it
        /// on the button as its image location.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
            : this(kind, caption) { Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; }
        /// <summary>
        /// Only the first eight arguments take effect in this stub: shortcut, appearance, toolTip,
        /// tag, superTip and enableImageTransparency are dropped. DevExpress keeps them on the
        /// button, including its ToolTip and Tag.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image,
            KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { }

        bool enabled, visible;
        internal EditorButtonCollection Collection;
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        void Changed() { if (Collection != null) Collection.OnChanged(); }
    }

    public partial class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        // The button an editor starts with; the designer's AddRange lists every button, so it replaces that one.
        internal EditorButton Default;
        public void AddRange(EditorButton[] buttons) { if (Count == 1 && List[0] == Default) List.Clear(); Default = null; foreach (EditorButton b in buttons) Add(b); }
        internal int IndexOf(EditorButton button) { return List.IndexOf(button); }
        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { ((EditorButton)value).Collection = this; OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((EditorButton)value).Collection = null; OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { Visible = true; FormatInfo = new FormatInfo(); }
        public LookUpColumnInfo(string fieldName, string caption) : this() { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, caption)
        {
            Width = width; FormatInfo.FormatType = formatType; FormatInfo.FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }

        internal FormatInfo FormatInfo;
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public partial class LookUpColumnInfoCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
        public LookUpColumnInfo this[string fieldName] { get { foreach (LookUpColumnInfo c in List) if (c.FieldName == fieldName) return c; return null; } }
        public int Add(LookUpColumnInfo column) { return List.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) Add(c); }
        protected override void OnInsertComplete(int index, object value) { if (Changed != null) Changed(this, EventArgs.Empty); }
        protected override void OnClearComplete() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public partial class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public partial class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public partial class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }

    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public partial class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value)
        {
            ErrorText = errorText; Exception = exception; Value = value; ExceptionMode = ExceptionMode.DisplayError;
        }
        public string ErrorText { get; set; }
        public Exception Exception { get; private set; }
        public object Value { get; private set; }
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public partial class KeyPressHelper
    {
        readonly int maxLength;
        public KeyPressHelper(string text, int maxLength) { Text = text ?? string.Empty; this.maxLength = maxLength; }
        public string Text { get; private set; }

        public void ProcessChar(char keyChar)
        {
            if (keyChar == '\b') { if (Text.Length > 0) Text = Text.Substring(0, Text.Length - 1); }
            else if (maxLength <= 0 || Text.Length < maxLength) Text += keyChar;
        }
    }

    public enum StringId { CalcButtonBack, CalcButtonC, CalcButtonCE, CalcButtonMC, CalcButtonMR, CalcButtonMS, CalcButtonMx, CalcButtonSqrt, CalcError, Cancel, CheckChecked, CheckIndeterminate, CheckUnchecked, ColorTabCustom, ColorTabSystem, ColorTabWeb, ContainerAccessibleEditName, DataEmpty, DateEditClear, CaptionError, DateEditToday, FilterClauseAnyOf, FilterClauseBeginsWith, FilterClauseBetween, FilterClauseBetweenAnd, FilterClauseContains, FilterClauseDoesNotContain, FilterClauseDoesNotEqual, FilterClauseEndsWith, FilterClauseEquals, FilterClauseGreater, FilterClauseGreaterOrEqual, FilterClauseIsNotNull, FilterClauseIsNull, FilterClauseLess, FilterClauseLessOrEqual, FilterClauseLike, FilterClauseNoneOf, FilterClauseNotBetween, FilterClauseNotLike, FilterEmptyEnter, FilterEmptyValue, FilterGroupAnd, FilterGroupNotAnd, FilterGroupNotOr, FilterGroupOr, FilterMenuClearAll, FilterMenuConditionAdd, FilterMenuGroupAdd, FilterMenuRowRemove, FilterToolTipElementAdd, FilterToolTipKeysAdd, FilterToolTipKeysRemove, FilterToolTipNodeAction, FilterToolTipNodeAdd, FilterToolTipNodeRemove, FilterToolTipValueType, ImagePopupEmpty, ImagePopupPicture, InvalidValueText, LookUpColumnDefaultName, LookUpEditValueIsNull, LookUpInvalidEditValueType, MaskBoxValidateError, NavigatorAppendButtonHint, NavigatorCancelEditButtonHint, NavigatorEditButtonHint, NavigatorEndEditButtonHint, NavigatorFirstButtonHint, NavigatorLastButtonHint, NavigatorNextButtonHint, NavigatorNextPageButtonHint, NavigatorPreviousButtonHint, NavigatorPreviousPageButtonHint, NavigatorRemoveButtonHint, NavigatorTextStringFormat, NotValidArrayLength, OK, PictureEditMenuCopy, PictureEditMenuCut, PictureEditMenuDelete, PictureEditMenuLoad, PictureEditMenuPaste, PictureEditMenuSave, PictureEditOpenFileError, PictureEditOpenFileErrorCaption, PictureEditOpenFileFilter, PictureEditOpenFileTitle, PictureEditSaveFileFilter, PictureEditSaveFileTitle, TabHeaderButtonClose, TabHeaderButtonNext, TabHeaderButtonPrev, TextEditMenuCopy, TextEditMenuCut, TextEditMenuDelete, TextEditMenuPaste, TextEditMenuSelectAll, TextEditMenuUndo, UnknownPictureFormat, XtraMessageBoxAbortButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxIgnoreButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxOkButtonText, XtraMessageBoxRetryButtonText, XtraMessageBoxYesButtonText, FilterOutlookDateText }

    public partial class Localizer
    {
        static Localizer active = new Localizer();
        public static Localizer Active { get { return active; } set { active = value ?? new Localizer(); } }
        public virtual string Language { get { return "English"; } }

        /// <summary>
        /// Only the six ids below get a text; every other id returns its own enum name. The
        /// DevExpress default localizer, by contrast, returns an English string for every id.
        /// </summary>
        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.OK: return "OK";
                case StringId.Cancel: return "Cancel";
                case StringId.DateEditToday: return "Today";
                case StringId.DateEditClear: return "Clear";
                case StringId.CaptionError: return "Error";
                case StringId.InvalidValueText: return "Invalid value";
                default: return id.ToString();
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ItemCollectionBase : CollectionBase
    {
        internal event EventHandler Changed;
        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
    }

    public partial class ComboBoxItemCollection : ItemCollectionBase
    {
        public object this[int index] { get { return List[index]; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { foreach (object o in items) Add(o); }
        internal int IndexOf(object item) { return List.IndexOf(item); }
    }

    public partial class RadioGroupItemCollection : ItemCollectionBase
    {
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } }
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem o in items) List.Add(o); }
    }

    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value) { Value = value; Enabled = true; }
        public object Value { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public bool Enabled { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    public partial class CheckedListBoxItemCollection : ItemCollectionBase
    {
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
        public int Add(object value) { return List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public int Add(object value, System.Windows.Forms.CheckState state, bool enabled)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(value);
            item.CheckState = state;
            item.Enabled = enabled;
            return List.Add(item);
        }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    public partial class FilterControlEventArgs : EventArgs
    {
    }

    public delegate void FilterControlEventHandler(object sender, FilterControlEventArgs e);
}
