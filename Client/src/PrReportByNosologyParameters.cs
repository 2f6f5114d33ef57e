/*
 * A user control gathers the report parameters: a write-out date or range, a release date or
 * range, an organization and a budget. Clicking the search button runs CreateConditions, which
 * fills the args dictionary of a new event argument and collects validation errors, and then
 * raises SearchBegin with both. The date properties and the display-name properties expose the
 * same selections directly. The caller fills the two lookups through the exposed binding sources.
 * Each lookup's second button clears it to null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using GALBERIX.ValidationErrors;

namespace Client
{
    public partial class PrReportByNosologyParameters : UserControl, IEntitySearch
    {
        #region IEntitySearch Members

        /// <summary>
        /// Raised only from the search button click, and only when there is a subscriber.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        public PrReportByNosologyParameters()
        {
            InitializeComponent();
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin != null)
            {
                SearchEventExtArgs searchArgs = new SearchEventExtArgs();
                ValidationResults results = CreateConditions(searchArgs.Args);

                // Only failed results are copied, but the event is raised either way, so a handler
                // has to check ValidationResults before it trusts Args.
                if ((results != null) && (!results.IsValid))
                {
                    searchArgs.ValidationResults.AddAllResults(results);
                }
                SearchBegin(searchArgs);
            }
        }

        /// <summary>
        /// Writes the keys WriteOutStartDate, WriteOutEndDate, ReleaseStartDate, ReleaseEndDate,
        /// HCU and Budget. A rejected interval leaves out both of its keys. Dictionary.Add throws
        /// on a duplicate key, so args must arrive without these keys.
        /// </summary>
        private ValidationResults CreateConditions(Dictionary<string, object> args)
        {
            ValidationResults results = new ValidationResults();
            try
            {
                if (_writeOutInterval.IsInterval)
                {
                    // The full DateTime values are compared before they are cut to .Date, so equal
                    // values are rejected, but two times on the same day pass and produce the same
                    // start and end date.
                    if (_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1])
                    {
                        args.Add("WriteOutStartDate", _writeOutInterval.Interval[0].Date);
                        args.Add("WriteOutEndDate", _writeOutInterval.Interval[1].Date);
                    }
                    else
                    {
                        results.AddResult(new ValidationResult("\"Дата выписки\": Конечная дата интервала меньше или равна начальной", null, null, null,null));
                    }
                }
                else
                {
                    // In single-date mode the date goes into the start key and the end key is
                    // null.
                    args.Add("WriteOutStartDate", _writeOutInterval.Date);
                    args.Add("WriteOutEndDate", null);
                }

                if (_releaseInterval.IsInterval)
                {
                    // This is the same strict check as for the write-out interval, and it sends
                    // the same truncated dates.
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

                // EditValue is the selected organization's Id, because ValueMember is Id. After
                // the clear button it is null.
                args.Add("HCU", _hcuLookUpEdit.EditValue);
                // An empty budget is sent as Budget.All rather than null, unlike HCU.
                if(_budgetLookUpEdit.EditValue != null)
                {
                    args.Add("Budget", _budgetLookUpEdit.EditValue);
                }
                else
                {
                    args.Add("Budget", Budget.All);
                }
            }
            catch (BusinessLogicException ex)
            {
                // Keys added before the exception stay in args; only the rest of the parameters
                // are skipped.
                results.AddAllResults(ex.ValidationResults);
                return results;
            }
            return results;
        }

        #endregion

        /// <summary>
        /// Unlike the dictionary entries, these properties return the full DateTime without cutting
        /// it to the date.
        /// </summary>
        public DateTime? WriteOutStartDate
        {
            get
            {
                if (_writeOutInterval.IsInterval)
                {
                    return _writeOutInterval.Interval[0];
                }
                return _writeOutInterval.Date;
            }
        }

        /// <summary>
        /// Returns null in single-date mode, matching the null end key that CreateConditions sends.
        /// </summary>
        public DateTime? WriteOutEndDate
        {
            get
            {
                if (_writeOutInterval.IsInterval)
                {
                    return _writeOutInterval.Interval[1];
                }
                return null;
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
                return _releaseInterval.Date;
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
                return null;
            }
        }


        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        /// <summary>
        /// The budget lookup shows the Value member of these items and stores their Id.
        /// </summary>
        public BindingSource BudgetSource
        {
            get
            {
                return _budgetBindingSource;
            }
        }

        /// <summary>
        /// The organization lookup shows FullName and stores Id.
        /// </summary>
        public BindingSource LPUSource
        {
            get { return _organizationViewBindingSource; }
        }

        private void _budgetLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Buttons[1] is the glyph button added second in the designer. Clearing the value
            // makes CreateConditions send Budget.All.
            if (e.Button == _budgetLookUpEdit.Properties.Buttons[1])
            {
                _budgetLookUpEdit.EditValue = null;
            }
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clearing here makes CreateConditions send a null HCU.
            if (e.Button == _hcuLookUpEdit.Properties.Buttons[1])
            {
                _hcuLookUpEdit.EditValue = null;
            }
        }

        public string OrgName
        {
            // Returns the lookup's displayed text, not the stored Id.
            get { return this._hcuLookUpEdit.Text; }
        }

        public string BudgetName
        {
            get { return this._budgetLookUpEdit.Text; }
        }
    }
}
