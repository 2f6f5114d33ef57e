/*
 * Configurable report view. The presenter reads its filters, total fields, groupings and date
 * range, then fills the remains source and a name-keyed set of binding sources. Print and
 * master-detail refresh arrive as events.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using System.Collections.Generic;
using DevExpress.XtraGrid;

namespace Client
{
    interface ICustomReportView : IView
    {
        BindingSource RemainsBindingSource { get; }
        Dictionary<string, BindingSource> BindingList { get; }
        event EventHandler PrintReport;
        event EventHandler RefreshMasterDetailGrid;
        GridControl ReportGrid { get; }
        Dictionary<CustomReportFilters, object> Filters { get; }
        List<CustomReportTotals> TotalFields { get; }
        List<CustomReportGrouping> Grouping { get; }
        CustomReportGrouping VisualGrouping { get; }
        /// <summary>
        /// The start date may be null, but the end date always holds a value.
        /// </summary>
        DateTime? StartDate { get; }
        DateTime EndDate { get; }
    }
}
