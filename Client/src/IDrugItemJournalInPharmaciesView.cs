/*
 * Pharmacy drug item journal view. It raises print, search, deduct and three replace events, and
 * supplies four binding sources, its controls, a read-only switch and a Search trigger.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using Controls;

namespace Client
{
    interface IDrugItemJournalInPharmaciesView :IView
    {
        event EventHandler Print;
		event SearchEventHandler SearchBegin;
		event EventHandler Deduct;
        event EventHandler ReplaceWarehouseDivision;
		event EventHandler ReplaceToPharmacy;
		event EventHandler ReplaceLPU;
		BindingSource WarehouseDrugsBindingSource { get; }
		BindingSource DrugItemStateBindingSource { get; }
		BindingSource OrganizationViewBindingSource { get; }
		BindingSource WarehouseDivisionBindingSource { get; }
        /// <summary>
        /// Write-only: the presenter supplies the full drug list, and the view never returns it.
        /// </summary>
        List<DrugView> AllDrugs { set; }
        List<Control> GetControls();
        void ReadOnly(bool p);
        void Search();
    }
}
