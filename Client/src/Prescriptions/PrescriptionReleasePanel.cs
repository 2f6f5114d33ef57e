/*
 * Provides the WinForms panel for writing out and releasing a prescription, acting as a passive
 * view that a presenter drives. The presenter fills the exposed BindingSource properties and
 * write-only setters, and the panel reports user actions back as events, mostly with this or a
 * selected data row as sender. The constructor hooks a recursive ControlAdded handler, docks a
 * progress panel over the whole control and pre-selects a tab for pharmacies. InitPanelLayout must
 * then be called to show tabs and buttons according to the user's action codes and organization
 * type. ReadOnly locks the editors afterwards, and the second constructor swaps the release and
 * save controls for a single Transact button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GALBERIX.DrugBenefit.Entities;
using System.Linq;
using System.ComponentModel;


namespace Client
{
    internal partial class PrescriptionReleasePanel : UserControl, IPrescriptionReleaseView, IView
    {
        #region Конструкторы
        /// <summary>
        /// Organization the panel was opened for; its OrganizationTypeId decides the starting tab
        /// here and the layout branch chosen in InitPanelLayout.
        /// </summary>
        OrganizationView _curentOrganizationView;
        public PrescriptionReleasePanel(OrganizationView organizationView)
        {
            _curentOrganizationView = organizationView;
            // Subscribed before InitializeComponent runs, so any control that InitializeComponent
            // adds directly to this panel also goes through the recursive handler.
            ControlAdded += new ControlEventHandler(PrescriptionReleasePanel_ControlAdded);
            InitializeComponent();
            // Keeps the caption label's text as it stands right after InitializeComponent, before
            // any later code changes it.
            _captionText = _captionLabel.Text;
            // Added after InitializeComponent, so it also passes through the ControlAdded handler;
            // DockStyle.Fill makes it cover the whole panel.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
            // Pharmacy users start on xtraTabPage2, the page InitPanelLayout also selects for the
            // pharmacy release branch.
            if (_curentOrganizationView.OrganizationTypeId == OrganizationType.Pharmacy)
                xtraTabControl1.SelectedTabPage = xtraTabPage2;
        }

        /// <summary>
        /// Chains to the main constructor first so every designer control already exists, then
        /// hides the defer, release, save and quick-print controls and builds the Transact button
        /// in code.
        /// </summary>
        public PrescriptionReleasePanel(OrganizationView organizationView, bool notImported)
            : this(organizationView)
        {
            _deferCheckEdit.Visible = false;
            _releaseButton.Visible = false;
            _saveButton.Visible = false;
            _quickPrintCheckEdit.Visible = false;
            // The button is created by a field initializer rather than by InitializeComponent, so
            // all its layout is set here; the bottom-right anchor keeps it at the same offset from
            // panel2's lower right corner when the panel is resized.
            _transactButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            _transactButton.Location = new Point(506, 6);
            _transactButton.LookAndFeel.SkinName = "Blue";
            _transactButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _transactButton.Size = new Size(139, 23);
            _transactButton.TabIndex = 0;
            _transactButton.Text = "Провести";
            // Clicking the button raises Transact through TransactButton_Click.
            _transactButton.Click += new EventHandler(TransactButton_Click);
            panel2.Controls.Add(_transactButton);
        }

        #endregion

        #region IPrescriptionReleaseView Members
        public event EventHandler SaveNotImported;
        /// <summary>
        /// Raises SaveNotImported with this as sender only when a handler is subscribed.
        /// </summary>
        private void SaveNotImportedButton_Click(Object sender, EventArgs e)
        {
            if (SaveNotImported != null)
                SaveNotImported(this, EventArgs.Empty);
        }

        public event EventHandler Transact;
        /// <summary>
        /// Raises Transact with this as sender only when a handler is subscribed; the click is
        /// wired in the two-argument constructor.
        /// </summary>
        private void TransactButton_Click(Object sender, EventArgs e)
        {
            if(Transact != null)
                Transact(this, EventArgs.Empty);
        }

        /// <summary>
        /// Created with the panel and docked to fill it in the constructor; _transactButton is
        /// likewise created here and placed only by the two-argument constructor.
        /// </summary>
        private ProgressPanel _progresPanel = new ProgressPanel();
        private SimpleButton _transactButton = new SimpleButton();

        /// <summary>
        /// Walks the control tree recursively: each added control gets this same handler on its own
        /// ControlAdded, so controls nested into it later are caught too. It also gets the Enter
        /// handler, and then every child it already contains is passed back through this method.
        /// Example: a group box holding two text boxes yields three calls, one for the box and one
        /// for each text box.
        /// </summary>
        private void PrescriptionReleasePanel_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.ControlAdded += new ControlEventHandler(PrescriptionReleasePanel_ControlAdded);
            e.Control.Enter += new EventHandler(Control_GotFocus);

            foreach (Control controls in e.Control.Controls)
            {
                PrescriptionReleasePanel_ControlAdded(e.Control, new ControlEventArgs(controls));
            }
        }

        private void Control_GotFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Write-only; shows the given name in label23.
        /// </summary>
        public string HCUName
        {
            set
            {
                label23.Text = value;
            }
        }

        /// <summary>
        /// Picks one of three layouts. An LPU user with WriteOutPrescription gets write-out tabs 1
        /// and 3 and no release controls. A pharmacy user with ReleasePrescription gets release
        /// tabs 2 and 4, with tab 2 selected. Everyone else sees tabs 1, 2 and 3, without release,
        /// defer or save. The first matching branch wins, so a user holding both action codes is
        /// placed by organization type.
        /// </summary>
        public void InitPanelLayout()
        {
            if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription) && _curentOrganizationView.OrganizationTypeId == OrganizationType.Lpu)
            {
                _releaseButton.Visible = false;
                _deferCheckEdit.Visible = false;
                xtraTabPage2.PageVisible = false;
                xtraTabPage4.PageVisible = false;
                xtraTabPage1.PageVisible = true;
                xtraTabPage3.PageVisible = true;
            }
            else if (User.Instance.Actions.Contains(ActionCode.ReleasePrescription) && _curentOrganizationView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                _saveButton.Enabled = false; //для фарм только выписка
                
                xtraTabPage2.PageVisible = true;
                xtraTabPage4.PageVisible = true;
                xtraTabPage1.PageVisible = false;
                xtraTabPage3.PageVisible = false;
                // The page is selected after it is made visible, so the selection lands on a shown
                // page.
                xtraTabControl1.SelectedTabPage = xtraTabPage2;

                // Runs after the pharmacy tabs are shown, as the last step of this branch.
                ReadOnlyBeforeRelease();
            }
            else
            {
                _releaseButton.Visible = false;
                _deferCheckEdit.Visible = false;
                _saveButton.Enabled = false;
                xtraTabPage2.PageVisible = true;
                xtraTabPage4.PageVisible = false;
                xtraTabPage1.PageVisible = true;
                xtraTabPage3.PageVisible = true;
            }

            // The benefit editor's second button stays visible if the user holds at least one of
            // the two manual-selection actions. Example: a user with only
            // ManuallySelectionOrganization keeps it, and a user with neither loses it.
            if ((!User.Instance.Actions.Contains(ActionCode.ManuallySelectionOrganization)) && (!User.Instance.Actions.Contains(ActionCode.ManuallySelectionOrganizationFinanceSource)))
            {
                // Buttons[1] requires the benefit editor to have at least two buttons; the same
                // index is also used in Benefit_Properties_ButtonClick and ReadOnly.
                _benefit.Properties.Buttons[1].Visible = false;    
            }
           

        }
        public event EventHandler Closing;
        public event EventHandler Save;

        public event EventHandler EditPatient;
        public event EventHandler PatientChanged;
        public event EventHandler Print;
        /// <summary>
        /// The BindingSource getters hand out the designer-created sources, so the presenter fills
        /// data into the same objects the editors are bound to.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _prescriptionBindingSource; }
        }

        public BindingSource BenefitsBindingSource
        {
            get { return _benefitsBindingSource; }
        }

        public BindingSource DrugMeasureBindingSource
        {
            get { return _drugMeasureBindingSource; }
        }

        public BindingSource PharmacyDrugViewsBindingSource
        {
            get { return _pharmacyDrugViewsBindingSource; }
        }

        public BindingSource PhemployeePermissionBindingSource
        {
            get { return _phemployeePermissionBindingSource; }
        }

        public BindingSource EmployeePermissionBindingSource
        {
            get { return _employeePermissionBindingSource; }
        }


        public BindingSource DrugNameDosagePackingBindingSource
        {
            get { return drugNameDosagePackingViewBindingSource; }
        }


        public BindingSource DrugViewBindingSource
        {
            get { return _drugNameWithCountBindingSource; }
        }

        /// <summary>
        /// The getter returns null while the data source is itself a BindingSource, so callers only
        /// ever get back some other object, such as a list assigned through the setter.
        /// </summary>
        public object ReleaseDrugsGridSource
        {
            get 
            {
                if (_drugsToReleaseBindingSource.DataSource is BindingSource)
                {
                    return null;
                }
                return _drugsToReleaseBindingSource.DataSource; 
            }
            set { _drugsToReleaseBindingSource.DataSource = value; }
        }

        /// <summary>
        /// Write-only; sets the lookup by key value, and a null key clears the selection.
        /// </summary>
        public Nullable<Int32> DrugNameDosagePacking
        {
            set { _drugDosagePackingLookUpEdit.EditValue = value; }
        }

        /// <summary>
        /// Reads and writes the defer check box directly, so the value is available even while the
        /// box is hidden.
        /// </summary>
        public Boolean Defer
        {
            get { return _deferCheckEdit.Checked; }
            set { _deferCheckEdit.Checked = value; }
        }

        private void CloseButton_Click(Object sender, EventArgs e)
        {
            // Unlike the other handlers, this one forwards the button's own sender and event args
            // instead of this.
            if (Closing != null)
            {
                Closing(sender, e);
            }
        }

        private void SaveButton_Click(Object sender, EventArgs e)
        {
            // Passes null event args, so Save handlers must not dereference e; the same holds for
            // EditPatient, Print and the DrugChanged family.
            if(Save != null)
                Save(this, null);
        }

        private void OnEditPatient()
        {
            if (EditPatient != null)
                EditPatient(this, null);
        }

        /// <summary>
        /// Only the benefit editor's second button leads to EditPatient; clicks on its other
        /// buttons are ignored here.
        /// </summary>
        private void Benefit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button == _benefit.Properties.Buttons[1])
                OnEditPatient();
        }

        /// <summary>
        /// The sender passed to PatientChanged is the patient object from personControl1, not the
        /// panel.
        /// </summary>
        private void PersonControl1_ValueChanged(object sender, EventArgs e)
        {
            if (PatientChanged != null)
                PatientChanged(personControl1.Patient, null);
        }
        public Patient Patient
        {
            set
            {
                personControl1.Patient = value;
            }
        }

        private void PrintButton_Click(Object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, null);
        }
        /// <summary>
        /// Fills the appointment and organization code from the selected doctor's permission row.
        /// With _isFederalPrescription set the code is EmployeeNo, otherwise JobCode. When the key
        /// matches no row, both boxes are cleared.
        /// </summary>
        private void DoctorLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_doctorLookUpEdit.Properties.GetDataSourceRowByKeyValue(_doctorLookUpEdit.EditValue) != null)
            {
                DoctorPermission v = (DoctorPermission)_doctorLookUpEdit.Properties.GetDataSourceRowByKeyValue(_doctorLookUpEdit.EditValue);
                _appointment.Text = v.JobName;
                if (_isFederalPrescription)
                    _organizationCode.Text = v.EmployeeNo;
                else
                    _organizationCode.Text = v.JobCode;                    

            }
            else
            {
                _appointment.Text = string.Empty;
                _organizationCode.Text = string.Empty;
            }

        }

        public event EventHandler DrugChanged;

        /// <summary>
        /// Resolves the typed key to a row before the lookup stores it. If the bound list is a List
        /// of DrugNameWithCount, rows are matched by Id; otherwise the list is cast to a List of
        /// PharmacyDrugsView and matched by GroupId. The source must therefore be one of these two
        /// list types, and e.Value must be a boxed int. Null and DBNull raise nothing.
        /// </summary>
        private void DrugItem_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value != null && e.Value != DBNull.Value)
            {
                if (((BindingSource)((LookUpEdit)sender).Properties.DataSource).List is List<DrugNameWithCount>)
                {
                    List<DrugNameWithCount> list = (List<DrugNameWithCount>)((BindingSource)((LookUpEdit)sender).Properties.DataSource).List;
                    foreach (DrugNameWithCount localDrugNameWithCount in list)
                    {
                        // Example: for e.Value 42 and rows with Id 7 and 42, DrugChanged is raised
                        // once with the second row as sender, and the loop stops at that first
                        // match.
                        if (localDrugNameWithCount.Id == (int)e.Value)
                        {
                            DrugChanged(localDrugNameWithCount, null);
                            break;
                        }
                    }
                }
                else
                {
                    List<PharmacyDrugsView> list = (List<PharmacyDrugsView>)((BindingSource)((LookUpEdit)sender).Properties.DataSource).List;
                    foreach (PharmacyDrugsView localDrugNameWithCount in list)
                    {
                        if (localDrugNameWithCount.GroupId == (int)e.Value)
                        {
                            DrugChanged(localDrugNameWithCount, null);
                            break;
                        }
                    }
                }
            }
        }
        public event EventHandler ReleasedDrugChanged;
        /// <summary>
        /// Raises ReleasedDrugChanged with the DrugNameWithCount row found for the key; a key
        /// absent from the source yields a null sender. Null and DBNull values raise nothing.
        /// </summary>
        private void ReleasedDrug_EditValueChanged(object sender, EventArgs e)
        {
            if (_releasedDrug.EditValue != null && _releasedDrug.EditValue != DBNull.Value)
            {
                DrugNameWithCount view = (DrugNameWithCount)_releasedDrug.Properties.GetDataSourceRowByKeyValue(_releasedDrug.EditValue);
                ReleasedDrugChanged(view, null);
            }
        }

        /// <summary>
        /// Always fills the write-out Latin name. It copies the value into the pharmacy Latin name
        /// only while that box is empty, so text already there is kept. Example: setting a name
        /// twice with a different value changes the second box only the first time.
        /// </summary>
        public string LatinDrugName
        {
            set
            {
                _latinDrugNameTextBox.Text = value;
                if (string.IsNullOrEmpty(_latinNameInPharmacyTextBox.Text))
                {
                    _latinNameInPharmacyTextBox.Text = value;
                }
            }
        }

        public string ReleasedLatinDrugName
        {
            set 
            {
                _releasedLatinDrugNameTextBox.Text = value;
            }
        }

        public string ReleasedDrugDose
        {
            set
            {
                _releasedDrugDoseTextBox.Text = value;
            }
        }

        public Nullable<Int32> DrugMeasure
        {
            set 
            { 
                _measureLookUpEdit.EditValue = value;
            }
        }

        public string DrugDosagePackingInPharmacy
        {
            set { _dosagePackingInPharmacyTextBox.Text = value; }
        }

        /// <summary>
        /// Write-only; sets the measure lookup shown with the pharmacy drug data.
        /// </summary>
        public Nullable<int> WriteOutDrugMeasure
        {
            set { _drugMesureInPharmacyLookUpEdit.EditValue = value;}
        }

        public Nullable<int> ReleasedDrugMeasure
        {
            set
            {
                _releaseMeasurelookUpEdit.EditValue = value;
            }
        }
        public event EventHandler BenefitChanged;
        /// <summary>
        /// The sender is the benefit row for the current key, or whatever
        /// GetDataSourceRowByKeyValue returns when no row matches.
        /// </summary>
        private void Benefit_EditValueChanged(object sender, EventArgs e)
        {
            if (BenefitChanged != null)
                BenefitChanged(_benefit.Properties.GetDataSourceRowByKeyValue(_benefit.EditValue), null);
        }

        #endregion

        /// <summary>
        /// Copy of the caption label's initial text, taken in the constructor.
        /// </summary>
        private string _captionText;

        /// <summary>
        /// Chooses between the doctor's EmployeeNo and JobCode in
        /// DoctorLookUpEdit_EditValueChanged.
        /// </summary>
        private bool _isFederalPrescription;

        /// <summary>
        /// Locks the panel for viewing. It hides release and defer, disables save, and sets
        /// ReadOnly on every editor listed. It also switches the benefit and releasing-employee
        /// lookups to the Standard text edit style and disables the benefit's second button, so
        /// EditPatient can no longer be raised.
        /// </summary>
        public void ReadOnly()
        {
            
            _releaseButton.Visible = false;
            _deferCheckEdit.Visible = false;
            _saveButton.Enabled = false;
            _quickPrintCheckEdit.Properties.ReadOnly = true;
            _docNumber.Properties.ReadOnly = true;
            
            _prescriptionSeriesTextBox.ReadOnly =
            _prescriptionSeriesTextBox.ReadOnly = true;
            // A plain TextBox does not change its look when ReadOnly is set in this code, so the
            // grey background marks the series box as locked.
            _prescriptionSeriesTextBox.BackColor = Color.WhiteSmoke;
     
            _docCreateDate.Properties.ReadOnly = true;
            _expitationDateLookUpEdit.Properties.ReadOnly = true;
            _doctorLookUpEdit.Properties.ReadOnly = true;
            personControl1.ReadOnly = true;
            _diagnose.ReadOnly= true;
            _benefit.Properties.ReadOnly = true;
            _benefit.Properties.TextEditStyle = TextEditStyles.Standard;
            _benefit.Properties.Buttons[1].Enabled = false;
            _writeOutCountTextEdit.Properties.ReadOnly = true;
            _applicationMethodTextBox.ReadOnly = true;
            _releasedDrug.Properties.ReadOnly = true;
            textBox1.ReadOnly = true;
            _releaseDateEdit.Properties.ReadOnly = true;
            _partCountTextEdit.Properties.ReadOnly = true;
            _deferCheckEdit.Properties.ReadOnly = true;
            _releasedEmployeeLookUpEdit.Properties.ReadOnly = true;
            _releasedEmployeeLookUpEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            
            _writeOutDrugPopupContainerEdit.Properties.ReadOnly = true;
            _drugDosagePackingLookUpEdit.Properties.ReadOnly = true;
        }

        #region IPrescriptionReleaseView Members

        public event EventHandler DrugFilterClick;

        public event EventHandler ReleasedDrugFilterClick;

        /// <summary>
        /// Raises DrugFilterClick with the filter button edit as sender and empty args, only when
        /// subscribed.
        /// </summary>
        private void _drugFilterButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (DrugFilterClick != null)
            {
                DrugFilterClick(_drugFilterButtonEdit, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises ReleasedDrugFilterClick only when subscribed, with the sender and args shown.
        /// </summary>
        private void _releasedDrugFilterButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (ReleasedDrugFilterClick != null)
            {
                ReleasedDrugFilterClick(_drugFilterButtonEdit, System.EventArgs.Empty);
            }
        }

        #endregion

        #region IPrescriptionReleaseView Members
        private List<TreeListNode> _filterNodes;

        public event EventHandler CancelRelease;
        #endregion

        private bool _drugSelect;

        #region IPrescription Members
        public event EventHandler DrugNamesOnlyCheckEditChecked;
        #endregion

        private void gridView1_GotFocus(object sender, EventArgs e)
        {
        }

        #region IPrescriptionReleaseView Members

        private string _partCount;

        private string _releasedPartCount;

        #endregion

        /// <summary>
        /// Container for the designer-created components.
        /// </summary>
        private IContainer components;
        private Label label1;
        private Label label3;
        private Label label5;
        private Label label8;
        private Label label9;
        private GroupBox groupBox1;
        private TextBox _organizationCode;
        private GroupBox groupBox2;
        private Label label10;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private TextBox _applicationMethodTextBox;
        private TextBox _latinDrugNameTextBox;
        private GroupBox groupBox4;
        /// <summary>
        /// Exposed through BindingData as the prescription record the editors bind to.
        /// </summary>
        private BindingSource _prescriptionBindingSource;
        private Label label2;
        private Button button2;
        private TextBox textBox1;
        private Label label4;
        private TextBox _releasedDrugDoseTextBox;
        private Label label6;
        private Label label18;
        private Label label11;
        private Label label17;
        private LookUpEdit _doctorLookUpEdit;
        private TextBox _appointment;
        private Label label20;
        private LookUpEdit _benefit;
        private PatientControl personControl1;
        private Label label21;
        private TextBox _prescriptionSeriesTextBox;
        private Label _captionLabel;
        private BindingSource _financeSourceListBindingSource;
        private LookUpEdit _releasedDrug;
        private TextBox _releasedLatinDrugNameTextBox;
        private TableLayoutPanel tableLayoutPanel1;
        private MaskDateEdit _docCreateDate;
        private BindingSource _expirationDateBindingSource;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private Diagnose _diagnose;
        private LookUpEdit _expitationDateLookUpEdit;
        private SimpleButton _releaseButton;
        private SimpleButton _closeButton;
        private SimpleButton _saveButton;
        private GridControl _releaseDrugsGrid;
        private GridView gridView1;
        private GridColumn _drugNameColumn;
        private GridColumn _availableCountColumn;
        private GridColumn _seriesColumn;
        private GridColumn _countGridColumn;
        private GridColumn _priceColumn;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private MaskDateEdit _releaseDateEdit;
        private Label label19;
        private TextEdit _writeOutCountTextEdit;
        private LookUpEdit _releaseMeasurelookUpEdit;
        private BindingSource _drugMeasureBindingSource;
        private LookUpEdit _measureLookUpEdit;
        private BindingSource _benefitsBindingSource;
        private BindingSource _pharmacyDrugViewsBindingSource;
        private CheckEdit _handMadeNumberCheckEdit;
        private Journal _patientPrescriptionsJournal;
        private TextEdit _partCountTextEdit;
        private Label label22;
        private TextEdit _docNumber;
        private GridColumn _partCountGridColumn;
        private LookUpEdit _releasedEmployeeLookUpEdit;
        private Label label24;
        private BindingSource _employeePermissionBindingSource;
        private BindingSource _phemployeePermissionBindingSource;
        private CheckEdit _deferCheckEdit;
        private GridColumn _decemalPartCountGridColumn;
        private RepositoryItemSpinEdit _releasedPartCountSpinEdit;
        /// <summary>
        /// Backs ReleaseDrugsGridSource; the getter hides its data source whenever that source is
        /// another BindingSource.
        /// </summary>
        private BindingSource _drugsToReleaseBindingSource;
        private GridColumn _availablePartCountgridColumn;
        private SimpleButton simpleButton1;
        private XtraTabPage xtraTabPage3;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private XtraTabPage xtraTabPage4;
        private GroupBox groupBox10;
        private LookUpEdit _writeOutDrugNameWithCountLookUpEdit;
        private TextBox _latinNameInPharmacyTextBox;
        private Label label32;
        private Label label33;
        private Label label34;
        private TextBox _dosagePackingInPharmacyTextBox;
        private Label label35;
        private GroupBox groupBox11;
        private TextBox textBox7;
        private GroupBox groupBox12;
        private TextEdit _writeOutCountInPharmacyTextEdit;
        private Label label36;
        private Label label37;
        private TextEdit _partCountInPharmacyTextEdit;
        private TextBox textBox2;
        private Label label7;
        private Label label26;
        private Label label27;
        private TextBox textBox3;
        private Label label28;
        private GroupBox groupBox8;
        private TextBox textBox4;
        private GroupBox groupBox9;
        private TextEdit textEdit2;
        private Label label29;
        private Label label30;
        private TextEdit textEdit3;
        private Label label31;
        private Panel panel1;
        private GridColumn _invoiceDateColumn;
        private GridColumn _summColumn;
        /// <summary>
        /// Exposed as DrugViewBindingSource; its list type decides which branch
        /// DrugItem_ParseEditValue takes when it backs the drug lookup.
        /// </summary>
        private BindingSource _drugNameWithCountBindingSource;
        private PopupContainerEdit _writeOutDrugPopupContainerEdit;
        private PopupContainerControl popupContainerControl1;
        private TreeList _drugTreeList;
        private TreeListColumn colName;
        private TreeListColumn colLatinName;
        private TreeListColumn colFederalCount;
        private TreeListColumn colRegionalCount;
        private ButtonEdit _drugFilterButtonEdit;
        private Label label38;
        private LookUpEdit _drugDosagePackingLookUpEdit;
        /// <summary>
        /// Exposed through DrugNameDosagePackingBindingSource.
        /// </summary>
        private BindingSource drugNameDosagePackingViewBindingSource;
        private LookUpEdit _drugMesureInPharmacyLookUpEdit;
        private CheckEdit _noGoodsCheckEdit;
        private RepositoryItemTextEdit _priceRepositaryTextEdit;
        private RepositoryItemTextEdit _countRepositaryTextEdit;
        private RepositoryItemTextEdit _partCountRepositoryItemTextEdit;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private Panel panel2;
        private LabelControl labelControl1;
        private CheckEdit _drugNamesOnlyCheckEdit;
        private CheckEdit _quickPrintCheckEdit;
        private GridColumn _expirationDateColumn;
        /// <summary>
        /// Shows the value set through HCUName.
        /// </summary>
        private Label label23;
        private Label label25;

    }
}
