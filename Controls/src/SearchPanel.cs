using System;
using System.Drawing;
using System.Windows.Forms;
using Controls.PrintingLinks;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
    /// <summary>
    /// Patient search of PatientControl: the words typed are the beginnings of the last, first and
    /// middle names.
    /// </summary>
    public partial class SearchPanel : UserControl, IEntitySearch
    {
        private static readonly string[] NameFields = { "_lastName", "_firstName", "_secondName" };

        public SearchPanel()
        {
            InitializeComponent();
        }

        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Raised when the user leaves the name box with the Down key, to move on to the found rows.
        /// </summary>
        public event EventHandler JournalFocus;

        public TextBox FioTextBox
        {
            get { return _fioTextBox; }
        }

        public void SetFocus()
        {
            _fioTextBox.Focus();
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 10));
            header.List = new string[] { "Пациенты", "ФИО: " + _fioTextBox.Text, " " };
            header.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(header);
        }

        /// <summary>
        /// Nothing is searched while the name box holds no word.
        /// </summary>
        private void Search()
        {
            string[] words = _fioTextBox.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (SearchBegin == null || words.Length == 0)
            {
                return;
            }
            SearchEventArgs args = new SearchEventArgs();
            for (int i = 0; i < words.Length && i < NameFields.Length; i++)
            {
                args.Condition.Conditions.Add(new Condition(NameFields[i], Comparison.Equal, words[i] + "%"));
            }
            SearchBegin(args);
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void _fioTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Search();
            }
            else if (e.KeyCode == Keys.Down && JournalFocus != null)
            {
                JournalFocus(this, EventArgs.Empty);
            }
        }
    }
}
