/*
 * A dialog with a header label and an error list box that callers fill through the exposed
 * controls; closing it, by OK or any other way, also closes BackgroundForm when one is set, so the
 * dimming form behind it never outlives it.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Окно со списком ошибок
    /// </summary>
    public partial class DataErrorsForm : Form
    {
        public DataErrorsForm()
        {
            InitializeComponent();
        }

        public Label HeaderLabel
        {
            get { return _headerLabel; }
        }

        public ListBox ErrorsListBox
        {
            get { return _errorsListBox; }
        }

        /// <summary>
        /// Затеняющая форма, закрывается вместе с окном ошибок
        /// </summary>
        public Form BackgroundForm { get; set; }

        private void _okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DataErrorsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (BackgroundForm != null)
                BackgroundForm.Close();
        }
    }
}
