/*
 * Report view contract for product movement and remains. A consumer fills the remains and lookup
 * binding sources and handles the print and master-detail refresh events. It reads the current
 * filters and the single CustomReportGrouping chosen on the view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    internal interface IProductsMovingAndRemainsView : IView
    {
        BindingSource RemainsBindingSource { get; }
        BindingSource DrugBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource ProducerBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }
        event EventHandler PrintReport;
        event EventHandler RefreshMasterDetailGrid;
        List<Control> GetControls();
        Dictionary<CustomReportFilters, object> Filters { get; }
        CustomReportGrouping VisualGrouping { get; }
    }
}
