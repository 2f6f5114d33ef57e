/*
 * Sets up a presenter and view pair that shows an inventory report of type ReportType. Each
 * constructor gives the presenter the inventory, creates a panel, attaches a report instance built
 * by reflection, and only then assigns the view to the presenter.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using System.Reflection;
using DevExpress.XtraReports.UI;

namespace Client.Reports.Inventory
{
    internal class InventoryReportsWorkItem<ReportType> : WorkItem 
        where ReportType : XtraReport, IInventoryReport
    {
        /// <summary>
        /// Only this overload sets PrintCounts; the other leaves it at the presenter's default.
        /// </summary>
        public InventoryReportsWorkItem(InventoryDocument inventory ,bool printCounts)
        {
            this.Presenter = new InventoryReportsPresenter();
            ((InventoryReportsPresenter)this.Presenter).Inventory = inventory;
            ((InventoryReportsPresenter)this.Presenter).PrintCounts = printCounts;
            IInventoryReportsView inventoryReportsView = new InventoryReportsPanel();
            // Report ends up null when ReportType has no public parameterless constructor.
            inventoryReportsView.Report = CreateObjects<XtraReport>(typeof(ReportType));
            this.Presenter.View = inventoryReportsView;
        }

        public InventoryReportsWorkItem(InventoryDocument inventory)
        {
            this.Presenter = new InventoryReportsPresenter();
            ((InventoryReportsPresenter)this.Presenter).Inventory = inventory;
            IInventoryReportsView inventoryReportsView = new InventoryReportsPanel();
            inventoryReportsView.Report = CreateObjects<XtraReport>(typeof(ReportType));
            this.Presenter.View = inventoryReportsView;
        }

        /// <summary>
        /// Looks up the public parameterless constructor and invokes it, returning default(T0) when
        /// there is none.
        /// </summary>
        T0 CreateObjects<T0>(Type realType)
        {
            ConstructorInfo con = realType.GetConstructor(Type.EmptyTypes);

            T0 retObj = default(T0);

            if (con != null)
            {
                retObj = (T0)con.Invoke(new object[] { });
            }
            return retObj;
        }

    }
}
