/*
 * Lets the user pick a period and, when the button is clicked, raises SearchBegin with a
 * SearchEventExtArgs holding either validation errors or two AND condition trees keyed
 * "benefitCondition" and "prescriptionCondition". Interval[0] is the period start and Interval[1]
 * its end throughout. The conditions and the StartDate and EndDate properties use only the date
 * part of each bound.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.Entities;
using Controls;

namespace Client
{

    /// <summary>
    /// Панель отчета по рецептам
    /// </summary>
    public partial class DisabledReportParameters : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public DisabledReportParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validation errors are stored in args instead of stopping the search; the condition
        /// trees are built only for a valid period. The receiver checks ValidationResults.
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, nothing is validated or built.
            if (SearchBegin != null)
            {
                SearchEventExtArgs args = new SearchEventExtArgs();
                ValidationResults results = ValidateConditions();
                if (results != null && results.IsValid == false)
                {
                    args.ValidationResults.AddAllResults(results);
                    SearchBegin(args);
                    return;
                }
                LogicalOperation benefitCondition = new LogicalOperation(LogicalOperationType.And);
                // The tree is added to the dictionary while still empty. The same object is filled
                // on the next line, so the receiver sees the filled conditions.
                args.Args.Add("benefitCondition", benefitCondition);
                CreateBenefitConditions(benefitCondition);

                LogicalOperation prescriptionCondition = new LogicalOperation(LogicalOperationType.And);
                args.Args.Add("prescriptionCondition", prescriptionCondition);
                CreatePrescriptionConditions(prescriptionCondition);

                SearchBegin(args);
            }

        }

        private ValidationResults ValidateConditions()
        {
            ValidationResults results = new ValidationResults();
            try
            {
                // Compares the full DateTime values, so an end equal to the start is rejected,
                // while the condition builders use only the date parts. A BusinessLogicException
                // thrown while reading the interval becomes validation results instead of escaping
                // the click handler.
                if (_writeOutInterval.Interval[0] >= _writeOutInterval.Interval[1])
                    results.AddResult(new ValidationResult("\"Дата\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
            }
            catch (BusinessLogicException ex)
            {
                results.AddAllResults(ex.ValidationResults);
            }
            return results;
        }
        


        private void CreateBenefitConditions(LogicalOperation condition)
        {
            //льготник внесен в базу до "ДатаПо"
            condition.Conditions.Add(new Condition("_setupDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));
            //льготник выбыл после "ДатаС" или не выбывал
            LogicalOperation diedCondition = new LogicalOperation(LogicalOperationType.Or);
            // A beneficiary counts if cancelled on or after the start date or never cancelled
            // (null). For 01.03–31.03, one cancelled on 15.03 is kept and one cancelled on 28.02
            // is dropped.
            diedCondition.Conditions.Add(new Condition("_cancelDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
            diedCondition.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));
            condition.Conditions.Add(diedCondition);
        }
        
        
        
        /// <summary>
        /// Both bounds are inclusive, so releases on the start date or the end date both match.
        /// </summary>
        private void CreatePrescriptionConditions(LogicalOperation condition)
        {
            //выписка ЛС произведена после "ДатаС"
            condition.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
            //выписка ЛС произведена до "ДатаПо"
            condition.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));
            


        }

        public System.DateTime StartDate
        {
            get { return _writeOutInterval.Interval[0].Date; }
        }

        public System.DateTime EndDate
        {
            get { return _writeOutInterval.Interval[1].Date; }
        }

        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
        }
    }
}
