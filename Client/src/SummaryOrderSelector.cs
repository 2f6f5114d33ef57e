/*
 * Modal dialog that asks for a half-year, a four-digit year and a budget, prefilled from today's
 * date and the regional budget. OK closes it only when all three are set, and the getters then
 * read the choices.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Asks for the half-year, year and budget of a summary order or an order template.
    /// </summary>
    public partial class SummaryOrderSelector : Form
    {
        public SummaryOrderSelector()
        {
            InitializeComponent();
            _budgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            // January to June picks index 0 and July to December index 1; HalfYear adds one, so
            // June gives 1 and July gives 2.
            _halfYearComboBoxEdit.SelectedIndex = DateTime.Today.Month < 7 ? 0 : 1;
            _yearTextEdit.EditValue = DateTime.Today.Year.ToString();
            _budgetLookUpEdit.EditValue = (byte)Budget.Regional;
        }

        public byte HalfYear
        {
            get { return (byte)(_halfYearComboBoxEdit.SelectedIndex + 1); }
        }

        public short Year
        {
            get { return short.Parse(_yearTextEdit.Text); }
        }

        public Budget Budget
        {
            get { return (Budget)(byte)_budgetLookUpEdit.EditValue; }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            short year;
            // Checked here because the Year getter uses short.Parse, which throws on empty text.
            if (_halfYearComboBoxEdit.SelectedIndex < 0 || !short.TryParse(_yearTextEdit.Text, out year) || _budgetLookUpEdit.EditValue == null)
            {
                MessageBox.Show("Необходимо указать полугодие, год и бюджет.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
