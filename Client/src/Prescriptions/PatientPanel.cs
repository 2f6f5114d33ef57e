/*
 * Patient card view: a tab control switches between the patient details and the benefits journal,
 * and every button or journal action becomes a view event for the presenter. The detail editors
 * bind through patientPanelDetailControl's PatientBindingSource, which DataSource and BindingData
 * expose. Read-only state is kept in _readOnly, so later CanEditPatient or CanAddBenefit calls
 * cannot re-enable editing once ReadOnly(true) has been applied. A ProgressPanel overlay covers
 * everything while ShowProgress is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Controls;

namespace Client
{
    public partial class PatientPanel : UserControl, IPatientView
    {
        private IContainer components = new Container();
        private readonly ProgressPanel _progressPanel = new ProgressPanel();
        private bool _readOnly;

        public PatientPanel()
        {
            InitializeComponent();
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            Controls.Add(_progressPanel);
            PatientPanelButtonPanelControl buttons = patientPanelButtonPanelControl;
            // The tab buttons only switch pages and raise no event.
            buttons.PatientButton.Click += delegate { xtraTabControl1.SelectedTabPage = xtraTabPage1; };
            buttons.BenefitsButton.Click += delegate { xtraTabControl1.SelectedTabPage = xtraTabPage2; };
            // Save, add and close pass the panel as sender; edit and remove pass the journal's
            // selected item instead, so their handlers read the benefit from sender.
            buttons.SaveButton.Click += delegate { Raise(SavePatient, this); };
            buttons.AddBenefitButton.Click += delegate { Raise(AddBenefit, this); };
            buttons.EditBenefitButton.Click += delegate { Raise(EditBenefit, _benefitsJournal.GetSelected()); };
            buttons.RemoveBenefitButton.Click += delegate { Raise(RemoveBenefit, _benefitsJournal.GetSelected()); };
            buttons.CloseButton.Click += delegate { Raise(Closing, this); };
            _benefitsJournal.JournalDoubleClick += delegate { Raise(EditBenefit, _benefitsJournal.GetSelected()); };
            // The sender here is the bound patient object (DataSource), not the panel.
            patientPanelDetailControl.SevenNosologyCheckEdit.CheckedChanged += delegate { Raise(SetSevenNosology, DataSource); };
            // The designer leaves only the empty Panel2 visible; the patient data lives in Panel1.
            splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            patientPanelDetailControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The null check means a press with no subscriber is simply ignored.
        /// </summary>
        private static void Raise(EventHandler handler, object sender)
        {
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Только просмотр: данные пациента не редактируются, льготы не добавляются и не снимаются.
        /// </summary>
        public void ReadOnly(bool readOnly)
        {
            // Remembered so that CanEditPatient and CanAddBenefit combine their permission with
            // it; EditBenefitButton is left enabled, so benefits can still be opened.
            _readOnly = readOnly;
            patientPanelDetailControl.ReadOnly = readOnly;
            patientPanelButtonPanelControl.SaveButton.Enabled = !readOnly;
            patientPanelButtonPanelControl.AddBenefitButton.Enabled = !readOnly;
            patientPanelButtonPanelControl.RemoveBenefitButton.Enabled = !readOnly;
        }

        public object DataSource
        {
            get { return patientPanelDetailControl.PatientBindingSource.DataSource; }
            set { patientPanelDetailControl.PatientBindingSource.DataSource = value; }
        }

        public Journal BenifitsJournal
        {
            get { return _benefitsJournal; }
        }

        public bool CanEditPatient
        {
            set
            {
                // Read-only wins: with _readOnly true and value true, the details stay read-only
                // and Save stays disabled; only _readOnly false with value true enables editing.
                patientPanelDetailControl.ReadOnly = _readOnly || !value;
                patientPanelButtonPanelControl.SaveButton.Enabled = !_readOnly && value;
            }
        }

        public BindingSource OrganizationBindingSource
        {
            get { return patientPanelDetailControl.OrganizationBindingSource; }
        }

        public event EventHandler AddBenefit;
        public event EventHandler EditBenefit;
        public event EventHandler RemoveBenefit;
        public event EventHandler SetSevenNosology;
        public event EventHandler SavePatient;

        public void CanAddBenefit(bool canAddBenefit)
        {
            // Same rule as CanEditPatient: the button is enabled only when the panel is not
            // read-only and adding is allowed.
            patientPanelButtonPanelControl.AddBenefitButton.Enabled = !_readOnly && canAddBenefit;
        }

        public void CanAddFromAnotherTown(bool can)
        {
            // Unlike the other permission setters, this one ignores _readOnly.
            patientPanelDetailControl.FromAnotherTownCheckEdit.Enabled = can;
        }

        public event EventHandler Closing;
        public event EventHandler Shown;

        public BindingSource BindingData
        {
            get { return patientPanelDetailControl.PatientBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
