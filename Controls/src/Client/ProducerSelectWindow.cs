/*
 * Shows the producers from a caller-supplied BindingSource in a multi-select grid sorted by name,
 * and hands the chosen ones back through SelectedProducerList. Apply, or a double-click on the
 * grid, rebuilds that list from the selected rows and closes with OK; Close returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Окно выбора производителей
    /// </summary>
    public partial class ProducerSelectWindow : Form
    {
        private BindingSource _producerBindingSource;
        private List<OrganizationView> _selectedProducerList = new List<OrganizationView>();

        public ProducerSelectWindow(BindingSource producerBindingSource)
        {
            InitializeComponent();
            _producerBindingSource = producerBindingSource;
            _findProducerGrid.DataSource = _producerBindingSource;
        }

        /// <summary>
        /// Список выбранных производителей; each Apply clears and refills it.
        /// </summary>
        public List<OrganizationView> SelectedProducerList
        {
            get { return _selectedProducerList; }
        }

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
            // Cancel leaves SelectedProducerList exactly as the last Apply filled it.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void simpleButtonApply_Click(object sender, EventArgs e)
        {
            _selectedProducerList.Clear();
            // The cast throws InvalidCastException unless the binding source's DataSource is a
            // List<OrganizationView>; the indices below address that list.
            List<OrganizationView> producers = (List<OrganizationView>)_producerBindingSource.DataSource;
            // Row handles are in the displayed (sorted) order; each is mapped back to its list index.
            foreach (int rowIndex in gridView1.GetSelectedRows())
            {
                _selectedProducerList.Add(producers[gridView1.GetDataSourceRowIndex(rowIndex)]);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _findProducerGrid_DoubleClick(object sender, EventArgs e)
        {
            // Double-click applies whatever is currently selected; the handler ignores its
            // arguments, so null is passed.
            simpleButtonApply_Click(null, null);
        }
    }
}
