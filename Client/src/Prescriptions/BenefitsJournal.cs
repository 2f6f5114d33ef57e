/*
 * Adds two things to Journal: a red error line docked at the top, and an optional one-time fit of
 * the column widths when the control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Controls;

namespace Client
{
    /// <summary>
    /// Журнал льгот пациента: журнал с подгонкой ширины колонок при показе и строкой ошибки загрузки.
    /// </summary>
    public class BenefitsJournal : Journal
    {
        private readonly Label _exceptionLabel = new Label();

        public BenefitsJournal()
        {
            _exceptionLabel.Dock = DockStyle.Top;
            _exceptionLabel.ForeColor = Color.Red;
            _exceptionLabel.Visible = false;
            Controls.Add(_exceptionLabel);
        }

        public bool BestFitOnStartup { get; set; }

        public string ExceptionMessage
        {
            // A hidden message reads back as null, so an empty string that was set also reads back
            // as null.
            get { return _exceptionLabel.Visible ? _exceptionLabel.Text : null; }
            set
            {
                _exceptionLabel.Text = value;
                // Null or empty hides the line.
                _exceptionLabel.Visible = !string.IsNullOrEmpty(value);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The columns are fitted once, against the rows present at load; rows bound later do
            // not trigger a refit.
            if (BestFitOnStartup)
                JournalGridView.BestFitColumns();
        }
    }
}
