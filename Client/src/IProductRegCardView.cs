/*
 * Report view contract for a product registration card. It exposes binding sources for the report
 * data and its lookup lists, and raises events asking for the report to be printed or refreshed.
 * It also hands a consumer its controls and the current filter values, keyed by
 * CustomReportFilters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IProductRegCardView : IView
    {
        BindingSource DrugBindingSource { get; }
        BindingSource InputBindingSource { get; }
        BindingSource OutputBindingSource { get; }
        BindingSource PharmacyRemainsBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }
        event EventHandler PrintReport;
        event EventHandler RefreshReport;
        List<Control> GetControls();
        Dictionary<CustomReportFilters, object> Filters { get; }
    }
}
