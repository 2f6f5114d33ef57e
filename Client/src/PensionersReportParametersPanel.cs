/*
 * Collects the report period and turns it into query conditions when the report button is pressed.
 * The interval is validated first, and errors travel inside the event arguments. A valid period
 * yields two AND groups in the argument dictionary. "benefitCondition" selects benefits set up by
 * the end date and not cancelled before the start. "prescriptionCondition" selects releases inside
 * the period. SearchBegin is raised in both cases, so subscribers must check ValidationResults.
 */
using System;
using System.Windows.Forms;

using Controls;
using GALBERIX.ValidationErrors;
using DevExpress.XtraEditors.Repository;
using GALBERIX.DrugBenefit.ClientProxy;

using GALBERIX.DrugBenefit.Entities;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    /// <summary>
    /// Контрол с параметрами для отчетной формы для контроля за льготами и выплатами льготникам
    /// </summary>
    public partial class PensionersReportParameters : UserControl, IEntitySearch
    {
        /// <summary>
        /// Начальная дата интервала
        /// </summary>
        public DateTime StartDate { get { return _writeOutInterval.Interval[0].Date; } }

        /// <summary>
        /// Конечная дата интервала
        /// </summary>
        public DateTime EndDate { get { return _writeOutInterval.Interval[1].Date; } }

        /// <summary>
        /// Событие нажатия на кнопку 'Построить отчет'
        /// </summary>
        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public PensionersReportParameters()
        {
            InitializeComponent();
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // Without subscribers a click does nothing, not even validation.
            if (SearchBegin != null)
            {
                SearchEventExtArgs extArgs = new SearchEventExtArgs();

                 ValidationResults results = ValidateConditions();
                if (results != null && !results.IsValid)
                {
                    extArgs.ValidationResults.AddAllResults(results);
                }
                // ValidateConditions never returns null; with errors no conditions are added, but
                // the event below still fires carrying them.
                if (results.IsValid)
                {
                    LogicalOperation benefitCondition = new LogicalOperation(LogicalOperationType.And);

                    extArgs.Args.Add("benefitCondition", benefitCondition);

                    CreateBenefitConditions(benefitCondition);

                    LogicalOperation prescriptionCondition = new LogicalOperation(LogicalOperationType.And);

                    extArgs.Args.Add("prescriptionCondition", prescriptionCondition);
                    CreatePrescriptionConditions(prescriptionCondition);
                }
                SearchBegin(extArgs);
            }
        }
        private ValidationResults ValidateConditions()
        {
            ValidationResults results = new ValidationResults();
            try
            {
                // An end date equal to the start is rejected too. This check compares the full
                // values, while the conditions below use only the date part.
                if (_writeOutInterval.Interval[0] >= _writeOutInterval.Interval[1])
                {
                    results.AddResult(new ValidationResult("\"Дата\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                }
            }
            catch (BusinessLogicException ex)
            {
                // A BusinessLogicException raised while reading the interval is reported as
                // validation errors instead of propagating.
                results.AddAllResults(ex.ValidationResults);
            }
            return results;
        }

        private void CreateBenefitConditions(LogicalOperation condition)
        {

            // With start S and end E, a benefit qualifies if it was set up on or before E and
            // either has no cancel date or was cancelled after S, meaning it was active at some
            // point in the period.
            condition.Conditions.Add(new GALBERIX.DrugBenefit.Entities.Condition("_setupDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));
            
            LogicalOperation logOper = new LogicalOperation(LogicalOperationType.Or);
            logOper.Conditions.Add(new GALBERIX.DrugBenefit.Entities.Condition("_cancelDate", Comparison.Greater, _writeOutInterval.Interval[0].Date));
            logOper.Conditions.Add(new GALBERIX.DrugBenefit.Entities.Condition("_cancelDate", Comparison.Equal, null));
            condition.Conditions.Add(logOper);
        }

        private void CreatePrescriptionConditions(LogicalOperation condition)
        {
            // Release date must lie after S and on or before E, so a release on S itself is
            // excluded.
            condition.Conditions.Add(new GALBERIX.DrugBenefit.Entities.Condition("_releaseDate", Comparison.Greater, _writeOutInterval.Interval[0].Date));
            condition.Conditions.Add(new GALBERIX.DrugBenefit.Entities.Condition("_releaseDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));
        }

        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
        }
    }
}
