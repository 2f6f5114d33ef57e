/*
 * Drug balance report view. Seven binding sources feed its lookups and data. It raises
 * print-price, print-report and refresh events, and it hands the presenter its report parameters
 * and the report grid.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using DevExpress.XtraGrid;

namespace Client
{
    interface IBalanceOfDrugView : IView
    {
        BindingSource PharmacyRemainsBindingSource { get; }
		BindingSource DrugBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource OrganizationDrugProducerBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }
        BindingSource PurchasePeriodBindingSource { get; }
        event EventHandler PrintPrice;
        event EventHandler PrintReport;
        event EventHandler RefreshReport;
        ReportParameters ReportParameters { get; }
        GridControl ReportGrid { get; }
        /// <summary>
        /// These two are write-only, so the presenter can push defaults into the view but never
        /// read them back.
        /// </summary>
        Guid DefaultOrganizationId { set; }
        byte DefaultBudget { set; }
    }
}
