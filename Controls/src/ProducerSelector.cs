/*
 * A user control for choosing producers. Add opens a selection dialog over the producer binding
 * source, merges the confirmed picks into SelectedProducerList while skipping any the list already
 * contains, and then binds the grid to that list. Clear empties the list, and the Remove button is
 * enabled only while grid rows are selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
    public partial class ProducerSelector : UserControl
    {
        #region Поля
        List<OrganizationView> _selectedProducerList = new List<OrganizationView>();
        Client.ProducerSelectWindow _psw;
        #endregion

        #region Свойства
        public List<OrganizationView> SelectedProducerList
        {
            get { return _selectedProducerList;}
        }

        /// <summary>
        /// Replacing the source does not rebind the grid; the new source is what the next Add click
        /// passes to the dialog and to the lookup editor.
        /// </summary>
        public BindingSource ProducerBindingSource
        {
            get { return _drugProducerBindingSource; }
            set { _drugProducerBindingSource = value; }
        }

        #endregion

        public ProducerSelector()
        {
            InitializeComponent();
        }

        #region Обработчики событий
        private void AddButton_Click(object sender, EventArgs e)
        {
            _psw = new Client.ProducerSelectWindow(_drugProducerBindingSource);
            DialogResult dr = _psw.ShowDialog();

            if (DialogResult.OK == dr)
            {                
                foreach (OrganizationView item in _psw.SelectedProducerList)
                {
                    if (!this.SelectedProducerList.Contains(item))
                        this.SelectedProducerList.Add(item);
                }
                // The grid starts out bound to the binding source; from the first confirmed dialog
                // onward it shows the selected list instead.
                this.FindDrugGrid.DataSource = this.SelectedProducerList;
                this.repositoryItemLookUpEdit1.DataSource = this._drugProducerBindingSource;
                this.FindDrugGrid.RefreshDataSource();
            }
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            this.gridViewMain.DeleteSelectedRows();
        }


        /// <summary>
        /// The list is emptied in place, so RefreshDataSource is needed for the grid to show the
        /// change.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            this.SelectedProducerList.Clear();
            this.FindDrugGrid.RefreshDataSource();
        }

        private void gridViewMain_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (this.gridViewMain.SelectedRowsCount > 0)
            {
                this._removeButton.Enabled = true;
            }
            else
            {
                this._removeButton.Enabled = false;
            }
        }
        #endregion
    }
}
