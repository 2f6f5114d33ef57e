using System;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Disease code (МКБ) directory. The directory is large, so rows are loaded only by a search on
    /// code and name; the found rows are edited in place.
    /// </summary>
    partial class DiseaseDirectoryPanel : DirectoryJournalPanel<Disease>, IDiseaseDirectoryView
    {
        public DiseaseDirectoryPanel()
        {
            InitializeComponent();
        }

        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// The code matches from its start ("J4" finds J40-J47); every word of the name must occur
        /// in that order ("остр бронх" finds "Острый бронхит").
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            if (!string.IsNullOrEmpty(_codeTextEdit.Text.Trim()))
                args.Condition.Conditions.Add(new Condition("_code", Comparison.Equal, _codeTextEdit.Text.Trim() + "%"));
            if (!string.IsNullOrEmpty(_nameTextEdit.Text.Trim()))
                args.Condition.Conditions.Add(new Condition("_name", Comparison.Equal, "%" + _nameTextEdit.Text.Trim().Replace(" ", "%") + "%"));
            SearchBegin(args);
        }
    }
}
