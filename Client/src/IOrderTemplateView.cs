/*
 * Order template view. It supplies four binding sources and a write-only load flag and info text,
 * refreshes or returns selected organizations, and raises save and Excel-load events.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IOrderTemplateView : IView
    {
        bool DataLoadEnd { set; }
        BindingSource LpuData { get; }
        BindingSource DrugGroupData { get; }
        BindingSource PharmGroup655Data { get; }
        BindingSource TemplatePositionsBindingData { get; }

        void UpdateLpuData(List<Organization> organizations);
        List<Organization> SelectedOrganizationsId();

        event EventHandler Save;
        /// <summary>
        /// Handlers receive an object array instead of sender and EventArgs.
        /// </summary>
        event Action<object[]> LoadFromExcel;

        string Info { set; }
    }
}
