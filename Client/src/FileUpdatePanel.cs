/*
 * Panel for the update store. The user types a folder or picks one in a dialog, and the upload
 * button checks that the folder exists before raising UploadFile with its path. Server files are
 * shown in the exposed journal, which also displays progress.
 */
using System;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Lists the files of the update store and uploads a chosen local folder into it.
    /// </summary>
    public partial class FileUpdatePanel : UserControl, IFileUpdateView
    {
        public FileUpdatePanel()
        {
            InitializeComponent();
        }

        public event FileUploadEventHandler UploadFile;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public Journal ServersFilesJournal
        {
            get { return _serverFilesJournal; }
        }

        public BindingSource BindingData
        {
            // The panel has no binding source of its own, so it always returns null.
            get { return null; }
        }

        public bool ShowProgress
        {
            set { _serverFilesJournal.ShowProgression = value; }
        }

        private void _folderButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Каталог с файлами обновления";
                // The dialog opens at whatever is typed, and the text changes only when the user
                // confirms with OK.
                dialog.SelectedPath = _folderButtonEdit.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _folderButtonEdit.Text = dialog.SelectedPath;
            }
        }

        private void _uploadButton_Click(object sender, EventArgs e)
        {
            string folder = _folderButtonEdit.Text.Trim().TrimEnd('\\', '/');
            if (!System.IO.Directory.Exists(folder))
            {
                MessageBox.Show("Каталог не найден.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (UploadFile != null)
                UploadFile(new FileUploadEventArgs(folder));
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            // Closing is raised with null event args.
            if (Closing != null)
                Closing(this, null);
        }
    }
}
