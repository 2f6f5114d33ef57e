/*
 * A lookup box in which the user picks either a patient or an employee from a grid that drops down
 * under the editor, with the mode chosen by IsPatient. A key press opens the popup, and the search
 * panel inside the journal raises SearchBegin. That handler adds extra filters and runs a
 * BackgroundWorker, which queries Directory through the assigned proxy or the shared
 * Proxy.Instance. The completion handler fills the grid and re-enables the panel. Enter or a
 * double click stores the selected row as EditValue and raises ValueChanged. _isPatient decides
 * the casts in most handlers, so the installed search panel type must always match it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
    public partial class PatientControl : UserControl
    {
        /// <summary>
        /// Defaults to true to match the SearchPanel the constructor installs.
        /// </summary>
        private bool _isPatient = true;
        
        /// <summary>
        /// A null or Guid.Empty value means no LPU filter is added in JournalSearch_SearchBegin.
        /// </summary>
        private Guid? _lpuId = null;

        /// <summary>
        /// Switching mode must go through this setter, because handlers cast JournalSearch to
        /// SearchPanel or SearchEmployeePanel according to _isPatient.
        /// </summary>
        public bool IsPatient 
        { 
            get { return _isPatient; }
            set
            {
                _isPatient = value;
                if (!value)
                {
                    // The binding source is given the _organizations list itself, so organizations
                    // loaded further down into the same instance reach the employee panel.
                    journal1.JournalSearch = new SearchEmployeePanel();                    
                    journal1.ShowBindingNavigator = false;
                    journal1.IsSearchPanelVisible = true;
                    ((SearchEmployeePanel)journal1.JournalSearch).OrganizationsBindingSource.DataSource = _organizations;
                    ((SearchEmployeePanel) journal1.JournalSearch).TabIndex = 0;
                    ((SearchEmployeePanel) journal1.JournalSearch).JournalFocus += PatientControl_JournalFocus;
                    journal1.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
                    
                }
                else
                {
                    journal1.JournalSearch = new SearchPanel();
                    journal1.ShowBindingNavigator = false;
                    journal1.IsSearchPanelVisible = true;
                    ((SearchPanel) journal1.JournalSearch).TabIndex = 0;
                    ((SearchPanel) journal1.JournalSearch).JournalFocus += PatientControl_JournalFocus;
                    journal1.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
                }
                // An exception from the query is swallowed, and AddRange is then never reached, so
                // the list keeps whatever it already held.
                if (!_isPatient)
                    try
                    {
                        var list = new List<Guid>();
                        list.Add(OrganizationType.Lpu);
                        list.Add(OrganizationType.Pharmacy);
                        list.Add(OrganizationType.Warehouse);
                        list.Add(OrganizationType.Other);
                        _organizations.AddRange(Directory<OrganizationView>.Get(_proxy ?? GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance,
                                                                                new Condition("_organizationTypeId",
                                                                                              Comparison.In,
                                                                                              list)));
                    }
                    catch
                    {
                    }    
            }
        }

        /// <summary>
        /// Write-only. When true, every search adds a _sevenNosology = true condition.
        /// </summary>
        private bool _isSevenNosology;
        public bool IsSevenNosology
        {
            set { _isSevenNosology = value; }
        }

        /// <summary>
        /// One worker serves every search. The search panel is disabled while it runs, so
        /// RunWorkerAsync is not called again while the worker is busy, which would throw.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();
        private readonly List<OrganizationView> _organizations = new List<OrganizationView>();

        public Guid? LpuId { get { return _lpuId; } set { _lpuId = value; } }

        /// <summary>
        /// When null, every query uses the shared Proxy.Instance.
        /// </summary>
        private IBenefitProxy _proxy;
        public IBenefitProxy Proxy
        {
            set { _proxy = value; }
        }

        /// <summary>
        /// Read-only mode hides the clear button (Buttons[1], the Delete button) and blocks typing.
        /// The button's visibility is also set again by OnValueChanged.
        /// </summary>
        public bool ReadOnly
        {
            get { return _popupContainerEdit.Properties.ReadOnly; }
            set
            {
                _popupContainerEdit.Properties.ReadOnly = value;
                _popupContainerEdit.Properties.Buttons[1].Visible = !value;
                if (value)
                {
                    _popupContainerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else
                {
                    _popupContainerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                }
            }
        }

        Patient _patient;
        public Patient Patient
        {
            // Returns null when nothing is selected. Otherwise it caches the full entity from
            // GetExtendEntity and reloads it only when the selected view's Id differs from the
            // cached one, so repeated reads do not call the server again.
            get
            {
                if (_popupContainerEdit.EditValue == null)
                    return null;
                if (_patient == null)
                {
                    _patient = (Patient)((PatientView)_popupContainerEdit.EditValue).GetExtendEntity();
                    
                    return _patient;
                }
                if (_patient.Id != ((PatientView) _popupContainerEdit.EditValue).Id)
                {
                    _patient = (Patient)((PatientView)_popupContainerEdit.EditValue).GetExtendEntity();                    
                    return _patient;
                }
                return _patient;
            }
            set
            {
                // The setter acts only when the Id changes or either side is null, so assigning
                // the same patient twice raises no second ValueChanged. Null to null still passes
                // and raises the event.
                if (_patient == null || value == null || _patient.Id != value.Id)
                {
                    _patient = value;
                    if (value == null)
                        _popupContainerEdit.EditValue = null;
                    if (value != null)
                    {
                        // The editor holds a PatientView rather than a Patient, so the row is
                        // fetched again by Id before it is shown.
                        List<PatientView> list = Directory<PatientView>.Get(_proxy ?? GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance,
                                                                            new Condition("_id", Comparison.Equal,
                                                                                          _patient.Id));
                        
                        if (list.Count == 0)
                        {
                            // Reached when no PatientView row has the given Id. _patient is
                            // already replaced by then, but EditValue is not.
                            throw new Exception("Не найден такой пациент");
                        }
                        _popupContainerEdit.EditValue = list[0];
                    }
                    OnValueChanged();
                }
            }
        }

        Employee _employee;
        public Employee Employee
        {
            // Employees are stored in EditValue directly. _employee only serves the change test in
            // the setter.
            get
            {
                if (_popupContainerEdit.EditValue == null)
                    return null;
                return (Employee) _popupContainerEdit.EditValue;
            }
            set
            {
                if (_employee == null || value == null || _employee.Id != value.Id)
                {
                    _employee = value;
                    if (value == null)
                        _popupContainerEdit.EditValue = null;
                    if (value != null)
                    {
                        _popupContainerEdit.EditValue = _employee;
                        
                    }
                    OnValueChanged();
                }
            }
        }

        /// <summary>
        /// Starts in patient mode, matching the _isPatient default, and hooks up the worker and the
        /// cell colouring once for the control's lifetime.
        /// </summary>
        public PatientControl()
        {
            InitializeComponent();
            journal1.JournalSearch = new SearchPanel();
            journal1.ShowBindingNavigator = false;
            journal1.IsSearchPanelVisible = true;
            ((SearchPanel) journal1.JournalSearch).TabIndex = 0;
            ((SearchPanel) journal1.JournalSearch).JournalFocus += PatientControl_JournalFocus;
            journal1.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            journal1.JournalGridView.CustomDrawCell += JournalGridView_CustomDrawCell;
        }        

        private void JournalGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Later checks override earlier ones, so the priority is red for Recusant, then green
            // for federal benefits, then dark orange for more than one benefit, then blue for
            // exactly one. For example, BenefitsCount 2 with FederalBenefitsCount 1 and not
            // Recusant ends green.
            if (IsPatient)
            {
                var benefitCount = ((PatientView) journal1.JournalGridView.GetRow(e.RowHandle)).BenefitsCount;
                var fedBenefitCount = ((PatientView)journal1.JournalGridView.GetRow(e.RowHandle)).FederalBenefitsCount;
                if (benefitCount == 1)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Blue;
                }
                else if (benefitCount > 1)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
                }
                if (fedBenefitCount > 0)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
                if (((PatientView) journal1.JournalGridView.GetRow(e.RowHandle)).Recusant)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. If DoWork threw, reading e.Result throws and the
        /// catch below reports it and hides the progress indicator.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_isPatient)
                {
                    // Patient mode always gets a List<PatientView> from DoWork, including the LPU
                    // branch.
                    var list = (List<PatientView>) e.Result;
                    journal1.SetData(list);
                    ((SearchPanel) journal1.JournalSearch).Enabled = true;
                    ((SearchPanel) journal1.JournalSearch).SetFocus();
                }
                else
                {
                    var list = (List<Employee>) e.Result;
                    journal1.SetData(list);
                    ((SearchEmployeePanel)journal1.JournalSearch).Enabled = true;
                    ((SearchEmployeePanel)journal1.JournalSearch).SetFocus();
                }
                journal1.ShowProgression = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Во время поиска пациента произошла ошибка: " + ex.Message);
                journal1.ShowProgression = false;
            }
        }


        /// <summary>
        /// Runs on the worker thread, so it touches no controls and only reads _isPatient and
        /// _proxy.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var condition = (LogicalOperation) e.Argument;
            if (_isPatient)
            {
                var isLpu = false;
                // An LPU condition is recognised by its field name, the one
                // JournalSearch_SearchBegin adds when LpuId is set.
                foreach (ICondition c in condition.Conditions)
                {
                    if (c is Condition && ((Condition) c).FieldName == "_setupLpuId")
                    {
                        isLpu = true;
                        break;
                    }
                }
                if (!isLpu)
                {
                    // Without an LPU filter, a query for PatientView rows is passed 100 as its
                    // third argument.
                    var list = Directory<PatientView>.Get(_proxy ?? GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, condition, 100);
                    e.Result = list;
                }
                else
                {
                    // With an LPU filter, PatientViewWithLpu is queried instead, with 0 as its
                    // third argument.
                    var list = Directory.Get<PatientViewWithLpu>(_proxy ?? GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, condition, 0);
                    var patientViews = new List<PatientView>();
                    // Each row is added as a PatientView, so the completion handler's cast to
                    // List<PatientView> holds.
                    foreach (PatientViewWithLpu p in list)
                    {
                        var v = p;
                        patientViews.Add(v);
                    }
                    e.Result = patientViews;
                }
            }
            else
            {
                var list = Directory<Employee>.Get(_proxy ?? GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, condition, 100);
                e.Result = list;
            }
        }

        private void PatientControl_JournalFocus(object sender, EventArgs e)
        {
            journal1.FocusGrid();
        }

        /// <summary>
        /// Adds mode-specific filters to the panel's condition, disables the panel until the worker
        /// completes, and starts the search. The worker mutates nothing, so the filters must be
        /// added here first.
        /// </summary>
        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            if (_isPatient)
            {
                // A Guid.Empty LpuId is treated the same as no LpuId.
                if (_lpuId.HasValue && _lpuId != Guid.Empty)
                {
                    args.Condition.Conditions.Add(new Condition("_setupLpuId", Comparison.Equal, _lpuId));
                }

                ((SearchPanel) journal1.JournalSearch).Enabled = false;
            }
            else
            {
                ((SearchEmployeePanel)journal1.JournalSearch).Enabled = false;
            }
            if (_isSevenNosology)
            {
                args.Condition.Conditions.Add(new Condition("_sevenNosology", Comparison.Equal, true));
            }
            journal1.ShowProgression = true;
            _backgroundWorker.RunWorkerAsync(args.Condition);
        }

        /// <summary>
        /// Patients show as the person's name with the birth date in the current culture's short
        /// date format. Employees show as name, organization and job. No selection shows an empty
        /// string.
        /// </summary>
        private void popupContainerEdit1_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null)
            {
                if (_isPatient)
                {
                    e.DisplayText = ((PatientView)e.EditValue).PersonFio +
                                    " (г.р. " + ((PatientView)e.EditValue).PersonBirthDate.ToShortDateString() + ")";
                }
                else
                {
                    e.DisplayText = ((Employee)e.EditValue).PersonFio + " - " +
                                    ((Employee)e.EditValue).OrganizationName + " (" +
                                    ((Employee)e.EditValue).JobName + ")";
                }
            }
            else
            {
                e.DisplayText = "";
            }
        }

        /// <summary>
        /// Raised after the editor's own KeyUp handling, with the editor as sender.
        /// </summary>
        public event KeyEventHandler KeyUp;

        private void _popupContainerEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // The Down arrow opens the list, as it does in a combo box.
            if (e.KeyCode == Keys.Down)
            {
                _popupContainerEdit.ShowPopup();
            }
            if (KeyUp != null)
            {
                KeyUp(sender, e);
            }
        }

        /// <summary>
        /// Any key opens the popup. In patient mode, a non-Enter character starts the name search
        /// box with that single character and puts the caret after it, so typing carries on there.
        /// </summary>
        private void _popupContainerEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            _popupContainerEdit.ShowPopup();
            if (_isPatient && e.KeyChar != '\r')
            {
                ((SearchPanel) journal1.JournalSearch).FioTextBox.Text = e.KeyChar.ToString();
                ((SearchPanel) journal1.JournalSearch).FioTextBox.Select(1, 0);
            }
        }

        /// <summary>
        /// Focus moves to the search panel each time the popup opens, so typing goes straight into
        /// the search.
        /// </summary>
        private void _popupContainerEdit_Popup(object sender, EventArgs e)
        {
            if (_isPatient)
            {
                ((SearchPanel) journal1.JournalSearch).SetFocus();
            }
            else
            {
                ((SearchEmployeePanel)journal1.JournalSearch).SetFocus();
            }
        }

        private void popupContainerControl1_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void journal1_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter picks the selected row. The row type follows the mode, a PatientView or an
            // Employee, which the getters and QueryDisplayText expect.
            if (e.KeyCode == Keys.Return)
            {
                _popupContainerEdit.EditValue = journal1.GetSelected();
                _popupContainerEdit.ClosePopup();
                OnValueChanged();
            }
        }

        /// <summary>
        /// Same selection path as pressing Enter in the grid.
        /// </summary>
        private void journal1_JournalDoubleClick(object sender, EventArgs e)
        {
            _popupContainerEdit.EditValue = journal1.GetSelected();
            _popupContainerEdit.ClosePopup();
            OnValueChanged();
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Listeners get null event args. Reading Patient here may load the extended entity from
        /// the server.
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
            if (_isPatient)
            {
                // The clear button is shown only while something is selected.
                if (Patient != null)
                {
                    _popupContainerEdit.Properties.Buttons[1].Visible = true;
                }
                else
                {
                    _popupContainerEdit.Properties.Buttons[1].Visible = false;
                }
            }
            else
            {
                if (Employee != null)
                {
                    _popupContainerEdit.Properties.Buttons[1].Visible = true;
                }
                else
                {
                    _popupContainerEdit.Properties.Buttons[1].Visible = false;
                }
            }
        }

        private void _popupContainerEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Buttons[1] is the Delete button. Clearing both caches means a later assignment of
            // the same person counts as a change.
            if (e.Button == _popupContainerEdit.Properties.Buttons[1])
            {
                _popupContainerEdit.EditValue = null;
                _patient = null;
                _employee = null;
                OnValueChanged();
            }
        }
    }
}
