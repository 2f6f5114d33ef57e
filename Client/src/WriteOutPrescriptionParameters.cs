/*
 * Collects filters for the write-out prescription journal and turns them into search conditions
 * when the report button is clicked. The click handler builds SearchEventArgs and fills its
 * condition through CreateConditions. It copies any validation failures into the args and still
 * raises SearchBegin, so subscribers receive invalid input and decide what to do with it. The
 * date, LPU and budget controls also feed the StartDate, EndDate, OrgName and BudgetName
 * properties. The two binding sources are exposed so a presenter can fill the lookup lists.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Controls;
using GALBERIX.ValidationErrors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrintingLinks;

namespace Client
{
    //! Условия отбора для журнала рецептов
    public partial class WriteOutPrescriptionParameters : UserControl, IEntitySearch
    {
        //! Поиск
        SearchEventHandler _searchBegin;
        //! Событие начала поиска
        public event SearchEventHandler SearchBegin
        {
            add { _searchBegin += value; }
            remove { _searchBegin -= value; }
        }

        //! Конструктор
        public WriteOutPrescriptionParameters()
        {
            InitializeComponent();
        }      

        //! Обработка события по кнопке поиска
        private void _searchButton_Click(object sender, System.EventArgs e)
        {
            // With no subscriber the click does nothing, not even validation.
            if (_searchBegin != null)
            {
                SearchEventArgs args = new SearchEventArgs();
                // Problems are gathered as results rather than thrown, so all of them reach the
                // subscriber together.
                ValidationResults validationResult = CreateConditions(args.Condition);
                if (validationResult != null && !validationResult.IsValid)
                    args.ValidationResults.AddAllResults(validationResult);
                _searchBegin(args);
            }
        }

        //! Создает условия отбора на основе параметров поиска
        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults vr = new ValidationResults();
            try
            {
                // In interval mode the start must be strictly earlier than the end, and equal
                // dates produce the error. Both bounds are compared with the time part removed; in
                // single-date mode a date is required.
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
                        vr.AddResult(new ValidationResult("\"Дата выписки\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                }
                else
                    if (_writeOutInterval.Date.HasValue)
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.Equal,
                            _writeOutInterval.Date.Value.Date));
                    else
                        vr.AddResult(new ValidationResult("Необходимо задать дату", null, null, null, null));
                
                // A null EditValue, as set by the button handler below, means no filter on LPU.
                if (_hcuLookUpEdit.EditValue != null)
                    condition.Conditions.Add(new Condition("_orgId", Comparison.Equal, _hcuLookUpEdit.EditValue));

                if (_budgetLookUpEdit.EditValue != null)                    
                    condition.Conditions.Add(new Condition("_budget", Comparison.Equal, _budgetLookUpEdit.EditValue));
            }
            catch (BusinessLogicException ex)
            {
                // A BusinessLogicException while building conditions becomes validation results,
                // and the count check below still runs.
                vr.AddAllResults(ex.ValidationResults);
            }
            Byte count = 0;
            // The count is parsed as a Byte, so only whole numbers 1 through 255 pass; for
            // example, "0" and "300" are both reported as incorrect. A valid count becomes a
            // minimum prescription count.
            if (!Byte.TryParse(_prCountTextBox.Text, out count) || count <= 0)
                vr.AddResult(new ValidationResult("Количество рецептов задано некорректно", null, null, null, null));
            else
                condition.Conditions.Add(new Condition("_prescriptionsCount", Comparison.GreaterOrEqual, count));

            return vr;
        }

        //! Возвращает начальную дату условий поиска
        public DateTime? StartDate
        {
            get
            {
                // In single-date mode the start is the chosen date, and EndDate returns null.
                if (_writeOutInterval.IsInterval)
                    return _writeOutInterval.Interval[0];
                else
                    return _writeOutInterval.Date;
            }
        }

        //! Возвращает конечную дату условий поиска
        public DateTime? EndDate
        {
            get
            {
                if (_writeOutInterval.IsInterval)
                    return _writeOutInterval.Interval[1];
                else
                    return null;
            }
        }

        /// <summary>
        /// Заголовок документа для этих условий отбора не выводится
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        public BindingSource BudgetSource
        {
            get
            {
                return _budgetBindingSource;
            }
        }

        public BindingSource LPUSource
        {
            get
            {
                return _organizationViewBindingSource;
            }
        }

        private void _budgetLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clicking the editor's button at index 1 clears the selection, which removes the
            // budget filter in CreateConditions.
            if (e.Button == _budgetLookUpEdit.Properties.Buttons[1])
                _budgetLookUpEdit.EditValue = null;
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clearing the value here removes the LPU condition in CreateConditions.
            if (e.Button == _hcuLookUpEdit.Properties.Buttons[1])
                _hcuLookUpEdit.EditValue = null;                
        }

        //! Наименование лпу
        public String OrgName 
        {
            get
            {
                // Returns the editor's displayed text, not the selected Id.
                return _hcuLookUpEdit.Text;
            }
        }

        //! Источник бюджета
        public String BudgetName
        {
            get
            {
                return _budgetLookUpEdit.Text;
            }
        }
    }
}
