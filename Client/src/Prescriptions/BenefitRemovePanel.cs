/*
 * Collects the data for taking a patient off benefit registration: the patient, one of that
 * patient's benefits, a cancel date, a reason and a doctor. Unlike BenefitPanel, none of these
 * fields is data-bound. The host fills the list sources, reloads the benefit list when
 * PatientChanged arrives, and reads the chosen values through the typed properties after
 * RemoveBenefit.
 */
using System;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Снятие пациента с льготного учета.
    /// </summary>
    public partial class BenefitRemovePanel : UserControl, IBenefitRemoveView
    {
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public BenefitRemovePanel()
        {
            InitializeComponent();
            // The date editor starts at today's date.
            _cancelDateEdit.EditValue = DateTime.Today;
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            Controls.Add(_progressPanel);
        }

        public event EventHandler RemoveBenefit;
        public event EventHandler PatientChanged;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public DateTime CancelDate
        {
            // An empty or non-date editor value reads as today, so the caller always gets a date.
            get { return _cancelDateEdit.EditValue is DateTime ? (DateTime)_cancelDateEdit.EditValue : DateTime.Today; }
        }

        public Patient CurentPatient
        {
            get { return _patientControl.Patient; }
            set { _patientControl.Patient = value; }
        }

        public Guid? BenefitId
        {
            // Null when nothing is chosen or when the value is not a Guid; the same holds for the
            // two getters below.
            get { return _benefitLookUpEdit.EditValue as Guid?; }
            set { _benefitLookUpEdit.EditValue = value; }
        }

        public Guid? CancelReasonId
        {
            get { return _cancelReasonLookUpEdit.EditValue as Guid?; }
        }

        public Guid? DoctorId
        {
            get { return _doctorLookUpEdit.EditValue as Guid?; }
        }

        public BindingSource BenefitsBindingSource
        {
            get { return _benefitsBindingSource; }
        }

        public BindingSource BenefitBindingSource
        {
            get { return _benefitBindingSource; }
        }

        public BindingSource BenefitCancelReasonBindingSource
        {
            get { return _benefitCancelReasonBindingSource; }
        }

        public BindingSource DoctorsBindingSource
        {
            get { return _doctorsBindingSource; }
        }

        /// <summary>
        /// Setter only; it locks or unlocks the patient picker and the benefit picker together.
        /// </summary>
        public bool CanEditPatientAndBeneFit
        {
            set
            {
                _patientControl.ReadOnly = !value;
                _benefitLookUpEdit.Properties.ReadOnly = !value;
            }
        }

        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        public BindingSource BindingData
        {
            // Returns the same source as BenefitBindingSource.
            get { return _benefitBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        private void PatientControl_ValueChanged(object sender, EventArgs e)
        {
            // A benefit chosen for the previous patient is cleared before the host loads the new
            // patient's list; clearing the patient also clears it but raises no event.
            _benefitLookUpEdit.EditValue = null;
            // The sender is the Patient, not this panel.
            if (_patientControl.Patient != null && PatientChanged != null)
                PatientChanged(_patientControl.Patient, EventArgs.Empty);
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // Raised with whatever is selected at that moment; BenefitId, CancelReasonId and
            // DoctorId return null for any empty picker.
            if (RemoveBenefit != null)
                RemoveBenefit(this, EventArgs.Empty);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
