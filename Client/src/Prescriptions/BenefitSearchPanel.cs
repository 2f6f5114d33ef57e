/*
 * Turns the user's choices of health-care unit, benefit status and issue date into conditions on a
 * LogicalOperation and passes them to subscribers of SearchBegin. The search button, and Enter
 * pressed in any of the four editors, both lead to _searchButton_Click. That handler builds a
 * SearchEventArgs, fills its Condition through CreateConditions and attaches any validation errors
 * before raising the event. The radio group decides whether the date control counts:
 * CreateConditions reads it only in issue-date mode, and the control is enabled only in that mode.
 * PrintHeader reads the same editors to print a title and a summary of the current search
 * parameters.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
// библиотеки печати
using DevExpress.XtraPrinting;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraPrintingLinks;
using Controls.PrintingLinks;

namespace Client
{
    public partial class BenefitSearchPanel : UserControl, Controls.IEntitySearch
    {
        /// <summary>
        /// Событие, возникающее при нажатии кнопки "Найти".
        /// </summary>
        public event Controls.SearchEventHandler SearchBegin;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public BenefitSearchPanel()
        {
            // InitializeComponent creates the editors and wires every event handler below, so it
            // must run before any other member touches the controls.
            InitializeComponent();
        }

        /// <summary>
        /// Создает объект-условие по критериям, введенным пользователем.
        /// </summary>
        /// <param name="condition">Объект-условие, в который добавляются критерии.</param>
        /// <returns>Результат проверки введенных пользователем параметров.</returns>
        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            // Errors are collected here instead of thrown; an empty collection means every
            // condition was added to the caller's object.
            ValidationResults results = new ValidationResults();

            //если выбран ЛПУ
            if (_hcuLookUpEdit.EditValue != null)
            {
                // The lookup's ValueMember is Id, so EditValue holds the organization's Id; a null
                // value, for example after the clear button, leaves the search unrestricted by
                // unit.
                condition.Conditions.Add(new Condition("_setupHcuId", GALBERIX.DrugBenefit.Entities.Comparison.Equal,
                    _hcuLookUpEdit.EditValue));
            }

            //если выбран статус льготы
            if (_benefitStatusComboBoxEdit.EditValue != null && _benefitStatusComboBoxEdit.EditValue != System.DBNull.Value)
            {
                // Status is matched by comparing text with the combo's items: index 1 filters
                // active benefits, index 2 inactive ones, and index 0 or any other text adds no
                // condition.
                if (_benefitStatusComboBoxEdit.EditValue.ToString() == _benefitStatusComboBoxEdit.Properties.Items[1].ToString())//действующие
                {
                    condition.Conditions.Add(new Condition("_active", GALBERIX.DrugBenefit.Entities.Comparison.Equal, true));
                }
                if (_benefitStatusComboBoxEdit.EditValue.ToString() == _benefitStatusComboBoxEdit.Properties.Items[2].ToString())//недействующие
                {
                    condition.Conditions.Add(new Condition("_active", GALBERIX.DrugBenefit.Entities.Comparison.Equal, false));
                }
            }

            //если стоит галка "Дата выдачи"
            if ((bool)_periodRadioGroup.EditValue == true)
            {
                // This block runs only when the radio group holds true, its first item; with the
                // false item no date condition is added.
                try
                {
                    // In interval mode both ends become inclusive bounds: start A and end B give
                    // _setupDate >= A and _setupDate <= B, so equal ends select exactly that
                    // value.
                    if (_writeOutInterval.IsInterval)
                    {//если перед этим введен корректный интервал дат
                        if (_writeOutInterval.Interval[0] <= _writeOutInterval.Interval[1])
                        {//если введен корректный интервал дат
                            condition.Conditions.Add(
                                new Condition("_setupDate", GALBERIX.DrugBenefit.Entities.Comparison.GreaterOrEqual,
                                                    _writeOutInterval.Interval[0]));
                            condition.Conditions.Add(
                                new Condition("_setupDate", GALBERIX.DrugBenefit.Entities.Comparison.LessOrEqual,
                                                    _writeOutInterval.Interval[1]));
                        }
                        else
                        {
                            // A reversed range adds no date condition and reports an error
                            // instead, so the caller sees IsValid as false.
                            results.AddResult(new ValidationResult("\"Дата постановки на учет\": Конечная дата интервала меньше начальной"
                                                                   , null, null, null, null));
                        }
                    }
                    else
                    {
                        // In single-date mode with no date entered, no date condition is added.
                        if (_writeOutInterval.Date.HasValue)
                        {
                            // Formatting to a short date string and parsing it back drops the time
                            // of day, so equality is tested against midnight of the chosen date.
                            condition.Conditions.Add(
                                new Condition("_setupDate", GALBERIX.DrugBenefit.Entities.Comparison.Equal,
                                                    DateTime.Parse(_writeOutInterval.Date.Value.ToShortDateString())));
                        }
                    }
                }
                catch (GALBERIX.ValidationErrors.BusinessLogicException ex)
                {
                    // A BusinessLogicException raised inside the block has its validation results
                    // merged into the returned ones instead of propagating.
                    results.AddAllResults(ex.ValidationResults);
                }
            }

            return results;
        }

        /// <summary>
        /// Обработка нажатия кнопки "Поиск".
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing and no conditions are built.
            if (SearchBegin != null)
            {
                Controls.SearchEventArgs _e = new Controls.SearchEventArgs();
                ValidationResults _results = CreateConditions(_e.Condition);
                // The event is raised even when validation failed, so the subscriber must check
                // ValidationResults on the arguments before running the search.
                if (!_results.IsValid)
                {
                    _e.ValidationResults.AddAllResults(_results);
                }

                SearchBegin(_e);
            }
        }

        /// <summary>
        /// Заполняет элементы для печати на странице.
        /// </summary>
        /// <param name="CompositeLink">Страница для печати.</param>
        public void PrintHeader(CompositeLink CompositeLink)
        {
            //заголовок
            WrappedStringListHeaderLink HeadersHLink = new WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14F));
            // The second entry is a single space, which prints as a blank line between the title
            // and the parameters.
            HeadersHLink.List = new string[2];
            HeadersHLink.List[0] = "Журнал льгот";
            HeadersHLink.List[1] = " ";

            // Each link builds its document on the composite's printing system before it is added,
            // and links print in the order added: title first, then parameters.
            HeadersHLink.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(HeadersHLink);

            //параметры поиска
            WrappedStringListHeaderLink ParametrsHLink = new WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10F));
            ParametrsHLink.List = new string[4];

            // Empty editors print as a blank line instead of a label with no value.
            ParametrsHLink.List[0] = this._hcuLookUpEdit.Text.Length > 0 ? "ЛПУ: " + this._hcuLookUpEdit.Text : " ";
            // Index 0 is the issue-date item, whose value is true, so this matches the mode
            // CreateConditions used; otherwise only today's date is printed.
            ParametrsHLink.List[1] = this._periodRadioGroup.SelectedIndex == 0 ? "Дата выдачи: " + this._writeOutInterval.IntervalString : "Дата: " + DateTime.Today.ToShortDateString();
            ParametrsHLink.List[2] = this._benefitStatusComboBoxEdit.Text.Length > 0 ? "Статус льгот: " + this._benefitStatusComboBoxEdit.Text : " ";
            ParametrsHLink.List[3] = " ";

            ParametrsHLink.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(ParametrsHLink);
        }

        /// <summary>
        /// Обработка нажатия на компонент "Радиогруппа".
        /// </summary>
        private void _periodRadioGroup_EditValueChanged(object sender, EventArgs e)
        {
            // The date control is usable only while the issue-date option is selected, matching
            // CreateConditions, which ignores it otherwise.
            if ((bool)_periodRadioGroup.EditValue == true)
                _writeOutInterval.Enabled = true;
            else
                _writeOutInterval.Enabled = false;
        }

        #region Свойства

        /// <summary>
        /// Exposed so the owner can supply the organizations listed in the unit lookup.
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return this._organizationViewBindingSource; }
        }

        public DevExpress.XtraEditors.LookUpEdit HcuLookUpEdit
        {
            get { return this._hcuLookUpEdit; }
        }

        /// <summary>
        /// Обработка щелчка по кнопкам редактора ЛПУ
        /// </summary>
        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second button, added after the combo button; clearing EditValue
            // removes the unit filter from the next search.
            if (e.Button.Index == 1)
            {
                _hcuLookUpEdit.EditValue = null;
            }
        }

        #endregion

        #region Перехват нажатия кнопки "Введите"

        /// <summary>
        /// Enter in each of the four editors takes the same path as clicking the search button,
        /// including validation.
        /// </summary>
        void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        void _writeOutInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        void _periodRadioGroup_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        void _benefitStatusComboBoxEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                _searchButton.PerformClick();
            }
        }

        #endregion
    }
}
