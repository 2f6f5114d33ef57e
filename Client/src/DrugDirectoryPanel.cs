using System;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Drug name directory: trade names, or international names (МНН) when LoadGlobalNameLookUp
    /// is set. Names are added and edited in their own card; EditDrug carries the chosen name as
    /// sender (null for a new one), DeleteDrug the name to delete.
    /// </summary>
    partial class DrugDirectoryPanel : UserControl, IDrugDirectoryView
    {
        ProgressPanel _progressPanel = new ProgressPanel();
        bool _loadGlobalNameLookUp;

        public DrugDirectoryPanel()
        {
            InitializeComponent();
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            Controls.Add(_progressPanel);
        }

        public event EventHandler Closing;
        public event EventHandler Shown;
        public event EventHandler DeleteDrug;
        public event EventHandler EditDrug;

        public BindingSource BindingData { get { return _bindingSource; } }
        public BindingSource DrugTypeBindingSource { get { return _drugTypeBindingSource; } }
        public BindingSource DrugGlobalBindingSource { get { return _drugGlobalBindingSource; } }
        public BindingSource PharmTerGroupBindingSource { get { return _pharmTerGroupBindingSource; } }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        /// <summary>
        /// In the МНН directory the grid lists international names, so their own МНН column is
        /// hidden.
        /// </summary>
        public bool LoadGlobalNameLookUp
        {
            get { return _loadGlobalNameLookUp; }
            set
            {
                _loadGlobalNameLookUp = value;
                _colMnn.Visible = !value;
                _captionLabel.Text = value ? "Справочник международных наименований ЛС" : "Справочник торговых наименований ЛС";
            }
        }

        DrugName FocusedDrugName
        {
            get { return _gridView.GetFocusedRow() as DrugName; }
        }

        private void _addButton_Click(object sender, EventArgs e)
        {
            if (EditDrug != null)
                EditDrug(null, EventArgs.Empty);
        }

        private void _editButton_Click(object sender, EventArgs e)
        {
            if (EditDrug != null && FocusedDrugName != null)
                EditDrug(FocusedDrugName, EventArgs.Empty);
        }

        private void _deleteButton_Click(object sender, EventArgs e)
        {
            if (DeleteDrug != null && FocusedDrugName != null)
                DeleteDrug(FocusedDrugName, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
