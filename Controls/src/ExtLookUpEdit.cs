/*
 * A DevExpress LookUpEdit with an optional substring search. When SubstringSearchMode is on,
 * FindItem scans the display-member column of a BindingSource or IList data source for the first
 * value containing the typed text, and shows that text as a hint. The edit swaps in its own popup
 * form, which keeps the accumulated search text in sText while the list is open. The popup matches
 * that text as a substring against the auto-search column, and Ctrl+Enter and Shift+Enter step to
 * the next or previous match. A view-info subclass allows the mask box while the editor is
 * disabled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;

namespace Controls
{
    public class ExtLookUpEdit : LookUpEdit
    {
        #region Fields

        bool _substringSearchMode;
        TextEditViewInfoExt _viewInfoExt;

        #endregion

        public ExtLookUpEdit()
            : base()
        {
        }

        #region Properties

        public bool SubstringSearchMode
        {
            get
            {
                return _substringSearchMode;
            }
            set
            {
                _substringSearchMode = value;
                // Any assignment, true or false, forces AutoComplete search mode.
                this.Properties.SearchMode = SearchMode.AutoComplete;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Example: with text "asp" and the values "Paracetamol" and "Aspirin", both sides are
        /// lowercased before the Contains check, so index 1 is returned.
        /// </summary>
        protected override int FindItem(string text, bool partialSearch, int startIndex)
        {
            if (!_substringSearchMode)
            {
                return base.FindItem(text, partialSearch, startIndex);
            }

            if (string.IsNullOrEmpty(text))
            {
                return -1;
            }

            if (!this.Properties.CaseSensitiveSearch)
            {
                text = text.ToLower();
            }

            // User can call FindItem manually
            if (startIndex < 0)
            {
                startIndex = 0;
            }

            // Only BindingSource and IList sources give a count. Any other source leaves it at 0,
            // so the loop never runs and -1 is returned.
            int itemCount = 0;
            if (this.Properties.DataSource is BindingSource)
            {
                itemCount = ((BindingSource)this.Properties.DataSource).List.Count;
            }
            else if (this.Properties.DataSource is IList)
            {
                itemCount = ((IList)this.Properties.DataSource).Count;
            }

            // Stays null if no column's FieldName equals DisplayMember; that null is then passed
            // to GetDataSourceValue.
            LookUpColumnInfo ordinaryColumn = null;
            foreach (LookUpColumnInfo ci in this.Properties.Columns)
            {
                // there is only the ordinary column
                if (ci.FieldName == this.Properties.DisplayMember)
                {
                    ordinaryColumn = ci;
                    break;
                }
            }

            for (int index = startIndex; index < itemCount; ++index)
            {
                // The first null value ends the whole search with -1 rather than skipping that
                // row.
                if (this.Properties.GetDataSourceValue(ordinaryColumn, index) == null)
                    return -1;

                // в stringValue находится очередное значение для поиска                   
                string stringValue = this.Properties.GetDataSourceValue(ordinaryColumn, index).ToString();

                if (stringValue.ToLower().Contains(text.ToLower()))
                {                        
                    // The hint shows the search text lowercased when the search is
                    // case-insensitive.
                    this.ToolTip = "Поиск по: \"" + text + "\"";
                    if (this.ToolTipController == null)
                        this.ToolTipController = new DevExpress.Utils.ToolTipController();
                    if (text.Length > 0)
                        this.ToolTipController.ShowHint(ToolTip);
                    else
                        this.ToolTipController.HideHint();
                    return index;
                }
            }

            return -1;
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupLookUpEditFormExt(this);
        }

        /// <summary>
        /// Hides the base ViewInfo with the extended instance, which is null until
        /// InitializeDefault has run.
        /// </summary>
        protected new BaseControlViewInfo ViewInfo
        {
            get
            {
                return this._viewInfoExt;
            }
        }

        protected override void InitializeDefault()
        {
            base.InitializeDefault();

            this._viewInfoExt = new TextEditViewInfoExt(this);
        }

        #endregion
    }

    class PopupLookUpEditFormExt : PopupLookUpEditForm
    {
        #region
        /// <summary>
        /// Accumulated incremental-search text. It is cleared when the popup opens and on a left
        /// click on a row in auto-search mode, and kept across scroll-bar clicks.
        /// </summary>
        string sText; 

        public string SText
        {
            get { return sText; }
            set { sText = value; }
        }

        public PopupLookUpEditFormExt(LookUpEdit edit) : base(edit)
        {
        }

        public override void ShowPopupForm()
        {
            base.ShowPopupForm();
            sText = string.Empty;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if ((e.Button & MouseButtons.Left) == 0)
            {
                return;
            }

            LookUpPopupHitTest hi = base.ViewInfo.GetHitTest(new System.Drawing.Point(e.X, e.Y));
            
            // Добавляем для недопущения обнуление Условия поиска при нажатии прокрутки
            if (hi.HitType == LookUpPopupHitType.VScroll)
                return;

            if (hi.HitType == LookUpPopupHitType.Row && this.CanSearchInPopup && this.Properties.HeaderClickMode == HeaderClickMode.AutoSearch)
            {
                this.sText = string.Empty;                
            }
        }

        /// <summary>
        /// Printable characters and backspace edit the text through KeyPressHelper, capped at
        /// MaxLength, and restart the scan at row 0. Ctrl+Enter scans forward from the row after
        /// the selection, and Shift+Enter scans backward from the row before it. Other control keys
        /// return false.
        /// </summary>
        protected override bool DoIncrementalSearch(char keyChar, bool ctrl, bool shift)
        {
            if (!this.CanSearchInPopup)
            {
                return false;
            }
            int index = 0;
            int otherIndex = base.Filter.RowCount;
            int step = 1;
            string text = sText;

            if (!char.IsControl(keyChar) || (keyChar == '\b'))
            {
                KeyPressHelper helper = new KeyPressHelper(text, base.Properties.MaxLength);
                helper.ProcessChar(keyChar);
                text = helper.Text;
            }
            else if ((keyChar == '\n') && (ctrl != false))
            {
                index = base.SelectedIndex + 1;
            }
            else if ((keyChar == '\n') && (shift != false))
            {
                // Example: with SelectedIndex 0 the start is -1, which equals the end bound, so
                // the loop does not run. With SelectedIndex 4 the loop checks rows 3, 2, 1 and 0.
                index = Math.Max(base.SelectedIndex - 1, -1);
                step = -1;
                otherIndex = -1;
            }
            else
            {
                return false;
            }

            //Поиск по колонке Условия поиска
            LookUpColumnInfo column = base.ViewInfo.AutoSearchHeader.Column;
            text = base.Properties.CaseSensitiveSearch ? text : text.ToLower();
            // Each popup row index i is mapped through Filter.GetRecordIndex to a data-source
            // record before its value is read.
            for (int i = index; i != otherIndex; i += step)
            {
                object itemValue = base.Properties.GetDataSourceValue(column, base.Filter.GetRecordIndex(i));
                if (itemValue == null)
                    continue;
                string itemText = itemValue.ToString();
                if (!(base.Properties.CaseSensitiveSearch))
                {
                    itemText = itemText.ToLower();
                }
                if (itemText.ToLower().Contains(text.ToLower()))
                {
                    base.SelectedIndex = i;
                    // The text is stored only on a match. A keystroke that matches nothing
                    // therefore leaves sText unchanged, even though the method still returns true.
                    sText = text;
                    base.LayoutChanged();
                    base.OwnerEdit.MaskBox.Visible = true;
                    // The editor shows the matched value in the form it was compared, so it is
                    // lowercased when the search is case-insensitive.
                    base.OwnerEdit.Text = itemText;
                    base.OwnerEdit.ToolTip = "Поиск по: \"" + text + "\"";
                    if (base.OwnerEdit.ToolTipController == null)
                        base.OwnerEdit.ToolTipController = new DevExpress.Utils.ToolTipController();
                    if (text.Length > 0)
                    {
                        base.OwnerEdit.ToolTipController.ShowHint(base.OwnerEdit.ToolTip);
                    }
                    else
                        base.OwnerEdit.ToolTipController.HideHint();
                    break;
                }
            }

            base.Invalidate();
            return true;
        }
        #endregion
    }

    class TextEditViewInfoExt : TextEditViewInfo
    {
        public TextEditViewInfoExt(LookUpEdit item)
            : base(item.Properties)
        {

        }

        /// <summary>
        /// Returning true keeps the mask box available while the editor is disabled.
        /// </summary>
        protected override bool AllowMaskBoxWhenDisabled
        {
            get
            {
                return true;
            }
        }
    }
}
