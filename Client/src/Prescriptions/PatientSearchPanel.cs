/*
 * Turns the patient search fields into a list of conditions and raises SearchBegin with them. The
 * constructor binds the budget list, the search button's click handler builds the conditions, and
 * every Enter-key handler routes through that same click. Two clear buttons reset the clinic and
 * budget lookups, which changes which budget conditions the next search adds. PrintHeader writes
 * the current clinic selection into a print header. The clinic binding source and lookup are
 * exposed so a caller can fill the clinic list and read the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Controls;
using Controls.PrintingLinks;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace Client
{
    public partial class PatientSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public PatientSearchPanel()
        {
            InitializeComponent();

            // Runs after InitializeComponent so it replaces the design-time type placeholder with
            // the real list of budget items.
            _budgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing is built, so a click does nothing.
            if (SearchBegin != null)
            {
                SearchEventArgs parameters = new SearchEventArgs();

                string lastName = @"(?<lastName>[\p{Ll}\p{Lu}]+)";
                string firstName = @"(?<firstName>[\p{Ll}\p{Lu}]+)";
                string secondName = @"(?<secondName>[\p{Ll}\p{Lu}]+)";

                // Accepts one to three runs of letters separated by whitespace, ignoring
                // whitespace at either end. For example, "  Ivanov Petr " gives lastName "Ivanov"
                // and firstName "Petr", and no secondName.
                Regex re = new Regex(
                    String.Format(@"^\s*{0}(\s+{1}(\s+{2})?)?\s*$"
                            , lastName, firstName, secondName));

                Match m = re.Match(_fioTextBox.Text);
                // Empty text, digits, hyphens or a fourth word make the whole match fail. Then no
                // name condition is added at all, rather than a partial one.
                if (m.Success)
                {
                    string lastNameF = m.Groups["lastName"].Value;
                    // Each name part gets a trailing "%" added to its value, so "Ivanov" is sent
                    // as "Ivanov%".
                    parameters.Condition.Conditions.Add(
                        new Condition("_lastName", Comparison.Equal, lastNameF + "%"));

                    if (m.Groups["firstName"].Success)
                    {
                        string firstNameF = m.Groups["firstName"].Value;
                        parameters.Condition.Conditions.Add(
                            new Condition("_firstName", Comparison.Equal, firstNameF + "%"));
                    }
                    if (m.Groups["secondName"].Success)
                    {
                        string secondNameF = m.Groups["secondName"].Value;
                        parameters.Condition.Conditions.Add(
                            new Condition("_secondName", Comparison.Equal, secondNameF + "%"));
                    }
                }

                // The number is trimmed before both the emptiness check and use, so
                // whitespace-only input adds no condition.
                if (!string.IsNullOrEmpty(_policyNumberTextBox.Text.Trim()))
                {
                    parameters.Condition.Conditions.Add(
                        new Condition("_insurancePolicyNumber", Comparison.Equal, _policyNumberTextBox.Text.Trim()));
                }

                // A cleared date editor has a null EditValue, and then the date is skipped rather
                // than sending a default DateTime.
                if (_personBirthDateDateTimePicker.EditValue != null)
                {
                    DateTime birthDate = _personBirthDateDateTimePicker.DateTime;
                    parameters.Condition.Conditions.Add(
                        new Condition("_birthDate", Comparison.Equal, birthDate));
                }

                // The designer leaves checkBox1 checked, disabled and hidden. As a result, this
                // filter hinges on whether a clinic is selected.
                if (checkBox1.Checked && _hcuLookUpEdit.EditValue != null)
                {
                    parameters.Condition.Conditions.Add(
                        new Condition("_setupLpuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                }

                if (_sevenNosologyCheckBox.Checked)
                {
                    parameters.Condition.Conditions.Add(
                        new Condition("_sevenNosology", Comparison.Equal, true));
                }

                if (anotherTownCheckBox.Checked)
                {
                    parameters.Condition.Conditions.Add(
                        new Condition("_fromAnotherTown", Comparison.Equal, true));
                }

                // With a clinic selected, a budget condition is always added, and it falls back to
                // Budget.All when no budget is chosen. Without a clinic, the budget choice
                // turns into a benefit-count filter instead.
                if (_hcuLookUpEdit.EditValue != null)
                {
                    if (_budgetLookUpEdit.EditValue != null)
                    {
                        parameters.Condition.Conditions.Add(
                            new Condition("_budget", Comparison.Equal, (Budget)_budgetLookUpEdit.EditValue));
                    }
                    else
                    {
                        parameters.Condition.Conditions.Add(
                            new Condition("_budget", Comparison.Equal, Budget.All));
                    }
                }
                else
                {
                    // With no clinic selected, Federal becomes a condition of at least zero
                    // federal benefits. Any other budget value becomes the regional count instead.
                    // With no budget chosen, nothing is added here.
                    if (_budgetLookUpEdit.EditValue != null)
                    {
                        if ((Budget)_budgetLookUpEdit.EditValue == Budget.Federal)
                        {
                            parameters.Condition.Conditions.Add(
                                new Condition("_federalBenefitsCount", Comparison.GreaterOrEqual, 0));
                        }
                        else
                        {
                            parameters.Condition.Conditions.Add(
                                new Condition("_regionalBenefitsCount", Comparison.GreaterOrEqual, 0));
                        }
                    }
                }

                // If nothing was filled in, no event is raised. Selecting only a clinic is enough,
                // because the budget branch above then always adds a condition.
                if (parameters.Condition.Conditions.Count > 0)
                {
                    SearchBegin(parameters);
                }
            }

        }

        /// <summary>
        /// Adds two header links to the composite link: a large title followed by a blank line,
        /// then smaller lines for the clinic, the registration flag and a blank. Each link's
        /// document is created before it is added to the composite link.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
            // Specify the content for Links' headers.
            WrappedStringListHeaderLink wrappedLinkHeader = new WrappedStringListHeaderLink(new Font("Arial", 14));
            wrappedLinkHeader.List = new string[2];
            wrappedLinkHeader.List[0] = "Журнал пациентов";
            wrappedLinkHeader.List[1] = " ";
            // Explicitly call the CreateDocument method to prepare
            // this Link Document in advance.
            wrappedLinkHeader.CreateDocument(CompositeLink.PrintingSystem);
            // Add the Link to the composite link.
            CompositeLink.Links.Add(wrappedLinkHeader);

            WrappedStringListHeaderLink wrappedLinkHeader1 = new WrappedStringListHeaderLink(new Font("Arial", 10));
            wrappedLinkHeader1.List = new string[3];
            // With no clinic chosen, a single space keeps the line count fixed at three.
            wrappedLinkHeader1.List[0] = _hcuLookUpEdit.Text.Length > 0 ? "ЛПУ: " + _hcuLookUpEdit.Text : " ";
            wrappedLinkHeader1.List[1] = checkBox1.Checked ? "На учёте в ЛПУ: Да" : "на учёте в ЛПУ: Нет";
            wrappedLinkHeader1.List[2] = " ";
            wrappedLinkHeader1.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(wrappedLinkHeader1);
        }

        /// <summary>
        /// Lets the caller supply the clinic rows that the lookup displays.
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public DevExpress.XtraEditors.LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the glyph button the designer adds after the combo button. Clearing the
            // value drops the clinic filter, so the next search uses the no-clinic budget branch.
            if (e.Button.Index == 1)
            {
                _hcuLookUpEdit.EditValue = null;
            }
        }

        private void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Sends Enter through the same click path, so keyboard and mouse searches build
                // identical conditions.
                _searchButton.PerformClick();
            }
        }

        private void _fioTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        private void _policyNumberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        private void _personBirthDateDateTimePicker_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        private void checkBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        private void BudgetLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        private void BudgetLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Delete button clears the budget, so a search with a clinic falls back to
            // Budget.All, and one without a clinic adds no budget condition.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                _budgetLookUpEdit.EditValue = null;
            }
        }
    }
}
