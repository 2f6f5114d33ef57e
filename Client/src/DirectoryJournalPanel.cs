using System;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Grid editor shared by the small directories: rows are edited in place, each edited row is
    /// reported through RowChanged and the presenter saves them all on SaveChanges.
    /// </summary>
    public partial class DirectoryJournalPanel<T> : UserControl where T : Entity
    {
        ProgressPanel _progressPanel = new ProgressPanel();

        public DirectoryJournalPanel()
        {
            InitializeComponent();
            // Added last and filling the panel, so when shown it covers the grid and buttons.
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            Controls.Add(_progressPanel);
        }

        public event EventHandler Closing;
        public event EventHandler Shown;
        public event Action<T> RowChanged;
        public event EventHandler SaveChanges;

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        public void SaveCompleted()
        {
            _saveButton.Enabled = false;
            _gridView.RefreshData();
        }

        /// <summary>
        /// Adds a grid column for a property of the row; the derived panels describe their columns
        /// with it.
        /// </summary>
        protected GridColumn AddColumn(string fieldName, string caption, int width)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            column.Caption = caption;
            column.Width = width;
            column.Visible = true;
            column.VisibleIndex = _gridView.Columns.Count - 1;
            _gridView.Columns.Add(column);
            // The delete flag stays the last column.
            _colDeleted.VisibleIndex = _gridView.Columns.Count - 1;
            return column;
        }

        protected T FocusedRow
        {
            get { return _gridView.GetFocusedRow() as T; }
        }

        private void _gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            T row = _gridView.GetRow(e.RowHandle) as T;
            // Edits made before the presenter subscribes do not enable Save.
            if (row != null && RowChanged != null)
            {
                RowChanged(row);
                _saveButton.Enabled = true;
            }
        }

        private void _gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Entity row = _gridView.GetRow(e.RowHandle) as Entity;
            // Unsaved rows take the colour of the legend box beside the Save button.
            if (row != null && !row.Saved)
            {
                e.Appearance.BackColor = _legendPanel.BackColor;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            if (SaveChanges != null)
                SaveChanges(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
