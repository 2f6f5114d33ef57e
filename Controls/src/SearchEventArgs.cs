using System;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Controls
{
    public delegate void SearchEventHandler(SearchEventArgs args);

    /// <summary>
    /// Search conditions built by a search control. The conditions are joined with And; a control
    /// that finds invalid input adds it to ValidationResults.
    /// </summary>
    public class SearchEventArgs : EventArgs
    {
        private readonly LogicalOperation _condition = new LogicalOperation(LogicalOperationType.And);
        private readonly ValidationResults _validationResults = new ValidationResults();

        public LogicalOperation Condition
        {
            get { return _condition; }
        }

        public ValidationResults ValidationResults
        {
            get { return _validationResults; }
        }
    }

    /// <summary>
    /// Implemented by a search control whose header GridPrinting prints above the grid.
    /// </summary>
    public interface IEntitySearch
    {
        event SearchEventHandler SearchBegin;
        /// <summary>
        /// Expected to add its header links to the given composite before the grid link is
        /// appended.
        /// </summary>
        void PrintHeader(CompositeLink CompositeLink);
    }

    public interface IReportParametersControl
    {
        event SearchEventHandler SubmitReportParams;
    }
}
