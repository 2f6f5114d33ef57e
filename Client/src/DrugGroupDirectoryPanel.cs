using System;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Purchase drug group directory. The register flag and the delete flag are edited in the grid
    /// and saved together; a group is added, copied or edited in its own card.
    /// </summary>
    partial class DrugGroupDirectoryPanel : DirectoryJournalPanel<DrugGroup>, IDrugGroupDirectoryView
    {
        public DrugGroupDirectoryPanel()
        {
            InitializeComponent();
        }

        public event Action<DrugGroup> EditRow;
        public event Action<DrugGroup> CopyRow;
        public event EventHandler AddRow;
        public event SearchEventHandler SearchBegin;

        public void MakeRowVisible(DrugGroup row)
        {
            for (int i = 0; i < _bindingSource.Count; i++)
            {
                DrugGroup group = (DrugGroup)_bindingSource[i];
                if (group.Id == row.Id)
                {
                    int handle = _gridView.GetRowHandle(i);
                    _gridView.FocusedRowHandle = handle;
                    _gridView.MakeRowVisible(handle, true);
                    return;
                }
            }
        }

        /// <summary>
        /// Every word of the search text must occur in the name in that order; deleted groups are
        /// never shown.
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            args.Condition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            if (!string.IsNullOrEmpty(_nameTextEdit.Text.Trim()))
                args.Condition.Conditions.Add(new Condition("_name", Comparison.Equal, "%" + _nameTextEdit.Text.Trim().Replace(" ", "%") + "%"));
            SearchBegin(args);
        }

        private void _addButton_Click(object sender, EventArgs e)
        {
            if (AddRow != null)
                AddRow(this, EventArgs.Empty);
        }

        private void _editButton_Click(object sender, EventArgs e)
        {
            if (EditRow != null && FocusedRow != null)
                EditRow(FocusedRow);
        }

        private void _copyButton_Click(object sender, EventArgs e)
        {
            if (CopyRow != null && FocusedRow != null)
                CopyRow(FocusedRow);
        }
    }
}
