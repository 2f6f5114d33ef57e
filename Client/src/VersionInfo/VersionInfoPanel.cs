using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Client.VersionInfo
{
    /// <summary>
    /// Панель информации о версиях: список файлов и текст выбранного
    /// </summary>
    public partial class VersionInfoPanel : UserControl, IVersionInfoView
    {
        private List<string> _files = new List<string>();
        private int _start;

        public VersionInfoPanel()
        {
            InitializeComponent();
        }

        public event EventHandler Closing;
        public event EventHandler Shown;

        public BindingSource BindingData
        {
            get { return null; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public List<string> Files
        {
            set
            {
                _files = value;
                _filesListBox.Items.Clear();
                foreach (string file in _files)
                    _filesListBox.Items.Add(Path.GetFileNameWithoutExtension(file));
                Start = _start;
            }
        }

        /// <summary>
        /// Index of the file shown first; kept until the files are set.
        /// </summary>
        public int Start
        {
            set
            {
                _start = value;
                if (value >= 0 && value < _filesListBox.Items.Count)
                    _filesListBox.SelectedIndex = value;
            }
        }

        /// <summary>
        /// The page is shown as plain text (no HTML engine under Mono): markup dropped, block tags
        /// turned into line breaks.
        /// </summary>
        private void _filesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_filesListBox.SelectedIndex < 0)
                return;
            string text = Regex.Replace(File.ReadAllText(_files[_filesListBox.SelectedIndex]), @"\s+", " ");
            text = Regex.Replace(text, @"<(head|style|script)\b.*?</\1>", "", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(br|p|li|tr|h\d|div)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            _textBox.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")).Trim();
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
