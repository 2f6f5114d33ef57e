/*
 * Registry document report view. It exposes binding sources for remains and lookups and raises
 * print and refresh events. It also gives out its controls and filters keyed by
 * CustomReportFilters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IRegistryDocView : IView
    {
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource RemainsBindingSource { get; }
        BindingSource OrganizationBindingSource { get; }
        event EventHandler PrintReport;
        event EventHandler RefreshReport;
        /// <summary>
        /// Boolean flag that a consumer reads from the view alongside the filters.
        /// </summary>
        Boolean IsInput { get; }
        List<Control> GetControls();
        Dictionary<CustomReportFilters, object> Filters { get; }
    }
}
