/*
 * Collects two patients from the designer's pickers and hands them to the Merge subscriber, which
 * does the merging. A ProgressPanel overlay, added after InitializeComponent, covers the form
 * while ShowProgress is true.
 */
using System;
using System.Windows.Forms;
using Controls;

namespace Client
{
    /// <summary>
    /// Удаление двойников: второй пациент сливается с первым и удаляется.
    /// </summary>
    public partial class MergePatientPanel : UserControl, IMergePatientView
    {
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public MergePatientPanel()
        {
            InitializeComponent();
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            Controls.Add(_progressPanel);
        }

        public event EventHandler<MergeEventArgs> Merge;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public BindingSource BindingData
        {
            // Always null, so a caller gets no binding source from this view.
            get { return null; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // Controls.Add places the overlay behind the controls added earlier, so
                // BringToFront is what lifts it above the fields and buttons.
                _progressPanel.BringToFront();
            }
        }

        private void MergeButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; otherwise the args carry whatever both
            // pickers currently hold.
            if (Merge == null)
                return;
            MergeEventArgs args = new MergeEventArgs();
            args.Patient = _patientControl.Patient;
            args.DelPatient = _delPatientControl.Patient;
            Merge(this, args);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
