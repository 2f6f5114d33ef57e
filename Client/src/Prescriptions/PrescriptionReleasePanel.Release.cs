/*
 * Implements the release stage of a prescription panel. It locks or unlocks fields for that stage
 * and adapts captions, grid columns and input masks to the prescription type and the count mode.
 * User actions reach listeners through events such as PrescriptionRelease, PatientView and
 * NoGoodsChanged. Drugs are chosen in a popup holding a tree: typing opens it and seeds a filter
 * box, the filter builds a cached list of matching nodes that the arrow keys cycle through, and a
 * double-click or Return sets a flag so that closing the popup maps the chosen node to an Id.
 * Fractional quantities appear as numerator/denominator text, and the grid's sum column divides by
 * the same stored denominator.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Controls;

namespace Client
{
    internal partial class PrescriptionReleasePanel : UserControl, IPrescriptionReleaseView, IView
    {
        /// <summary>
        /// Puts the panel into a view-only state before release. The release button and defer box
        /// are shown, saving is disabled, and almost every prescription field becomes read-only,
        /// including the doctor, diagnosis and write-out count. Because it disables benefit button
        /// 1, setting PrescriptionType afterwards for an Lpu organization can enable that button
        /// again.
        /// </summary>
        public void ReadOnlyBeforeRelease()
        {
            _releaseButton.Visible = true;
            _deferCheckEdit.Visible = true;
            _saveButton.Enabled = false;

            _quickPrintCheckEdit.Properties.ReadOnly = true;

            _docNumber.Properties.ReadOnly = true;
            _prescriptionSeriesTextBox.ReadOnly = true;
            _prescriptionSeriesTextBox.BackColor = Color.WhiteSmoke;
            _docCreateDate.Properties.ReadOnly = true;
            _expitationDateLookUpEdit.Properties.ReadOnly = true;
            _doctorLookUpEdit.Properties.ReadOnly = true;
            personControl1.ReadOnly = true;
            _diagnose.ReadOnly = true;
            _benefit.Properties.ReadOnly = true;
            _benefit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            _benefit.Properties.Buttons[1].Enabled = false;
            _writeOutCountTextEdit.Properties.ReadOnly = true;

            _applicationMethodTextBox.ReadOnly = true;
        }

        /// <summary>
        /// Prepares the panel for release. It enables the second tab page, hides the patient
        /// journal and locks the number, series, dates, person, benefit and part count. Unlike
        /// ReadOnlyBeforeRelease, it leaves the doctor, diagnosis and write-out count editable and
        /// does not touch the save button.
        /// </summary>
        public void CanRelease()
        {
            _releaseButton.Visible = true;
            _deferCheckEdit.Visible = true;
            xtraTabPage2.PageEnabled = true;

            _docCreateDate.Properties.ReadOnly = true;


            _docNumber.Properties.ReadOnly = true;
            _prescriptionSeriesTextBox.ReadOnly = true;
            _prescriptionSeriesTextBox.BackColor = Color.WhiteSmoke;

            _docCreateDate.Properties.ReadOnly = true;
            personControl1.ReadOnly = true;
            _benefit.Properties.ReadOnly = true;
            _benefit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            _benefit.Properties.Buttons[1].Enabled = false;

            _patientPrescriptionsJournal.Visible = false;

            _partCountTextEdit.Properties.ReadOnly = true;
        }

        public bool IsQuickPrint
        {
            get
            {
                return _quickPrintCheckEdit.Checked;
            }
        }

        /// <summary>
        /// Setting the type switches the released-drug lookup between its FederalCount and
        /// RegionalCount columns and appends a type-specific suffix to the base caption. Any value
        /// other than Federal or Regional falls into the last branch, which also flags the person
        /// control as seven-nosology.
        /// </summary>
        public PrescriptionType PrescriptionType
        {
            set
            {             
                _isFederalPrescription = value == PrescriptionType.Federal;
                _releasedDrug.Properties.Columns["FederalCount"].Visible = _isFederalPrescription;
                _releasedDrug.Properties.Columns["RegionalCount"].Visible = !_isFederalPrescription;
                if (value == PrescriptionType.Federal)
                {
                    _captionLabel.Text = _captionText + " (фед. льгота)";
                    // Only the federal case changes the panel background, and no other branch sets
                    // it back.
                    this.BackColor = Color.SeaShell;
                }
                else if (value == PrescriptionType.Regional)
                {
                    _captionLabel.Text = _captionText + " (рег. льгота)";
                }
                else
                {
                    _captionLabel.Text = _captionText + " (7 нозологий)";
                    personControl1.IsSevenNosology = true;
                }

                // Only in an Lpu organization is benefit button 1 re-enabled, and only for
                // non-federal prescriptions. This overrides the disabling done by
                // ReadOnlyBeforeRelease and CanRelease when it runs after them.
                if (_curentOrganizationView.OrganizationTypeId == OrganizationType.Lpu)
                {
                    _benefit.Properties.Buttons[1].Enabled = !_isFederalPrescription;
                }    
            }
        }

        public event EventHandler PrescriptionRelease;
        /// <summary>
        /// Raises PrescriptionRelease only when someone has subscribed, passing null event args.
        /// </summary>
        private void _releaseButton_Click(object sender, EventArgs e)
        {
            if (PrescriptionRelease != null)
            {
                PrescriptionRelease(this, null);
            }
        }

        public event EventHandler Shown;

        public bool ShowProgress
        {
            set
            {
                // Layout is suspended while the overlay is toggled and brought to the front, then
                // resumed with an immediate layout pass, so the progress panel covers the other
                // controls when shown.
                this.SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Rejects negative decimals typed into a grid cell before they are committed, showing the
        /// message on the editor.
        /// </summary>
        private void GridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (e.Value is decimal)
            {
                if ((decimal)e.Value < 0)
                {
                    e.ErrorText = "Выбранное количество должно быть не меньше 0. ";
                    e.Valid = false;
                }

                DrugsToRelease release = (DrugsToRelease)(((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetFocusedRow());

            }
        }

        private void GridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Row-level check: a negative Count marks the row invalid and also resets Count to 0
            // on the bound object.
            if (((DrugsToRelease)(e.Row)).Count < 0)
            {
                e.Valid = false;
                e.ErrorText = "Количество не может быть отрицательным!. ";
                ((DrugsToRelease)(e.Row)).Count = 0;
            }
        }

        /// <summary>
        /// The number is cleared and focus moves to the next control and back before the mask is
        /// switched.
        /// </summary>
        private void CheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            _docNumber.Focus();
            _docNumber.EditValue = "";
            _docNumber.GetNextControl(this, true).Focus();
            _docNumber.Focus();
            // Checked allows manual entry of exactly six digits. Unchecked makes the field
            // read-only with a thirteen-digit mask. DocNumber_EditValueChanging further limits
            // manual values.
            if (_handMadeNumberCheckEdit.Checked)
            {
                _docNumber.Properties.ReadOnly = false;
                _docNumber.Properties.Mask.EditMask = "[0-9]{6}";
            }
            else
            {
                _docNumber.Properties.ReadOnly = true;
                _docNumber.Properties.Mask.EditMask = "[0-9]{13}";
            }
        }

        public Journal PatientPrescriptionsJournal
        {
            get
            {
                return _patientPrescriptionsJournal;
            }
        }

        /// <summary>
        /// Shows or hides both part-count editors and their labels, and switches the paired
        /// captions between the whole-part and plain count wording.
        /// </summary>
        public bool EnablePartCount
        {
            set
            {
                _partCountTextEdit.Visible = value ;
                label22.Visible = value ;
                label14.Text = value ? "Целая часть" : "Кол-во";

                _partCountInPharmacyTextEdit.Visible = value;
                label36.Visible = value;
                label37.Text = value ? "Целая часть" : "Кол-во";

                // On hiding, both part values are zeroed so a stale fraction is not kept while the
                // editors are invisible.
                if (!value)
                {
                    _partCountTextEdit.EditValue = 0;
                    _partCountInPharmacyTextEdit.EditValue = 0;
                }
            }
        }

        public bool EnableReleasePartCount
        {
            set
            {
                _partCountGridColumn.Visible = value;
                _availablePartCountgridColumn.Visible = value;
            }
        }

        /// <summary>
        /// Disabling also forces the number back to read-only thirteen-digit mode. Enabling only
        /// re-enables the check box and leaves the number's current mode as it is.
        /// </summary>
        public bool EnableHandMadeNumberCheckEdit
        {
            set
            {
                _handMadeNumberCheckEdit.Enabled = value;
                if (!value)
                {
                    _docNumber.Properties.ReadOnly = !value;
                    _docNumber.Properties.Mask.EditMask = "[0-9]{13}";
                }
            }
        }

        public string PartCount
        {
            set
            {
                _partCount = value;
                _partCountTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                _partCountTextEdit.Properties.DisplayFormat.FormatString = "{0}/" + value;

                _partCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                _partCountTextEdit.Properties.Mask.EditMask = "[0-9]*/" + value;

                _partCountInPharmacyTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                _partCountInPharmacyTextEdit.Properties.DisplayFormat.FormatString = "{0}/" + value;

                _partCountInPharmacyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                _partCountInPharmacyTextEdit.Properties.Mask.EditMask = "[0-9]*/" + value;
            }
        }

        

        public string ReleasedPartCount
        {
            set
            {
                // Kept in _releasedPartCount because the grid's sum column divides by it. The grid
                // part columns get the same "{0}/denominator" display and numerator-only mask as
                // PartCount.
                _releasedPartCount = value;
                _partCountGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                _partCountGridColumn.DisplayFormat.FormatString = "{0}/" + value;
                _partCountRepositoryItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                _partCountRepositoryItemTextEdit.Mask.EditMask = "[0-9]*/" + value;


                _availablePartCountgridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                _availablePartCountgridColumn.DisplayFormat.FormatString = "{0}/" + value;
            }
        }

        public int? WriteOutDrugViewId
        {
            set
            {
                _writeOutDrugNameWithCountLookUpEdit.EditValue = value;
            }
        }
        /// <summary>
        /// Turns the editor text back into an integer numerator. "3/10" and "3" both give 3, text
        /// with more than one slash gives 0, and a numerator that fails to parse gives 0 because
        /// TryParse outputs 0 on failure.
        /// </summary>
        private void TextEdit2_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            string[] values = e.Value.ToString().Split('/');
            if (values.Length == 2)
            {
                int val;
                int.TryParse(values[0], out val);
                e.Value = val;
            }
            else if (values.Length == 1)
            {
                int val;
                int.TryParse(values[0], out val);
                e.Value = val;
            }
            else
            {
                e.Value = 0;
            } 
        }

        private void WriteOutCountTextEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // Text that does not parse as a decimal under the current culture becomes 0 instead of
            // raising an error.
            decimal val = 0;
            decimal.TryParse(e.Value.ToString(), out val);
            e.Value = val;
        }

        /// <summary>
        /// Runs before the number changes and cancels any value at or above
        /// Prescription.FIRST_AUTOMATIC_NUMBER, which keeps manual numbers below the automatic
        /// range.
        /// </summary>
        private void DocNumber_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            int i;
            int.TryParse(e.NewValue.ToString(), out i);
            // Casting through long to ulong turns a negative int into a very large unsigned value,
            // so -1 becomes the ulong maximum and is cancelled. Text too large for int fails
            // TryParse, leaving i at 0, so it is only cancelled when the threshold is 0.
            if ((ulong)(long)i >= Prescription.FIRST_AUTOMATIC_NUMBER)
            {
                e.Cancel = true;
            }
        }

        public event EventHandler PatientView;

        /// <summary>
        /// Raises PatientView for subscribers, passing null event args.
        /// </summary>
        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            if (PatientView != null)
            {
                PatientView(this, null);
            }
        }

        public event EventHandler ClosePrescriptionEvent;

        /// <summary>
        /// Does not close anything itself. It raises ClosePrescriptionEvent so that the listener
        /// performs the close.
        /// </summary>
        public void ClosePrescription()
        {
            if (ClosePrescriptionEvent != null)
            {
                ClosePrescriptionEvent(this, null);
            }
        }

        /// <summary>
        /// Fills the unbound sum column for each row that is read. Visible columns decide the
        /// formula: whole count times price, plus, when part counts are shown, part count times
        /// price divided by the released denominator. Otherwise the decimal part count times price
        /// is used.
        /// </summary>
        private void GridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == _summColumn && e.IsGetData)
            {
                decimal val = 0;
                if (_countGridColumn.Visible || _partCountGridColumn.Visible)
                {
                    if (_countGridColumn.Visible)
                    {
                        val = (int)gridView1.GetRowCellValue(e.RowHandle, _countGridColumn) * (decimal)gridView1.GetRowCellValue(e.RowHandle, _priceColumn);
                    }

                    if (_partCountGridColumn.Visible)
                    {
                        decimal x = 1;
                        // If _releasedPartCount fails to parse, TryParse overwrites x with 0 and
                        // the part term is skipped. For example, count 2, price 100, part 3 and
                        // denominator "10" give 200 + 3*100/10 = 230.
                        decimal.TryParse(_releasedPartCount, out x);
                        if (x != 0)
                        {
                            val += (int)gridView1.GetRowCellValue(e.RowHandle, _partCountGridColumn) * (decimal)gridView1.GetRowCellValue(e.RowHandle, _priceColumn) / x;
                        }

                    }
                }
                else if (_decemalPartCountGridColumn.Visible)
                {
                    // In decimal mode the quantity is already fractional, so 1,5 units at price
                    // 100 give 150 without any denominator.
                    val = (decimal)gridView1.GetRowCellValue(e.RowHandle, _decemalPartCountGridColumn) * (decimal)gridView1.GetRowCellValue(e.RowHandle, _priceColumn);
                }
                e.Value = val;
            }
        }

        /// <summary>
        /// Shows the drug name for the current Id by a linear search of the bound list. Text is
        /// empty when the value is null or DBNull, when the list is not a
        /// List&lt;DrugNameWithCount&gt;, or when no entry has that Id.
        /// </summary>
        private void PopupContainerEdit1_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null && (e.EditValue != System.DBNull.Value) && _pharmacyDrugViewsBindingSource.DataSource is List<DrugNameWithCount>)
            {
                string s = "";
                foreach (DrugNameWithCount drug in _pharmacyDrugViewsBindingSource.List)
                {
                    if (drug.Id == (int?)e.EditValue)
                    {
                        s = drug.Name;
                        break;
                    }
                }
                e.DisplayText = s;
            }
            else
            {
                e.DisplayText = "";
            }
        }

        /// <summary>
        /// Runs when the popup closes and changes the value only if a double-click or Return set
        /// _drugSelect. The flag is cleared first so a later close without a selection leaves the
        /// value alone.
        /// </summary>
        private void PopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (_drugSelect)
            {
                _drugSelect = false;
                // A root node, or a node under a group whose root text is "~" or contains the
                // insulin word, is chosen at level 1. A level-2 node in such a group therefore
                // yields its level-1 parent's Id. In any other group, level 1 and level 2 both
                // yield the root Id.
                if (_drugTreeList.Selection[0].Level == 0 ||
                    (_drugTreeList.Selection[0].Level == 1 && (_drugTreeList.Selection[0].ParentNode.GetDisplayText(colName) == "~" || _drugTreeList.Selection[0].ParentNode.GetDisplayText(colName).ToLower().Contains("инсулин")))
                    || (_drugTreeList.Selection[0].Level == 2 && (_drugTreeList.Selection[0].ParentNode.ParentNode.GetDisplayText(colName) == "~" || _drugTreeList.Selection[0].ParentNode.ParentNode.GetDisplayText(colName).ToLower().Contains("инсулин"))))
                {

                    if (_drugTreeList.Selection[0].Level == 2)
                    {
                        e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0].ParentNode)).Id;
                    }
                    else
                    {
                        e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0])).Id;
                    }
                }
                else if (_drugTreeList.Selection[0].Level == 1)
                {
                    // Ordinary group at level 1: the parent root's Id is used, so for example a
                    // dosage node resolves to its drug name.
                    e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0].ParentNode)).Id;
                }
                else if (_drugTreeList.Selection[0].Level == 2)
                {
                    e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0].ParentNode.ParentNode)).Id;
                }
            }
        }

        /// <summary>
        /// Hit-tests the double-click point, converted into the sender's client coordinates, and
        /// reacts only when a node was hit. It then sets the selection flag and closes the popup so
        /// QueryResultValue takes the selection.
        /// </summary>
        private void TreeList1_DoubleClick(object sender, EventArgs e)
        {
            if (sender == null || !(sender is Control))
            {
                return;
            }
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = _drugTreeList.CalcHitInfo(((Control)sender).PointToClient(MousePosition));
            if (hitInfo != null && hitInfo.Node != null)
            {
                _drugSelect = true;
                if (popupContainerControl1 != null && popupContainerControl1.OwnerEdit != null)
                {
                    popupContainerControl1.OwnerEdit.ClosePopup();
                }
            }
        }

        /// <summary>
        /// Switches both write-out count editors between decimal and integer masks. True allows an
        /// optional comma with one or two digits, as in "12,5". False allows digits only.
        /// </summary>
        public bool DecimalCountMask
        {
            set
            {
                _writeOutCountTextEdit.Enabled = true;
                if (value)
                {
                    _writeOutCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountTextEdit.Properties.Mask.EditMask = "[0-9]*(,[0-9][0-9]?)?";
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.EditMask = "[0-9]*(,[0-9][0-9]?)?";
                }
                else
                {
                    _writeOutCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountTextEdit.Properties.Mask.EditMask = "[0-9]*";
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.EditMask = "[0-9]*";

                    // When moving to integers, the bound prescription count is rounded with
                    // Math.Round's default banker's rounding, so 2,5 becomes 2 and 3,5 becomes 4.
                    // The result is written to both editors and back to the prescription.
                    if ((null != _writeOutCountTextEdit.EditValue) && (_writeOutCountTextEdit.EditValue is decimal))
                    {
                        decimal val = Math.Round(((Prescription)_prescriptionBindingSource.DataSource).WriteOutDrugCount);
                        _writeOutCountInPharmacyTextEdit.EditValue = val;
                        _writeOutCountTextEdit.EditValue = val;
                        ((Prescription)_prescriptionBindingSource.DataSource).WriteOutDrugCount = val;
                    }
                }

            }
        }

        /// <summary>
        /// Runs only while the editor's grandparent is visible. The sender passed on is the
        /// matching list entry, or null when no Id matches.
        /// </summary>
        /// <summary>
        /// Raised with the chosen drug name row; it is passed on to DrugChanged.
        /// </summary>
        public event EventHandler DrugNameChanged;

        private void OnDrugNameChanged(object sender, EventArgs e)
        {
            if (DrugChanged != null)
                DrugChanged(sender, e);
        }

        private void PopupContainerEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (_writeOutDrugPopupContainerEdit.Parent.Parent.Visible)
            {
                DrugNameWithCount drugName = null;
                foreach (DrugNameWithCount drug in _pharmacyDrugViewsBindingSource.List)
                {
                    if (drug.Id == (int?)_writeOutDrugPopupContainerEdit.EditValue)
                    {
                        drugName = drug;
                        break;
                    }
                }

                DrugNameChanged(drugName, null);
            }
        }

        private void DrugFilterButtonEdit_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_drugFilterButtonEdit.Text)
                && _pharmacyDrugViewsBindingSource.DataSource is List<DrugNameWithCount>)
                {
                    if (_drugTreeList.Nodes.Count == 0)
                    {
                        return;
                    }

                    DevExpress.XtraTreeList.Nodes.TreeListNode node = SearchNode(null, _drugFilterButtonEdit.Text, true);
                    if (node != null)
                    {
                        SetFocusedNode(node);
                    }
                }
        }

        /// <summary>
        /// Focuses the node on the name column and scrolls it into view, so each search hit becomes
        /// visible.
        /// </summary>
        private void SetFocusedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            _drugTreeList.FocusedNode = node;
            _drugTreeList.FocusedColumn = colName;
            _drugTreeList.MakeNodeVisible(node);
        }

        /// <summary>
        /// Collects nodes whose Name text contains the filter, ignoring case, into _filterNodes in
        /// tree order. With names-only checked, child nodes are collapsed and not searched further,
        /// so only the first two levels are searched. Otherwise every level is searched.
        /// </summary>
        private void GetFilterNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes, string filter)
        {

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
                if (node.GetDisplayText("Name").ToLower().Contains(filter.ToLower()))
                {
                    _filterNodes.Add(node);
                }

                if (_drugNamesOnlyCheckEdit.Checked && node.ParentNode != null)
                {
                    node.Expanded = false;
                }
                else
                {
                    GetFilterNodes(node.Nodes, filter);
                }
            }
        }

        /// <summary>
        /// Returns the next or previous match relative to startNode, wrapping around. The match
        /// list is rebuilt whenever startNode is null. Otherwise the cached list from the last
        /// rebuild is reused even if the filter text has changed.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode SearchNode(DevExpress.XtraTreeList.Nodes.TreeListNode startNode, string filter, bool down)
        {
            if (this._filterNodes == null || startNode == null)
            {

                this._filterNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                GetFilterNodes(_drugTreeList.Nodes, filter);
            }

            if (this._filterNodes.Count == 0)
            {
                return null;
            }

            int index = -1;
            if (startNode != null)
            {
                index = _filterNodes.IndexOf(startNode);
            }

            // A start node not in the list restarts at the first match.
            if (index == -1)
            {
                index = 0;
            }
            else if (down)
            {
                index++;
            }
            else
            {
                index--;
            }

            // Wrap-around: with 3 matches, going up from index 0 gives -1 + 3 = 2, and going down
            // from index 2 gives 3 % 3 = 0.
            if (index < 0)
            {
                index += _filterNodes.Count;
            }
            else
            {
                index %= _filterNodes.Count;
            }

            return _filterNodes[index];
        }

        /// <summary>
        /// Steps from the focused node. If nothing is focused, SearchNode receives null, rebuilds
        /// the list and returns the first match.
        /// </summary>
        private void IncrementalSearch(bool down)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = _drugTreeList.FocusedNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode toFocusNode = SearchNode(node, _drugFilterButtonEdit.Text, down);
            if (toFocusNode != null)
            {
                SetFocusedNode(toFocusNode);
            }
        }

        private void DrugFilterButtonEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            IncrementalSearch(true);
        }

        /// <summary>
        /// F3 toggles names-only mode and reruns the search from the start. Up and Down cycle
        /// through matches and are marked handled so the caret in the filter box does not move.
        /// </summary>
        private void DrugFilterButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                _drugNamesOnlyCheckEdit.Checked = !_drugNamesOnlyCheckEdit.Checked;
                DrugFilterButtonEdit_TextChanged(sender, e);

            }
            else if (e.KeyCode == Keys.Down)
            {
                IncrementalSearch(true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                IncrementalSearch(false);
                e.Handled = true;
            }
            // Return commits only when exactly one tree node is selected, by setting the flag and
            // closing the popup, as a double-click does.
            if (e.KeyCode == Keys.Return
                && _drugTreeList.Selection != null
                && _drugTreeList.Selection.Count == 1)
            {
                _drugSelect = true;
                popupContainerControl1.OwnerEdit.ClosePopup();
            }
        }

        /// <summary>
        /// Before the popup opens, the node matching the current Id is focused so the tree shows
        /// the current choice.
        /// </summary>
        private void PopupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = _drugTreeList.FindNodeByKeyID(_writeOutDrugPopupContainerEdit.EditValue);
            if (node != null)
            {
                _drugTreeList.FocusedNode = node;
            }
        }

        /// <summary>
        /// Returns the data row behind the lookup's current key, or null when no row matches.
        /// </summary>
        public DrugNameDosagePackingView CurentDrugNameDosagePackingView
        {
            get
            {
                var drug = _drugDosagePackingLookUpEdit.Properties.GetDataSourceRowByKeyValue(_drugDosagePackingLookUpEdit.EditValue);
                if (drug != null)
                {
                    return (DrugNameDosagePackingView)drug;
                }
                else
                {
                    return null;
                }
            }
        }

        public event EventHandler NoGoodsChanged;
        private void CheckEdit3_CheckedChanged(object sender, EventArgs e)
        {
            // Only acts when NoGoodsChanged has subscribers. When checked, the invoice date and
            // series columns are hidden and the price column becomes editable. The checked state
            // is passed to listeners as the sender.
            if (NoGoodsChanged != null)
            {
                _invoiceDateColumn.Visible = !_noGoodsCheckEdit.Checked;
                _seriesColumn.Visible = !_noGoodsCheckEdit.Checked;
                _priceColumn.OptionsColumn.ReadOnly = !_noGoodsCheckEdit.Checked;
                _priceColumn.OptionsColumn.AllowEdit = _noGoodsCheckEdit.Checked;
                _priceColumn.OptionsColumn.AllowFocus = _noGoodsCheckEdit.Checked;
                NoGoodsChanged(_noGoodsCheckEdit.Checked, null);
            }
        }

        /// <summary>
        /// Non-string values pass through unchanged. A string keeps only the part before the first
        /// slash, so "3/10" becomes 3. A string with no slash becomes 0, unlike
        /// TextEdit2_ParseEditValue, which parses a bare number.
        /// </summary>
        private void PartCountRepositoryItemTextEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value is string)
            {
                if (e.Value.ToString().IndexOf("/") >= 0)
                {
                    string s = e.Value.ToString().Substring(0, e.Value.ToString().IndexOf("/"));
                    int x;
                    int.TryParse(s, out x);
                    e.Value = x;
                }
                else
                {
                    e.Value = 0;
                }
            }
        }

        private void WriteOutCountTextEdit_Enter(object sender, EventArgs e)
        {
            _writeOutCountTextEdit.SelectAll();
        }

        /// <summary>
        /// Selecting a lone "0" on click lets the first keystroke replace it.
        /// </summary>
        private void WriteOutCountTextEdit_Click(object sender, EventArgs e)
        {
            if (_writeOutCountTextEdit.Text == "0")
            {
                _writeOutCountTextEdit.SelectAll();
            }
        }

        /// <summary>
        /// Selects only the numerator before the slash so typing replaces it. When the text starts
        /// with "/", the index is 0 and nothing is selected.
        /// </summary>
        private void PartCountTextEdit_Click(object sender, EventArgs e)
        {
            int index = _partCountTextEdit.Text.IndexOf('/');
            if (index > 0)
            {
                _partCountTextEdit.Select(0, index);
            }
        }

        private void _partCountTextEdit_Enter(object sender, EventArgs e)
        {
            int index = _partCountTextEdit.Text.IndexOf('/');
            if (index > 0)
            {
                _partCountTextEdit.Select(0, index);
            }
        }

        /// <summary>
        /// Any key opens the drug popup. A non-Enter character seeds the filter box, which fires
        /// the filter search, and the caret is placed after it.
        /// </summary>
        private void WriteOutDrugPopupContainerEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            _writeOutDrugPopupContainerEdit.ShowPopup();
            if (e.KeyChar != (char)13)
            {
                _drugFilterButtonEdit.Text = "" + e.KeyChar;
                _drugFilterButtonEdit.Select(1, 0);
            }
        }

        /// <summary>
        /// Moves focus into the filter box when the popup opens, so further typing goes to the
        /// filter.
        /// </summary>
        private void WriteOutDrugPopupContainerEdit_Popup(object sender, EventArgs e)
        {
            _drugFilterButtonEdit.Focus();
        }


        public object ReleasedDrugId
        {
            get
            {
                return _releasedDrug.EditValue;
            }
            set
            {
                _releasedDrug.EditValue = value;
            }
        }

        /// <summary>
        /// F3 in the tree toggles names-only mode and reruns the filter search, as it does in the
        /// filter box.
        /// </summary>
        private void _drugTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                _drugNamesOnlyCheckEdit.Checked = !_drugNamesOnlyCheckEdit.Checked;
                DrugFilterButtonEdit_TextChanged(sender, e);

            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then lets
        /// the base control release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
