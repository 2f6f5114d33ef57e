using System;
using System.Drawing;
using System.Windows.Forms;
using Controls.PrintingLinks;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
    /// <summary>
    /// Employee search of PatientControl: the beginning of the full name and, optionally, the
    /// organization.
    /// </summary>
    public partial class SearchEmployeePanel : UserControl, IEntitySearch
    {
        private const string AllOrganizations = "(все)";

        public SearchEmployeePanel()
        {
            InitializeComponent();
        }

        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Raised when the user leaves the name box with the Down key, to move on to the found rows.
        /// </summary>
        public event EventHandler JournalFocus;

        /// <summary>
        /// Organizations (OrganizationView) offered in the organization box.
        /// </summary>
        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationsBindingSource; }
        }

        public void SetFocus()
        {
            _fioTextBox.Focus();
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 10));
            header.List = new string[] { "Сотрудники", "ФИО: " + _fioTextBox.Text, "Организация: " + _organizationComboBox.Text, " " };
            header.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(header);
        }

        private void Search()
        {
            if (SearchBegin == null)
            {
                return;
            }
            SearchEventArgs args = new SearchEventArgs();
            if (_fioTextBox.Text.Trim().Length > 0)
            {
                args.Condition.Conditions.Add(new Condition("_fio", Comparison.Equal, _fioTextBox.Text.Trim() + "%"));
            }
            OrganizationView organization = _organizationComboBox.SelectedItem as OrganizationView;
            if (organization != null)
            {
                args.Condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal, organization.Id));
            }
            SearchBegin(args);
        }

        /// <summary>
        /// The bound list may be filled after it is bound, so the items are read when the box opens.
        /// </summary>
        private void _organizationComboBox_DropDown(object sender, EventArgs e)
        {
            if (_organizationComboBox.Items.Count == _organizationsBindingSource.Count + 1)
            {
                return;
            }
            _organizationComboBox.Items.Clear();
            _organizationComboBox.Items.Add(AllOrganizations);
            foreach (object organization in _organizationsBindingSource)
            {
                _organizationComboBox.Items.Add(organization);
            }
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
