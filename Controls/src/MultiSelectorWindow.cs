/*
 * A dialog that moves items between two lists: the left grid shows a copy of the supplied items
 * and the right grid shows the chosen ones. Adding moves the selected left rows to the right list,
 * deleting moves them back, and Clean returns all chosen items. Callers read the result through
 * SelectedList.
 */
namespace Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;

    public partial class MultiSelectorWindow : Form
    {        
        public MultiSelectorWindow(BindingSource bindingSource, string valueField)
        {
            InitializeComponent();

            // Replaces the designer's binding source with a copy, so moving items never adds to or
            // removes from the caller's binding source.
            _bindingSource = CreateBindingSource(bindingSource);
            _findGrid.DataSource = _bindingSource;
            // Both columns show the same caller-named property, and the left grid sorts by its
            // displayed text.
            _valueColumn.FieldName = valueField;
            _selectedValueColumn.FieldName = valueField;
            _findGridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(_valueColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
            _valueColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
        }

        private BindingSource CreateBindingSource(BindingSource bindingSource)
        {
            BindingSource result = new BindingSource();
            foreach (var item in bindingSource)
            {                                                
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// The live list behind the right grid, not a snapshot, so a later delete or Clean changes
        /// what a caller already holds.
        /// </summary>
        public IList SelectedList 
        {
            get
            {
                return _selectedBindingSource.List;
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if (_findGridView.GetSelectedRows().Length == 0)
            {
                return;
            }

            // Row handles are mapped to binding-source indices because sorting makes the grid
            // order differ from the list order.
            foreach (var selectedItem in _findGridView.GetSelectedRows())
            {
                _selectedBindingSource.Add(_bindingSource[_findGridView.GetDataSourceRowIndex(selectedItem)]);
            }

            // Items are collected before any removal, because removing one would shift the indices
            // that the remaining row lookups rely on.
            List<object> deleteSelectedItems = new List<object>();
            foreach (var selectedItem in _findGridView.GetSelectedRows())
            {
                deleteSelectedItems.Add(_bindingSource[_findGridView.GetDataSourceRowIndex(selectedItem)]);
            }

            foreach (var item in deleteSelectedItems)
            {
                _bindingSource.Remove(item);
            }                                    

            _findGrid.RefreshDataSource();
            _selectedItemsGrid.RefreshDataSource();
            _findGridView.ClearSelection();
        }

        private void СloseButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (_selectedItemsGridView.GetSelectedRows().Length == 0)
            {
                return;
            }

            // Same steps as ApplyButton_Click in the other direction, with items collected first
            // and removed afterwards for the same index reason.
            foreach (var selectedItem in _selectedItemsGridView.GetSelectedRows())
            {
                _bindingSource.Add(_selectedBindingSource[_selectedItemsGridView.GetDataSourceRowIndex(selectedItem)]);
            }

            List<object> deleteSelectedItems = new List<object>();
            foreach (var selectedItem in _selectedItemsGridView.GetSelectedRows())
            {
                deleteSelectedItems.Add(_selectedBindingSource[_selectedItemsGridView.GetDataSourceRowIndex(selectedItem)]);
            }

            foreach (var item in deleteSelectedItems)
            {
                _selectedBindingSource.Remove(item);
            }

            _findGrid.RefreshDataSource();
            _selectedItemsGrid.RefreshDataSource();
            _selectedItemsGridView.ClearSelection();
        }

        private void CleanButton_Click(object sender, EventArgs e)
        {
            Clean();
        }

        /// <summary>
        /// Adds every chosen item back to the left list, then empties the right one. With nothing
        /// chosen, it only refreshes the grids.
        /// </summary>
        public void Clean()
        {
            foreach (var item in _selectedBindingSource)
            {
                _bindingSource.Add(item);
            }
            _selectedBindingSource.Clear();

            _findGrid.RefreshDataSource();
            _selectedItemsGrid.RefreshDataSource();
        }
    }
}
