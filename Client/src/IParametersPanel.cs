/*
 * Contract for a report parameters panel. It exposes the chosen groupings, totals, filter values
 * keyed by filter kind and named binding sources, and validates the selection.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public interface IParametersPanel
    {
        List<CustomReportGrouping> Grouping { get; }
        List<CustomReportTotals> TotalFields { get; }
        Dictionary<CustomReportFilters, object> Filters { get; }
        CustomReportGrouping VisualGrouping { get; }
        bool Validate();
        Dictionary<string, BindingSource> BindingList { get; }
    }
}
