/*
 * Builds prescription search criteria from the series and number boxes, three date or interval
 * controls, the patient control, the finance-source radio buttons and the organization lookup, and
 * raises SearchBegin with them when the Find button is clicked or Return is released in any field.
 * searchButton_Click creates the event arguments, lets CreateConditions append Conditions to
 * args.Condition and collect validation errors, then copies any errors into the arguments.
 * _orgType is shared state: the lookup's EditValueChanged and clear-button handlers set it, and
 * CreateConditions reads it to choose the organization filter. PrintHeader writes a title and a
 * summary of some criteria into a CompositeLink.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

using Controls;
using Controls.PrintingLinks;

using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraEditors;

namespace Client
{
    public partial class PrescriptionSearchPanel : UserControl, IEntitySearch
    {
        /// <summary>
        /// Raised even when validation failed, so subscribers must check args.ValidationResults
        /// before running the query.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Идентификатор типа организации лпу-пользователя для фильтрации лпу
        /// или аптеки-пользователя для фильтрации
        /// по связке "лпу-аптека" в справочнике "привязка аптек к лпу"
        /// </summary>
        private Guid _orgType = Guid.Empty;

        public PrescriptionSearchPanel()
        {
            InitializeComponent();

            // The default date depends on the user's organization. LPU users get today's write-out
            // date and a patient control limited to their own organization. Pharmacy users get
            // today's release date. All other users get today's write-out date.
            if (User.Instance.OrganizationTypeId == OrganizationType.Lpu)
            {
                _writeOutInterval.Date = DateTime.Now;
                _patientControl.LpuId = User.Instance.OrganizationId;
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                _releasePrDateInterval.Date = DateTime.Now;
            }
            else
                _writeOutInterval.Date = DateTime.Now;
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin != null)
            {
                SearchEventArgs args = new SearchEventArgs();

                // Conditions added before a validation error stay in args.Condition, so a failed
                // search still carries a partly built condition.
                ValidationResults results = CreateConditions(args.Condition);

                // Only failing results are copied, so an empty ValidationResults in the arguments
                // means every criterion was accepted.
                if (results != null && !results.IsValid)
                    args.ValidationResults.AddAllResults(results);

                SearchBegin(args);
            }
        }

        /// <summary>
        /// Each criterion appends to the given operation, and errors are collected rather than
        /// thrown, so one bad interval does not stop the others. When the "both" finance button is
        /// checked, neither radio branch matches and no finance condition is added. The method
        /// returns early only when the pharmacy associations fail to load or no pharmacy is chosen.
        /// </summary>
        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults results = new ValidationResults();

            // Both boxes are trimmed, so " A1 " is matched as "A1", and a box holding only spaces
            // adds no condition.
            if (!String.IsNullOrEmpty(_seriesTextBox.Text.Trim()))
                condition.Conditions.Add(new Condition("_prescriptionSeries", Comparison.Equal,
                    _seriesTextBox.Text.Trim()));

            if (!String.IsNullOrEmpty(_numberTextBox.Text.Trim()))
                condition.Conditions.Add(new Condition("_prescriptionNumber", Comparison.Equal,
                    _numberTextBox.Text.Trim()));            

            // Each date control has its own try block, so a BusinessLogicException from reading
            // one control's Interval or Date becomes validation messages without skipping the
            // controls after it.
            try
            {
                if (_releasePrDateInterval.IsInterval)
                {
                    // The strict comparison uses full DateTime values, but the conditions use only
                    // their date parts. For example, 1 Mar 10:00 to 1 Mar 18:00 passes the check
                    // and yields >= 1 Mar and <= 1 Mar. Equal ends are rejected.
                    if (_releasePrDateInterval.Interval[0] < _releasePrDateInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual,
                            _releasePrDateInterval.Interval[0].Date));
                        condition.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual,
                            _releasePrDateInterval.Interval[1].Date));
                    }
                    else
                        results.AddResult(new ValidationResult("\"Дата отпуска\": " +
                            "Конечная дата интервала меньше или равна начальной",
                            null, null, null, null));
                }
                else
                {
                    // In single-date mode a null Date adds no filter; otherwise only its date part
                    // is matched.
                    if (_releasePrDateInterval.Date != null && _releasePrDateInterval.Date != null)
                        condition.Conditions.Add(new Condition("_releaseDate", Comparison.Equal,
                            _releasePrDateInterval.Date.Value.Date));
                }
            }
            catch (BusinessLogicException ex) 
            {
                results.AddAllResults(ex.ValidationResults);
            }

            try
            {
                // The same interval rules as the release date, applied to the write-out date.
                if (_writeOutInterval.IsInterval)
                {
                    if (_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.GreaterOrEqual,
                            _writeOutInterval.Interval[0].Date));
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.LessOrEqual,
                            _writeOutInterval.Interval[1].Date));
                    }
                    else
                        results.AddResult(new ValidationResult("\"Дата выписки\": " +
                            "Конечная дата интервала меньше или равна начальной",
                            null, null, null, null));
                }
                else
                {
                    if (_writeOutInterval.Date != null && _writeOutInterval.Date != null)
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.Equal,
                            _writeOutInterval.Date.Value.Date));
                }
            }
            catch (BusinessLogicException ex) 
            {
                results.AddAllResults(ex.ValidationResults);
            }

            try
            {
                // The "Смена" control filters on the release input date, using the same interval
                // rules.
                if (_sessionInterval.IsInterval)
                {
                    if (_sessionInterval.Interval[0] < _sessionInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_releaseInputDate", Comparison.GreaterOrEqual,
                            _sessionInterval.Interval[0].Date));
                        condition.Conditions.Add(new Condition("_releaseInputDate", Comparison.LessOrEqual,
                            _sessionInterval.Interval[1].Date));
                    }
                    else
                        results.AddResult(new ValidationResult("\"Смена\": " +
                            "Конечная дата интервала меньше или равна начальной",
                            null, null, null, null));
                }
                else
                {
                    if (_sessionInterval.Date != null && _sessionInterval.Date != null)
                        condition.Conditions.Add(new Condition("_releaseInputDate", Comparison.Equal,
                            _sessionInterval.Date.Value.Date));
                }
            }
            catch (BusinessLogicException ex)
            {
                results.AddAllResults(ex.ValidationResults);
            }

            //Пациент
            if (_patientControl.Patient != null && _patientControl.Patient.Id != null)
                condition.Conditions.Add(new Condition("_patientId", Comparison.Equal, _patientControl.Patient.Id));

            //Источник финансирования
            if (_localFinSourceRadioButton.Checked)
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, Budget.Regional));
            else  if (_fedFinSourceRadioButton.Checked)
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, Budget.Federal));

            //Организация
            if (_orgType == OrganizationType.Lpu)
            {
                // With an LPU selected, its Id is matched directly. After the "Все ЛПУ" button
                // clears the lookup, EditValue is null and no organization filter is added. While
                // _orgType is still Guid.Empty, the method returns without any organization
                // condition.
                if (_hcuLookUpEdit.EditValue != null)
                    condition.Conditions.Add(new Condition("_hcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
            }
            else if (_orgType == OrganizationType.Pharmacy)
            {
                // In pharmacy mode a selection is required. The filter keeps prescriptions
                // assigned to that pharmacy, plus unassigned prescriptions from the LPUs linked to
                // it.
                if (_hcuLookUpEdit.EditValue != null)
                {
                    List<HcuPharmacyAssociation> hpaList = null;
                    try
                    {
                        // Loads the LPU links for the chosen pharmacy. Any exception becomes a
                        // retry message and returns early, keeping the conditions already added.
                        hpaList = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance,
                            new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                    }
                    catch
                    {
                        results.AddResult(new ValidationResult("Произошла ошибка при получении данных. Попробуйте повторить поиск.", null, null, null, null));

                        return results;
                    }

                    // For example, pharmacy P linked to LPUs A and B gives (_pharmacyId = P OR
                    // (_pharmacyId = null AND _hcuId IN [A, B])). With no links, the filter falls
                    // back to _pharmacyId = P alone.
                    if (hpaList.Count > 0)
                    {
                        List<Guid> hcuIdList = new List<Guid>();

                        foreach (HcuPharmacyAssociation hpa in hpaList)
                        {
                            hcuIdList.Add(hpa.HcuId.Value);
                        }


                        //( AptId = a.Id OR ( AptId is Null AND LpuId in ( a.. )))
                        LogicalOperation conditionAoDorA = new LogicalOperation(LogicalOperationType.Or);
                        // The OR node is attached before it is filled; later additions still reach
                        // it because the same object is referenced.
                        condition.Conditions.Add(conditionAoDorA);

                        conditionAoDorA.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                            _hcuLookUpEdit.EditValue));

                        LogicalOperation conditionANDor = new LogicalOperation(LogicalOperationType.And);
                        conditionAoDorA.Conditions.Add(conditionANDor);

                        conditionANDor.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, null));
                        conditionANDor.Conditions.Add(new Condition("_hcuId", Comparison.In, hcuIdList));
                    }
                    else
                        condition.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                }
                else
                {
                    // Unlike LPU mode, a pharmacy with no selection is an error, and no
                    // organization condition is added.
                    results.AddResult(new ValidationResult("Необходимо выбрать организацию.",
                        null, null, null, null));

                    return results;
                }
            }
            else
                return results;

            return results;
        }

        #region IEntitySearch Members

        /// <summary>
        /// Adds two links in order: a 14pt title with a blank line, then five 10pt lines of
        /// criteria.
        /// </summary>
        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
            //Шапка. Наименование журнала
            WrappedStringListHeaderLink headerLinkNameJournal = new WrappedStringListHeaderLink(
                new System.Drawing.Font("Arial", 14f));
            headerLinkNameJournal.List = new string[2];
            headerLinkNameJournal.List[0] = "Журнал рецептов";
            headerLinkNameJournal.List[1] = " ";
            // Each link must build its document on the composite's printing system before it is
            // added to the composite's links.
            headerLinkNameJournal.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(headerLinkNameJournal);

            //Шапка. Тело
            WrappedStringListHeaderLink headerLinkConditions = new WrappedStringListHeaderLink(
                new System.Drawing.Font("Arial", 10f));
            // The five lines are the organization (or a blank), the write-out interval, the
            // finance source (neither radio button checked is printed as both), the patient, and a
            // blank spacer. Series, number, release and session dates are not printed.
            headerLinkConditions.List = new string[5];

            //Лпу
            headerLinkConditions.List[0] = _hcuLookUpEdit.Text.Length > 0 ? "ЛПУ: " + _hcuLookUpEdit.Text : " ";
            //Диапазон дат
            headerLinkConditions.List[1] = "Дата выписки: " + _writeOutInterval.IntervalString;
            //Источник финансирования
            headerLinkConditions.List[2] = "Источник финансирования: ";
            if (_localFinSourceRadioButton.Checked)
                headerLinkConditions.List[2] += "региональный.";
            else if (_fedFinSourceRadioButton.Checked)
                headerLinkConditions.List[2] += "федеральный.";
            else
                headerLinkConditions.List[2] += "региональный и федеральный.";
            //Пациент
            headerLinkConditions.List[3] = _patientControl.Patient != null ? "Пациент: " +
                _patientControl.Patient.PersonFio : "Пациент [не указан]";

            headerLinkConditions.List[4] = " ";

            headerLinkConditions.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(headerLinkConditions);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the list behind the lookup so the owner can fill it. EditValueChanged casts its
        /// List to List&lt;OrganizationView&gt;, so the data must be held in such a list.
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        /// <summary>
        /// Gives the owner direct access to the organization lookup.
        /// </summary>
        public LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        #endregion

        #region HEndlers

        /// <summary>
        /// Index 1 is the "Все ЛПУ" glyph; index 0 is the dropdown. Clearing the value and setting
        /// _orgType to Lpu makes CreateConditions search all LPUs.
        /// </summary>
        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                _hcuLookUpEdit.EditValue = null;
                _hcuLookUpEdit.Properties.NullText = "по всем ЛПУ";

                _orgType = OrganizationType.Lpu;
            }
        }

        /// <summary>
        /// Finds the selected Id in the bound list to learn whether an LPU or a pharmacy was
        /// chosen. If there is no match or the value is null, _orgType keeps its previous value.
        /// </summary>
        private void _hcuLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_hcuLookUpEdit.EditValue != null)
            {
                List<OrganizationView> organizationViewCollection = (List<OrganizationView>)this.
                    _organizationViewBindingSource.List;

                foreach (OrganizationView item in organizationViewCollection)
                {
                    if ((Guid)_hcuLookUpEdit.EditValue == item.Id)
                    {
                        _orgType = item.OrganizationTypeId;
                        break;
                    }
                }
            }    
        }

        /// <summary>
        /// Return runs the same path as clicking Find, because PerformClick raises the Click event
        /// wired to searchButton_Click.
        /// </summary>
        private void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _seriesTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _numberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _writeOutInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _releasePrDateInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _sessionInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _patientControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _localFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        private void _fedFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        /// <summary>
        /// radioButton1 is the "оба" (both) option, which leaves the finance source unfiltered.
        /// </summary>
        private void radioButton1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        #endregion
    }
}
