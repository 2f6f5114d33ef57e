/*
 * A template editor view with no logic of its own: a presenter fills its five binding sources and
 * ticks clinics through UpdateLpuData. It answers Save, LoadFromExcel and Closing by reading the
 * bound data and SelectedOrganizationsId. The save and load buttons start disabled and stay off
 * until DataLoadEnd is set, and ShowProgress covers the whole panel while work runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Order template of a half-year: the clinics it is sent to and its positions, which can be
    /// matched from an Excel sheet.
    /// </summary>
    public partial class OrderTemplatePanel : UserControl, IOrderTemplateView
    {
        /// <summary>
        /// Added in the constructor after InitializeComponent and docked to fill, so when visible
        /// it covers every designer control.
        /// </summary>
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public OrderTemplatePanel()
        {
            InitializeComponent();
            _progressPanel.Dock = DockStyle.Fill;
            Controls.Add(_progressPanel);
        }

        public event EventHandler Save;
        public event Action<object[]> LoadFromExcel;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public BindingSource BindingData
        {
            get { return _templateBindingSource; }
        }

        public BindingSource LpuData
        {
            get { return _lpuBindingSource; }
        }

        public BindingSource DrugGroupData
        {
            get { return _drugGroupBindingSource; }
        }

        public BindingSource PharmGroup655Data
        {
            get { return _pharmGroupBindingSource; }
        }

        public BindingSource TemplatePositionsBindingData
        {
            get { return _positionsBindingSource; }
        }

        public bool DataLoadEnd
        {
            set
            {
                _saveButton.Enabled = value;
                _loadButton.Enabled = value;
            }
        }

        public string Info
        {
            set { _infoLabel.Text = value; }
        }

        public bool ShowProgress
        {
            set
            {
                // A control added later sits lower in the z-order, so without BringToFront this
                // overlay would stay behind the designer controls.
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        /// <summary>
        /// Ticks the clinics of the template.
        /// </summary>
        public void UpdateLpuData(List<Organization> organizations)
        {
            // Each list item is matched by Id against the given list, and a null list unchecks
            // every clinic. For example, with items A, B, C and a list holding only C's Id, A and
            // B end unchecked and C checked.
            for (int i = 0; i < _lpuCheckedListBox.Items.Count; i++)
            {
                Guid? id = ((Organization)_lpuCheckedListBox.Items[i]).Id;
                _lpuCheckedListBox.SetItemChecked(i, organizations != null && organizations.Exists(o => o.Id == id));
            }
        }

        public List<Organization> SelectedOrganizationsId()
        {
            List<Organization> selected = new List<Organization>();
            // Returns the checked Organization objects themselves in list order, or an empty list
            // when nothing is ticked.
            foreach (Organization organization in _lpuCheckedListBox.CheckedItems)
                selected.Add(organization);
            return selected;
        }

        private void _fileButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel (*.xls)|*.xls|Все файлы|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _fileButtonEdit.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Options: file, sheet, first row, column of names, row count, column of pharmacological
        /// groups (rows and columns count from 1).
        /// </summary>
        private void _loadButton_Click(object sender, EventArgs e)
        {
            // The array order is the contract with the handler: file path, sheet name, first row,
            // name column, row count, group column, the last four cast from decimal to int. The
            // spin boxes keep the first row at least 2 and the others at least 1.
            if (LoadFromExcel != null)
                LoadFromExcel(new object[] { _fileButtonEdit.Text, _sheetTextEdit.Text,
                    (int)_firstRowEdit.Value, (int)_nameColumnEdit.Value, (int)_rowCountEdit.Value, (int)_groupColumnEdit.Value });
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Commits a row still being edited in the grid to the positions source, so Save
            // handlers see it.
            _positionsBindingSource.EndEdit();
            if (Save != null)
                Save(this, null);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }
    }
}
