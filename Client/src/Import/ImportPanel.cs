using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace Client
{
    /// <summary>
    /// Common part of the import screens: the file to read, start, cancel and close buttons, the
    /// running totals and the list of records the service rejected.
    /// </summary>
    public partial class ImportPanel : UserControl
    {
        ProgressPanel _progresPanel = new ProgressPanel();

        public ImportPanel()
        {
            InitializeComponent();
            // The progress strip sits below the list, so the totals and the cancel button stay
            // usable while an import runs.
            _progresPanel.Dock = DockStyle.Bottom;
            _progresPanel.Height = 90;
            _progresPanel.Visible = false;
            Controls.Add(_progresPanel);
        }

        public event EventHandler Closing;
        public event EventHandler Shown;
        public event EventHandler CancelImport;

        public BindingSource BindingData
        {
            get { return _badRecordsBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        public void CloseView()
        {
            if (Closing != null)
                Closing(this, null);
        }

        /// <summary>
        /// Locks the parameters and clears the rejected records of the previous run.
        /// </summary>
        public void SetRunState()
        {
            _paramsPanel.Enabled = false;
            _startButton.Enabled = false;
            _cancelButton.Enabled = true;
            _badRecordsBindingSource.Clear();
        }

        public void SetStopState()
        {
            _paramsPanel.Enabled = true;
            _startButton.Enabled = true;
            _cancelButton.Enabled = false;
        }

        protected string FilePath
        {
            get { return Convert.ToString(_pathButtonEdit.EditValue); }
        }

        /// <summary>
        /// Raised with the chosen file once it is known to exist.
        /// </summary>
        protected virtual void OnStart(string path)
        {
        }

        protected bool CheckFile(string path)
        {
            if (File.Exists(path))
                return true;
            MessageBox.Show("Не выбран файл для импорта", "Импорт", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        protected void ShowStatistics(string text)
        {
            _statisticsLabel.Text = text;
        }

        /// <summary>
        /// The presenters pass the rejected records of each batch; they are kept for the whole run.
        /// </summary>
        protected void AddBadRecords(IEnumerable records)
        {
            if (records != null)
                foreach (object record in records)
                    _badRecordsBindingSource.Add(record);
        }

        /// <summary>
        /// Adds visible read-only columns given as field name and caption pairs.
        /// </summary>
        protected void AddColumns(params string[] fields)
        {
            for (int i = 0; i < fields.Length; i += 2)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = fields[i + 1];
                column.VisibleIndex = _gridView.Columns.Count;
                _gridView.Columns.Add(column);
            }
        }

        protected void PathButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Таблицы dBASE (*.dbf)|*.dbf|Все файлы (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ((ButtonEdit)sender).EditValue = dialog.FileName;
            }
        }

        void _startButton_Click(object sender, EventArgs e)
        {
            if (CheckFile(FilePath))
                OnStart(FilePath);
        }

        void _cancelButton_Click(object sender, EventArgs e)
        {
            if (CancelImport != null)
                CancelImport(this, EventArgs.Empty);
        }

        void _closeButton_Click(object sender, EventArgs e)
        {
            CloseView();
        }
    }
}
