/*
 * Drug name editor view: a Saving event, name and pharmacotherapeutic group sources, and Close.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    interface IDrugNameView : IView
    {
        event EventHandler Saving;
        BindingSource DrugNameBindingSource { get;}
        BindingSource PharmTerGroupBindingSource { get; }

        void Close();
    }
}
