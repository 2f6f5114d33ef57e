/*
 * Collects a reporting period from the user and, on a button press, turns it into two filter trees
 * that it hands to SearchBegin subscribers. The click handler validates the interval first, and if
 * that fails the subscribers get only the validation errors. Otherwise it builds one AND tree for
 * benefits and one for prescriptions. Both trees are read from the same _writeOutInterval control,
 * which StartDate and EndDate also expose to the caller.
 */
using System;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

using Controls;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;

namespace Client
{
    public partial class ONLSReportParameters : UserControl, IEntitySearch
    {
        public ONLSReportParameters()
        {
            InitializeComponent();
        }

        #region IEntitySearch Members

        private event SearchEventHandler _searchBegin;

        /// <summary>
        /// Adding and removing handlers both lock on the control instance, so concurrent
        /// subscription changes do not lose handlers.
        /// </summary>
        public event SearchEventHandler SearchBegin
        {
            add
            {
                lock (this)
                {
                    _searchBegin += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _searchBegin -= value;
                }
            }
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscribers the click does nothing, not even validation.
            if (_searchBegin != null)
            {
                SearchEventExtArgs args = new SearchEventExtArgs();

                // Validation
                ValidationResults results = ValidateConditions();
                // Invalid input does not stop the search: the errors travel in args and
                // SearchBegin still fires, without conditions (an unset interval throws).
                if (results != null && !results.IsValid)
                {
                    args.ValidationResults.AddAllResults(results);
                    _searchBegin(args);
                    return;
                }

                // Subscribers find the two trees under the keys "benefitCondition" and
                // "prescriptionCondition". Each tree is added to args before it is filled, so the
                // stored object is the one that gets populated.
                LogicalOperation conditions = new LogicalOperation(LogicalOperationType.And);
                args.Args.Add("benefitCondition", conditions);
                CreateBenefitConditions(conditions);

                LogicalOperation conditions2 = new LogicalOperation(LogicalOperationType.And);
                args.Args.Add("prescriptionCondition", conditions2);
                CreatePrescriptionConditions(conditions2);

                _searchBegin(args);
            }
        }

        private ValidationResults ValidateConditions()
        {
            ValidationResults results = new ValidationResults();
            try
            {
                // Equal dates are rejected as well: a start and an end both on 10 March produce an
                // error.
                if (_writeOutInterval.Interval[0] >= _writeOutInterval.Interval[1])
                    results.AddResult(new ValidationResult("\"Дата\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
            }
            catch (BusinessLogicException ex)
            {
                // Errors raised while reading the interval are merged into the same results
                // instead of propagating.
                results.AddAllResults(ex.ValidationResults);
            }
            return results;
        }

        /// <summary>
        /// Matches benefits whose lifetime overlaps the period: set up no later than the end date,
        /// and either never cancelled or cancelled on or after the start date. For 1–31 March, a
        /// benefit set up 15 February and cancelled 5 March matches, but one cancelled 28 February
        /// does not.
        /// </summary>
        private void CreateBenefitConditions(LogicalOperation condition)
        {
            condition.Conditions.Add(new Condition("_setupDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));

            LogicalOperation lo1 = new LogicalOperation(LogicalOperationType.Or);
            lo1.Conditions.Add(new Condition("_cancelDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
            lo1.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));

            condition.Conditions.Add(lo1);
        }

        /// <summary>
        /// Matches prescriptions whose write-out date or release date falls inside the period, with
        /// both bounds included. Because the two ranges are ORed, one date in range is enough.
        /// </summary>
        private void CreatePrescriptionConditions(LogicalOperation condition)
        {
            LogicalOperation lo1 = new LogicalOperation(LogicalOperationType.Or);
            LogicalOperation lo2 = new LogicalOperation(LogicalOperationType.And);
            lo2.Conditions.Add(new Condition("_writeOutDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
            lo2.Conditions.Add(new Condition("_writeOutDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));

            LogicalOperation lo3 = new LogicalOperation(LogicalOperationType.And);
            lo3.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
            lo3.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));

            lo1.Conditions.Add(lo2);
            lo1.Conditions.Add(lo3);
            condition.Conditions.Add(lo1);
        }

        /// <summary>
        /// Reads the control on every access and returns only the date part.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _writeOutInterval.Interval[0].Date;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return _writeOutInterval.Interval[1].Date;
            }
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        #endregion
    }
}
