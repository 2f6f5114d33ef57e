/*
 * A search panel turns the prescription fields the user fills in (series, number, write-out date
 * or interval, patient, finance source and an organization) into a LogicalOperation of conditions
 * and raises SearchBegin with it. The search button runs searchButton_Click, and Enter in any
 * field does the same through PerformClick; that handler calls CreateConditions and attaches any
 * validation problems to the event args instead of stopping the event. The shared _orgType field
 * is set when an organization is picked or cleared. It decides whether the organization filter
 * targets a healthcare unit directly or a pharmacy through its linked units. PrintHeader reads the
 * same fields to describe the search on a printout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    public partial class PrescriptionLpuSearchPanel : UserControl, IEntitySearch
    {
        /// <summary>
        /// Type of the organization chosen in _hcuLookUpEdit. It is written by
        /// _hcuLookUpEdit_EditValueChanged and the clear button handler, and read by
        /// CreateConditions to pick the organization filter. Until one of them runs it holds
        /// Guid.Empty, and a value matching neither Lpu nor Pharmacy adds no organization
        /// condition.
        /// </summary>
        private Guid _orgType = Guid.Empty;

        /// <summary>
        /// Событие отправки запроса на поиск.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Defaults the write-out date to today and, for a user who belongs to an Lpu, limits
        /// patient lookup to that organization.
        /// </summary>
        public PrescriptionLpuSearchPanel()
        {
            // Must run first, since it creates the date and patient controls used below.
            InitializeComponent();

            _writeOutInterval.Date = DateTime.Now;
            if (User.Instance.OrganizationTypeId == OrganizationType.Lpu)
            {
                _patientControl.LpuId = User.Instance.OrganizationId;
            }
        }

        /// <summary>
        /// Обработка события нажатия на кнопку "Найти".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing is built, so CreateConditions and its possible directory
            // request only run when someone will receive the result.
            if (SearchBegin != null)
            {
                var eventArgs = new SearchEventArgs();

                // Conditions are appended to the Condition object owned by the event args, and
                // validation failures come back separately.
                ValidationResults results = CreateConditions(eventArgs.Condition);
                // Invalid results are attached rather than blocking the event, so the SearchBegin
                // handler has to check ValidationResults before running the query.
                if (results != null && !results.IsValid)
                {
                    eventArgs.ValidationResults.AddAllResults(results);
                }

                SearchBegin(eventArgs);
            }
        }

        /// <summary>
        /// Создание условия для поиска из элементов формы.
        /// </summary>
        /// <param name="condition"></param>
        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            // Collects problems found while building conditions. Each early return hands back what
            // has been gathered so far, and conditions added before that point stay in condition.
            var ValidationResults = new ValidationResults();

            // Whitespace-only input counts as empty, so a blank series or number adds no
            // condition.
            if (!string.IsNullOrEmpty(_seriesTextBox.Text.Trim()))
            {
                condition.Conditions.Add(new Condition("_prescriptionSeries", Comparison.Equal, _seriesTextBox.Text));
            }
            if (!string.IsNullOrEmpty(_numberTextBox.Text.Trim()))
            {
                condition.Conditions.Add(new Condition("_prescriptionNumber", Comparison.Equal, _numberTextBox.Text));
            }
            try
            {
                // In interval mode the start has to be strictly before the end. Equal ends are
                // reported as an error, not treated as a one-day range.
                if (_writeOutInterval.IsInterval)
                {
                    if (_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1])
                    {
                        // Time of day is dropped from both ends, so a start picked at 15:00 still
                        // includes records from that day's midnight onward.
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));
                    }
                    else
                    {
                        ValidationResults.AddResult(new ValidationResult("\"Дата выписки\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                    }
                }
                else
                    if (_writeOutInterval.Date != null)
                    {
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.Equal, _writeOutInterval.Date.Value.Date));
                    }
            }
            catch (GALBERIX.ValidationErrors.BusinessLogicException exc)
            {
                ValidationResults.AddAllResults(exc.ValidationResults);
            }

            // A patient without an Id adds no condition, the same as no patient.
            if (_patientControl.Patient != null)
            {
                if (_patientControl.Patient.Id != null)
                {
                    condition.Conditions.Add(new Condition("_patientId", Comparison.Equal, _patientControl.Patient.Id));
                }
            }

            // The third option, "оба", adds no finance condition, so both budgets match.
            if (_localFinSourceRadioButton.Checked)
            {
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, Budget.Regional));
            }
            else if (_fedFinSourceRadioButton.Checked)
            {
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, Budget.Federal));
            }

            // For a healthcare unit, a null selection means all units, so no _hcuId condition is
            // added.
            if (_orgType == OrganizationType.Lpu)
            {
                if (_hcuLookUpEdit.EditValue != null)
                {
                    condition.Conditions.Add(new Condition("_hcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                }
            }
            else
                if (_orgType == OrganizationType.Pharmacy)
                {
                    if (_hcuLookUpEdit.EditValue != null)
                    {
                        List<HcuPharmacyAssociation> list;
                        try
                        {
                            // Fetches the pharmacy's links to units from the server through the
                            // proxy. Any exception becomes a retry message, and no organization
                            // condition is added.
                            list = Directory<HcuPharmacyAssociation>.Get(
                                Proxy.Instance,
                                new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                        }
                        catch
                        {
                            ValidationResults.AddResult(new ValidationResult("Произошла ошибка при получении данных. Попробуйте повторить поиск.", null, null, null, null));
                            return ValidationResults;
                        }
                        // A pharmacy with no linked unit cannot be searched, so the search is
                        // refused with an explanation.
                        if (list.Count == 0)
                        {
                            ValidationResults.AddResult(new ValidationResult("Данная аптека не привязана ни к одному ЛПУ, поэтому невозможно отобразить список выписанных рецептов.", null, null, null, null));
                            return ValidationResults;
                        }
                        else
                        {
                            var hcuList = new List<Guid>();
                            foreach (var association in list)
                            {
                                // Each association is expected to carry a unit id, because .Value
                                // throws InvalidOperationException when HcuId is null.
                                hcuList.Add(association.HcuId.Value);
                            }

                            // Builds pharmacyId = selected OR (pharmacyId is null AND hcuId IN
                            // linked units): prescriptions already tied to this pharmacy, plus
                            // unassigned ones written at any of its units. For a pharmacy linked
                            // to units A and B, an unassigned prescription from A matches, but one
                            // assigned to another pharmacy does not.
                            var logicalCondition = new LogicalOperation(LogicalOperationType.Or);
                            condition.Conditions.Add(logicalCondition);
                            logicalCondition.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal,
                                    _hcuLookUpEdit.EditValue));

                            var logicalCondition2 = new LogicalOperation(LogicalOperationType.And);
                            logicalCondition.Conditions.Add(logicalCondition2);
                            logicalCondition2.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, null));
                            logicalCondition2.Conditions.Add(new Condition("_hcuId", Comparison.In, hcuList));
                        }
                    }
                    else
                    {
                        // A pharmacy type with nothing selected is an error, unlike the unit case,
                        // where an empty selection means all units.
                        ValidationResults.AddResult(new ValidationResult("Необходимо выбрать аптеку.", null, null, null, null));
                        return ValidationResults;
                    }
                }
                else
                {
                    // Neither unit nor pharmacy type, so the search runs without an organization
                    // filter.
                    return ValidationResults;
                }
            return ValidationResults;
        }

        /// <summary>
        /// Свойство элемента типа "Поставщик данных"
        /// Список ЛПУ
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            // Lets the owner fill the organization list. _hcuLookUpEdit_EditValueChanged casts its
            // List to List<OrganizationView>, so it has to be given such a list.
            get { return _organizationViewBindingSource; }
        }

        /// <summary>
        /// Свойство элемента типа  "Выпадающий список редактирования"    
        /// </summary>
        public DevExpress.XtraEditors.LookUpEdit HcuLookUpEdit
        {
            // Lets the owner adjust the organization editor directly.
            get { return _hcuLookUpEdit; }
        }

        /// <summary>
        /// Appends two header blocks to the composite print link: a title, then a summary of the
        /// current search fields. Each link is built against the composite's PrintingSystem before
        /// it is added, and the order of the Add calls is the printed order.
        /// </summary>
        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
            var header1Link = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14F))
            {
                List = new string[] 
                {
                    "Журнал выписанных рецептов по аптеке",
                    " "
                }
            };

            header1Link.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(header1Link);

            // Item 2 holds only the finance-source prefix, which the branch below completes from
            // the radio buttons, so the item order must stay as is.
            var header2Link = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10F))
            {
                List = new string[] 
                { 
                    _hcuLookUpEdit.Text.Length > 0 ? ("ЛПУ: " + _hcuLookUpEdit.Text) : " ",
                    "Дата выписки: " + _writeOutInterval.IntervalString,
                    "Источник финансирования: " ,
                    _patientControl.Patient != null ? ("Пациент: " + _patientControl.Patient.PersonFio) : "Пациент [не указан]",
                    " "
                }
            };

            if (_localFinSourceRadioButton.Checked)
            {
                header2Link.List[2] += "региональный.";
            }
            else if (_fedFinSourceRadioButton.Checked)
            {
                header2Link.List[2] += "федеральный.";
            }
            else
            {
                // Neither specific button is checked, which means the "оба" option, so both
                // budgets are named.
                header2Link.List[2] += "региональный и федеральный.";
            }

            header2Link.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(header2Link);
        }

        /// <summary>
        /// Обработка события "Очистить"  элемента типа "Выпадающий список редактирования"
        /// Устанавливает пустое значение для элемента типа "Выпадающий список редактирования" 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second editor button, the "Все ЛПУ" glyph added after the combo
            // button in the designer.
            if (e.Button.Index == 1)
            {
                // Any EditValueChanged raised by clearing ignores null. _orgType is therefore set
                // to Lpu afterwards, so CreateConditions searches all units without a filter.
                _hcuLookUpEdit.EditValue = null;
                _hcuLookUpEdit.Properties.NullText = "по всем ЛПУ";
                _orgType = OrganizationType.Lpu;
            }
        }

        /// <summary>
        /// Обработка события "Изменение значения" для элемента типа "Выпадающий список редактирования"
        /// Получает значения из списка ЛПУ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _hcuLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A null value leaves _orgType as it was, and so does a value not found in the list.
            if (_hcuLookUpEdit.EditValue != null)
            {
                // The cast throws if the binding source holds anything other than a
                // List<OrganizationView>.
                var list = (List<OrganizationView>)_organizationViewBindingSource.List;
                foreach (var orunit in list)
                {
                    // EditValue holds the Id column (the ValueMember), so it is unboxed to Guid to
                    // match an organization.
                    if ((Guid)_hcuLookUpEdit.EditValue == orunit.Id)
                    {
                        _orgType = orunit.OrganizationTypeId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // PerformClick routes through searchButton_Click, so validation and SearchBegin behave
            // exactly as for a mouse click. The other KeyUp handlers below work the same way.
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _seriesTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _numberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _writeOutInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _patientControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _localFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fedFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Обработка события "Нажатие на кнопку": Если нажать enter, выполняется поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }
    }

    #region PatientArgs
    /// <summary>
    /// Event data carrying the EntityAction of a patient-related event. The action is given at
    /// construction, but the setter stays public.
    /// </summary>
    internal class PatientArgs : EventArgs
    {
        public EntityAction Action { get; set; }
        public PatientArgs(EntityAction action)
        {
            Action = action;
        }
    }

    #endregion
}
