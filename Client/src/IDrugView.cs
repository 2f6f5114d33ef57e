/*
 * Drug editor view. It raises Saving and GetDrugNameEvent, can be closed, and supplies nine lookup
 * binding sources for names, packing, groups, forms, units, countries and organizations.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    interface IDrugView : IView
    {
        event EventHandler Saving;
        /// <summary>
        /// The view raises this event, and the presenter can then call GetDrugName to read a name
        /// back as a string.
        /// </summary>
        event EventHandler GetDrugNameEvent;
        string GetDrugName();
        void Close();
        BindingSource DrugNameBindingSource { get; }
        BindingSource PackingNameBindingSource { get; }
        BindingSource PharmacologicalGroupBindingSource { get; }
        BindingSource DosageFormBindingSource { get; }
        BindingSource MeasureUnitBindingSource { get; }
        BindingSource CountryBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource ByteRefBindingSource { get; }
        BindingSource PharmGroup665BindingSource { get; }
    }
}
