/*
 * Report view contract for product movement. It exposes binding sources for remains and lookup
 * data and raises print and pharmacy input/output refresh events. It also gives out its controls
 * and filters keyed by CustomReportFilters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IProductsMovingReportView : IView
    {
        BindingSource RemainsBindingSource { get; }
        BindingSource DrugBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }
        event EventHandler PrintReport;
        event EventHandler RefreshPharmacyInputOutput;
        List<Control> GetControls();
        Dictionary<CustomReportFilters, object> Filters { get; }
    }
}
