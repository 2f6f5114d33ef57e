/*
 * Collects report parameters from two date pickers, an LPU lookup and a budget lookup. The search
 * button turns them into a named argument dictionary plus validation results and raises
 * SearchBegin with both. Validation failures do not stop the event; they travel in the args for
 * the handler to act on. The properties expose the same dates, the lookups' texts and the two
 * binding sources that the presenter fills.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
	/// <summary>
	/// Параметры отчёта по выбираемым льготникам.
	/// </summary>
	public partial class PrReportByBenefitParameters : UserControl, IEntitySearch
	{
		/// <summary>
		/// Конструктор параметров отчёта по выбираемым льготникам.
		/// </summary>
		public PrReportByBenefitParameters()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Событие начала поиска.
		/// </summary>
		public event SearchEventHandler SearchBegin;

		private void _searchButton_Click(object sender, EventArgs e)
		{
			if (SearchBegin != null)
			{
				SearchEventExtArgs args = new SearchEventExtArgs();
				// CreateConditions writes into args.Args directly. Its results are copied only
				// when invalid, and SearchBegin fires either way, so the handler must check
				// ValidationResults.
				ValidationResults results = CreateConditions(args.Args);
				if (results != null && (!results.IsValid))
				{
					args.ValidationResults.AddAllResults(results);
				}
				SearchBegin(args);
			}
		}

		/// <summary>
		/// Создать условия поиска.
		/// </summary>
		/// <returns>Результаты проверки условий.</returns>
		private ValidationResults CreateConditions(Dictionary<string, object> args)
		{
            // On success six keys are added: start and end for the write-out and release dates,
            // HCU and Budget. Dictionary.Add throws on an existing key, so args must arrive
            // without them.
            ValidationResults results = new ValidationResults();
            try
            {
                #region Даты

                if (_writeOutInterval.IsInterval)
                {
                    // A range needs its start strictly before its end, so equal dates are
                    // rejected. On rejection neither key for that date is added. Accepted bounds
                    // are cut to the date part, dropping any time.
                    if (_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1])
                    {
                        args.Add("WriteOutStartDate", _writeOutInterval.Interval[0].Date);
                        args.Add("WriteOutEndDate", _writeOutInterval.Interval[1].Date);
                    }
                    else
                    {
                        results.AddResult(new ValidationResult("\"Дата выписки\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                    }
                }
                else
                {
                    // For a single date the value goes in as the start, unchanged, and a null end
                    // marks that no range was chosen.
                    args.Add("WriteOutStartDate", _writeOutInterval.Date);
                    args.Add("WriteOutEndDate", null);
                }
                if (_releaseInterval.IsInterval)
                {
                    if (_releaseInterval.Interval[0] < _releaseInterval.Interval[1])
                    {
                        args.Add("ReleaseStartDate", _releaseInterval.Interval[0].Date);
                        args.Add("ReleaseEndDate", _releaseInterval.Interval[1].Date);
                    }
                    else
                    {
                        results.AddResult(new ValidationResult("\"Дата отпуска\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                    }
                }
                else
                {
                    args.Add("ReleaseStartDate", _releaseInterval.Date);
                    args.Add("ReleaseEndDate", null);
                }

                #endregion

                #region ЛПУ и бюджет
                //ЛПУ
                args.Add("HCU", _hcuLookUpEdit.EditValue);
                //Всегда обьявляем
                if (_budgetLookUpEdit.EditValue != null)
                {
                    // An empty budget lookup becomes Budget.NotSet rather than null, so Budget
                    // always holds a value, while HCU may be null.
                    args.Add("Budget", _budgetLookUpEdit.EditValue);
                }
                else
                    args.Add("Budget",Budget.NotSet);
                #endregion
            }
            catch (BusinessLogicException exception)
            {
                // A BusinessLogicException becomes validation results instead of escaping to the
                // button handler; keys added before it stay in args.
                results.AddAllResults(exception.ValidationResults);
            }
			return results;
		}

		#region Реализация интерфейса

		/// <summary>
		/// Начальная дата.
		/// </summary>
		public DateTime? WriteOutStartDate
		{
			get 
			{
				// Unlike CreateConditions, these getters return the interval bounds as they are,
				// without cutting the time or checking their order.
				if (_writeOutInterval.IsInterval)
				{
					return _writeOutInterval.Interval[0];
				}
				else
				{
					return _writeOutInterval.Date;
				}
			}
		}

		/// <summary>
		/// Конечная дата.
		/// </summary>
		public DateTime? WriteOutEndDate
		{
			get
			{
				if (_writeOutInterval.IsInterval)
				{
					return _writeOutInterval.Interval[1];
				}
				else
				{
					return null;
				}
			}
		}

        public DateTime? ReleaseStartDate
        {
            get
            {
                if (_releaseInterval.IsInterval)
                {
                    return _releaseInterval.Interval[0];
                }
                else
                {
                    return _releaseInterval.Date;
                }
            }
        }

        public DateTime? ReleaseEndDate
        {
            get
            {
                if (_releaseInterval.IsInterval)
                {
                    return _releaseInterval.Interval[1];
                }
                else
                {
                    return null;
                }
            }
        }	

		/// <summary>
		/// Вывести заголовок печати.
		/// </summary>
		/// <param name="CompositeLink"> создаёт группу страниц.</param>
		/// <exception cref="System.NotSupportedException">Не поддерживается.</exception>
		public void PrintHeader(CompositeLink CompositeLink)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Возвращает источник типа финистирования.
		/// </summary>
		public BindingSource BudgetSource
		{
			get { return _budgetBindingSource; }
		}

		/// <summary>
		/// Возвращает источник списка ЛПУ.
		/// </summary>
        public BindingSource LPUSource
		{
			get { return _organizationViewBindingSource; }
		}

        private void _budgetLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Buttons[1] is the captioned glyph button added second in the designer; pressing it
            // sets EditValue to null, so the lookup shows its null text.
            if (e.Button == _budgetLookUpEdit.Properties.Buttons[1])
                _budgetLookUpEdit.EditValue = null;
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clearing the LPU lookup this way makes CreateConditions pass a null HCU.
            if (e.Button == _hcuLookUpEdit.Properties.Buttons[1])
                _hcuLookUpEdit.EditValue = null;
        }

        public string OrgName
        {
            get { return _hcuLookUpEdit.Text; }
        }

        public string BudgetName
        {
            get { return _budgetLookUpEdit.Text; }
        }
		#endregion
	}
}
