using System;
using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// Checked list of MyListBoxItem whose order the user changes with the up and down buttons;
    /// callers read Items in the order shown.
    /// </summary>
    public partial class OrderedCheckedListBox : UserControl
    {
        public OrderedCheckedListBox()
        {
            InitializeComponent();
        }

        public CheckedListBox.ObjectCollection Items
        {
            get { return _listBox.Items; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int i = 0; i < _listBox.Items.Count; i++)
            {
                _listBox.SetItemCheckState(i, ((MyListBoxItem)_listBox.Items[i]).CheckState);
            }
        }

        private void _listBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((MyListBoxItem)_listBox.Items[e.Index]).CheckState = e.NewValue;
        }

        private void _upButton_Click(object sender, EventArgs e)
        {
            Move(-1);
        }

        private void _downButton_Click(object sender, EventArgs e)
        {
            Move(1);
        }

        /// <summary>
        /// Moves the selected item by the given step; its check state goes with it.
        /// </summary>
        private void Move(int step)
        {
            int index = _listBox.SelectedIndex;
            if (index < 0 || index + step < 0 || index + step >= _listBox.Items.Count)
            {
                return;
            }
            MyListBoxItem item = (MyListBoxItem)_listBox.Items[index];
            _listBox.Items.RemoveAt(index);
            _listBox.Items.Insert(index + step, item);
            _listBox.SetItemCheckState(index + step, item.CheckState);
            _listBox.SelectedIndex = index + step;
        }
    }
}
