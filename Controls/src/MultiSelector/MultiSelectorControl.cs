/*
 * Shows a read-only summary of items chosen in a `MultiSelectorWindow` dialog. The ellipsis button
 * opens the dialog, copies its `SelectedList` and writes the items' `ValueFieldName` values into
 * the text box. The delete button clears the text, the list and the dialog's selection. Set
 * `BindingSource` and `ValueFieldName` before the first click, because the dialog is built only
 * once from their values at that moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Controls.MultiSelector
{
    public partial class MultiSelectorControl : UserControl
    {
        private string _valueFieldName;
        private BindingSource _bindingSource = new BindingSource();
        private MultiSelectorWindow _selector;
        private System.Collections.IList _selectedList;

        public MultiSelectorControl()
        {
            InitializeComponent();
        }

        public string ValueFieldName
        {
            get { return _valueFieldName; }
            set { _valueFieldName = value; }
        }
        
        public BindingSource BindingSource
        {
            get { return _bindingSource; }
            set { _bindingSource = value;}
        }

        public System.Collections.IList SelectedList
        {
            get { return _selectedList; }
        }

        private void TextEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The indexes follow the button order in the designer: 0 is the ellipsis (edit) button
            // and 1 is the delete (clear) button.
            switch (e.Button.Index)
            {
                case 0:
                    {
                        // The dialog is kept and reused, so its selection carries over between
                        // openings.
                        if (_selector == null)
                        {
                            _selector = new MultiSelectorWindow(_bindingSource, _valueFieldName);
                        }
                        _selector.ShowDialog();
                        _selectedList = _selector.SelectedList;
                        _textEdit.Text = GetText();
                    }
                    break;
                case 1:
                    {
                        // Before the dialog has ever been opened there is nothing to clear, so the
                        // click does nothing.
                        if (_selector != null)
                        {
                            _textEdit.EditValue = "";
                            _selectedList = null;
                            _selector.Clean();
                        }
                        break;
                    }
            }
                        
        }
        /// <summary>
        /// Reads the property named by `_valueFieldName` from each item by reflection and joins the
        /// values with ", ". It stops after the first item that makes the text longer than 100
        /// characters. For values "A" and "B" it builds "A, B, ", then removes the trailing two
        /// characters to give "A, B".
        /// </summary>
        private string GetText()
        {
            string selectedString = string.Empty;
            if (SelectedList == null || SelectedList.Count == 0)
            {
                return selectedString;
            }
            foreach (object item in _selector.SelectedList)
            {
                selectedString += item.GetType().GetProperty(_valueFieldName).GetValue(item, null).ToString() + ", ";
                if (selectedString.Length > 100)
                {
                    string w = selectedString.Remove(selectedString.Length - 2, 2);
                    return w;
                }
            }
            return selectedString.Remove(selectedString.Length - 2, 2);
        }
    }
}
