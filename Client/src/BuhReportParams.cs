/*
 * A panel that collects a month and a year and turns them into a date-range condition for report
 * searches. The constructor fills the month list with twelve entries and sets the year to the
 * current year. The button click builds a SearchEventArgs, has CreateConditions add two inclusive
 * bounds on "_releaseDate" to its Condition, copies any validation failures into the args, and
 * raises SearchBegin. The subscriber then reads the conditions and the validation results.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Controls;
using GALBERIX.DrugBenefit.Entities;


namespace Client {
	public partial class BuhReportParams : UserControl, IEntitySearch {
		#region Поля
		#region События
        /// <summary>
        /// Raised by the search button only when it has at least one subscriber. It is raised even
        /// when validation fails, so the handler must check ValidationResults.
        /// </summary>
        public event SearchEventHandler SearchBegin;
		#endregion

		#endregion

		#region Свойства
        public Ref Month {
            // Returns null when nothing is selected or the item is not a Ref.
            get { return _monthComboBox.SelectedItem as Ref; }
        }
        public int Year {
            // Parses the editor's text. The four-digit mask set in the designer keeps it numeric,
            // but an empty value makes int.Parse throw, so CreateConditions checks for empty text
            // before calling this.
            get { return int.Parse(_yearTextEdit.EditValue.ToString()); }
        }
		#endregion

		#region Конструкторы
		public BuhReportParams() {
			InitializeComponent();
			List<Ref> months = new List<Ref>();
			months.Add(new Ref(1,"январь"));
			months.Add(new Ref(2,"февраль"));
			months.Add(new Ref(3,"март"));
			months.Add(new Ref(4,"апрель"));
			months.Add(new Ref(5,"май"));
			months.Add(new Ref(6,"июнь"));
			months.Add(new Ref(7,"июль"));
			months.Add(new Ref(8,"август"));
			months.Add(new Ref(9,"сентябрь"));
			months.Add(new Ref(10,"октябрь"));
			months.Add(new Ref(11,"ноябрь"));
			months.Add(new Ref(12,"декабрь"));
			// DisplayMember and ValueMember are set before DataSource, so the list shows month
			// names and uses the numeric Id as the value from the first binding.
			_monthComboBox.DisplayMember = "Value";
			_monthComboBox.ValueMember = "Id";
			_monthComboBox.DataSource = months;
			// Replaces the fixed default year set in the designer with the current year.
			_yearTextEdit.EditValue = DateTime.Today.Year;
		}
		#endregion

		#region Методы
		public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink) {
		}
		private void _searchButton_Click(object sender, EventArgs e) {
			if (SearchBegin != null) {
				SearchEventArgs eventArgs = new SearchEventArgs();
				// Fills eventArgs.Condition in place. A failed result only adds its messages; the
				// event below still fires.
				ValidationResults r = CreateConditions(eventArgs.Condition);
				if (!r.IsValid) {
					eventArgs.ValidationResults.AddAllResults(r);
				}
				SearchBegin(eventArgs);
			}
		}
        /// <summary>
        /// Adds the first and last day of the chosen month as an inclusive range on "_releaseDate"
        /// to the given LogicalOperation. It returns an empty, valid result on success, or one
        /// "year not set" error and no conditions when the year text is empty.
        /// </summary>
        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults results = new ValidationResults();
            if (!string.IsNullOrEmpty(Convert.ToString(_yearTextEdit.EditValue)))
            {
                int year = Year;
                // The selected month's Id is the month number. For example, year 2024 and month 3
                // gives a start of 1 March 2024.
                DateTime beginDate = new DateTime(year,
                    ((Ref)_monthComboBox.SelectedItem).Id.Value, 1);
                // The switch overwrites this placeholder for every Id from 1 to 12.
                DateTime endDate = new DateTime();
                switch (((Ref)_monthComboBox.SelectedItem).Id)
                {
                    case 1://Январь
                        endDate = new DateTime(Year, 1, 31);
                        break;
                    case 2://Февраль
                        // February ends on the 29th when the year divides by 4 and on the 28th
                        // otherwise. For example, 2024 gives 29 February 2024 and 2023 gives 28
                        // February 2023.
                        if (Year % 4 == 0)
                        {
                            endDate = new DateTime(Year, 2, 29);
                        }
                        else
                        {
                            endDate = new DateTime(Year, 2, 28);
                        }
                        break;
                    case 3://Март
                        endDate = new DateTime(Year, 3, 31);
                        break;
                    case 4://Апрель
                        endDate = new DateTime(Year, 4, 30);
                        break;
                    case 5://Май
                        endDate = new DateTime(Year, 5, 31);
                        break;
                    case 6://Июнь
                        endDate = new DateTime(Year, 6, 30);
                        break;
                    case 7://Июль
                        endDate = new DateTime(Year, 7, 31);
                        break;
                    case 8://Август
                        endDate = new DateTime(Year, 8, 31);
                        break;
                    case 9://Сентябрь
                        endDate = new DateTime(Year, 9, 30);
                        break;
                    case 10://Октябрь
                        endDate = new DateTime(Year, 10, 31);
                        break;
                    case 11://Ноябрь
                        endDate = new DateTime(Year, 11, 30);
                        break;
                    case 12://Декабрь
                        endDate = new DateTime(Year, 12, 31);
                        break;
                }
                // Дата выписки
                condition.Conditions.Add(new Condition("_releaseDate",
                    Comparison.GreaterOrEqual, beginDate));
                // Because both dates are midnight, the upper bound includes only the start of the
                // last day.
                condition.Conditions.Add(new Condition("_releaseDate",
                    Comparison.LessOrEqual, endDate));
            }
            else
            {
                results.AddResult(new ValidationResult("Не задан год.", null, null, null, null));
            }

            return results;
        }
		#endregion
	}
}
