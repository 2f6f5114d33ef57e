/*
 * Edits or shows one Benefit bound through _benefitBindingSource. The host fills the lookup
 * binding sources and BindingData, listens for AddBenefit, PatientChanged and Closing, and toggles
 * ShowProgress around slow work. DoNotEdit switches between registration and view-only mode by
 * locking the editors and stopping bindings from writing back. Patient selection flows both ways:
 * a bound Benefit fills the patient control, and picking a patient writes it into the Benefit and
 * notifies the host.
 */
using System;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Постановка пациента на льготный учет (и просмотр поставленной льготы).
    /// </summary>
    public partial class BenefitPanel : UserControl, IBenefitView
    {
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public BenefitPanel()
        {
            InitializeComponent();
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            // Added last, so it sits at the back of the z-order until ShowProgress brings it
            // forward.
            Controls.Add(_progressPanel);
        }

        public event EventHandler AddBenefit;
        public event EventHandler PatientChanged;
        public event EventHandler Closing;
        public event EventHandler Shown;

        /// <summary>
        /// canEdit = false: льгота только просматривается.
        /// </summary>
        public void DoNotEdit(bool canEdit)
        {
            // Labels are visited too, but they are not BaseEdit and carry no bindings, so nothing
            // changes for them.
            foreach (Control control in _fieldsPanel.Controls)
            {
                if (control is DevExpress.XtraEditors.BaseEdit)
                    ((DevExpress.XtraEditors.BaseEdit)control).Properties.ReadOnly = !canEdit;
                // Mono writes a bound value back whenever its editor validates, and each setter clears Saved.
                foreach (Binding binding in control.DataBindings)
                    binding.DataSourceUpdateMode = canEdit ? DataSourceUpdateMode.OnValidation : DataSourceUpdateMode.Never;
            }
            // The cancellation fields stay read-only in both modes; the loop above would otherwise
            // unlock them when canEdit is true.
            _cancelDateEdit.Properties.ReadOnly = _cancelReasonLookUpEdit.Properties.ReadOnly = _cancelDoctorLookUpEdit.Properties.ReadOnly = true;
            // Diagnose is a UserControl, not a BaseEdit, so the loop only switched its binding;
            // its own ReadOnly locks its lookup.
            _diagnose.ReadOnly = !canEdit;
            _patientControl.ReadOnly = !canEdit;
            _saveButton.Visible = canEdit;
        }

        public Disease CurentDisease
        {
            get { return _diagnose.Disease; }
        }

        public BindingSource DoctorsBindingSource
        {
            get { return _doctorsBindingSource; }
        }

        public BindingSource BenefitDocumentTypeBindingSource
        {
            get { return _benefitDocumentTypeBindingSource; }
        }

        public BindingSource BenefitCategoryBindingSource
        {
            get { return _benefitCategoryBindingSource; }
        }

        public BindingSource BenefitCancelReasonBindingSource
        {
            get { return _benefitCancelReasonBindingSource; }
        }

        /// <summary>
        /// A later DoNotEdit call overwrites this, because both set the patient control's ReadOnly.
        /// </summary>
        public bool CanChangePatient
        {
            set { _patientControl.ReadOnly = !value; }
        }

        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        public BindingSource BindingData
        {
            get { return _benefitBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // BringToFront lifts the panel above the fields and buttons, which it would
                // otherwise sit behind.
                _progressPanel.BringToFront();
            }
        }

        private void BenefitBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            Benefit benefit = _benefitBindingSource.DataSource as Benefit;
            // A new Benefit has an empty PatientId, and in that case the control keeps the patient
            // it already shows.
            if (benefit != null && benefit.PatientId != Guid.Empty)
                _patientControl.Patient = benefit.Patient;
        }

        private void PatientControl_ValueChanged(object sender, EventArgs e)
        {
            Patient patient = _patientControl.Patient;
            Benefit benefit = _benefitBindingSource.DataSource as Benefit;
            if (patient == null)
                return;
            // Assigning only when the Id differs avoids a setter call, and the cleared Saved flag,
            // when the same patient is shown again.
            if (benefit != null && benefit.PatientId != patient.Id)
                benefit.Patient = patient;
            // The sender is the Patient, not this panel.
            if (PatientChanged != null)
                PatientChanged(patient, EventArgs.Empty);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // EndEdit commits the current item's pending edit before the AddBenefit handlers read
            // the Benefit.
            _benefitBindingSource.EndEdit();
            if (AddBenefit != null)
                AddBenefit(this, EventArgs.Empty);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
