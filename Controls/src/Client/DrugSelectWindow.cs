/*
 * Modal picker that shows a caller-supplied drug list in a read-only, multi-select grid sorted by
 * name, and hands back the rows the user chose. The caller passes in the binding sources, shows
 * the dialog and, on DialogResult.OK, reads SelectedDrugList. The Apply button and a double-click
 * on the grid both rebuild that list from the current selection, while Close returns Cancel and
 * leaves the list as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms; 
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Окно выбора лекарственных средств
    /// </summary>
    public partial class DrugSelectWindow : Form
    {
        #region Конструкторы

            /// <summary>
            /// Конструктор формы
            /// </summary>
            public DrugSelectWindow(BindingSource drugBindingSource, BindingSource _drugProducerBindingSource)
            {
                // InitializeComponent must run first, because it creates the grid and the lookup
                // editor that are given data sources below.
                InitializeComponent();
                _drugBindingSource = drugBindingSource;
                _findDrugGrid.DataSource = _drugBindingSource;            
                this.repositoryItemLookUpEdit1.DataSource = _drugProducerBindingSource;
            }

        #endregion

        #region Приватные атрибуты

            /// <summary>
            /// Источник данных списка лекарственных средств
            /// </summary>
            private BindingSource _drugBindingSource = new BindingSource();
            private BindingSource _drugProducerBindingSource = new BindingSource();
            private List<DrugView> _selectedDrugList = new List<DrugView>();
            
        #endregion

        #region Публичные методы
            /// <summary>
            /// Список выбранных ЛС
            /// </summary>
            public List<DrugView> SelectedDrugList
            {
                get 
                {
                    return _selectedDrugList;
                }
            }
        #endregion

        #region Обработчики событий

        private void simpleButtonSelectAll_Click(object sender, EventArgs e)
        {
            gridView1.SelectAll();
        }

        private void simpleButtonClearSelection_Click(object sender, EventArgs e)
        {
            gridView1.ClearSelection();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void simpleButtonApply_Click(object sender, EventArgs e)
        {
            // Cleared first so repeated Apply calls don't pile up duplicates; with no rows
            // selected the list ends up empty, yet the result is still OK.
            _selectedDrugList.Clear();

            foreach (int rowIndex in gridView1.GetSelectedRows())
            {
                // Requires the binding source's DataSource to be a List<DrugView>; any other type
                // makes this cast throw.
                List<DrugView> currentDrugList = (List<DrugView>)_drugBindingSource.DataSource;
                // Selected handles are positions in the name-sorted view, so GetDataSourceRowIndex
                // maps each back to its index in the underlying list; visible row 0 may be list
                // item 3.
                _selectedDrugList.Add(currentDrugList[gridView1.GetDataSourceRowIndex(rowIndex)]);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void _findDrugGrid_DoubleClick(object sender, EventArgs e)
        {
            simpleButtonApply_Click(null, null);
        }

        #endregion       
    }
}
