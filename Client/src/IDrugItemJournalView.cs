/*
 * Drug item journal view. It raises save, print, search, deduct and four transfer or return
 * events, and holds four binding sources. It lets the presenter trigger a search, clear the filter
 * and set read-only mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using DevExpress.XtraGrid;

namespace Client
{
    interface IDrugItemJournalView : IView
    {
        event EventHandler Saving;
        event EventHandler Print;
        event SearchEventHandler SearchBegin;
        event EventHandler Deduct;
        event EventHandler ReplaceWarehouseDivision;
        event EventHandler ReplaceToPharmacy;
        event EventHandler ReturnToVendor;
        event EventHandler ReplaceToHCU;
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource PositionStateBindingSource { get; }
        BindingSource DrugItemStateBindingSource { get; }
        List<DrugView> AllDrugs { set; }
        /// <summary>
        /// The grid and search panel are exposed directly, so the presenter can work with them
        /// beyond what the events carry.
        /// </summary>
        GridControl GridControl { get; }
        IEntitySearch SearchPanel { get; }
        void Search();
        void ClearFilter();
        void ReadOnly(bool p);
    }
}
