/*
 * Arrival list report view. It exposes budget and input-output binding sources, print and refresh
 * events, and its controls through GetControls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    interface IArrivalListView : IView
    {
        BindingSource BudgetBindingSource { get; }
        event EventHandler PrintReport;
        event EventHandler RefreshReport;
        BindingSource InputOutputViewBindingSource { get; }
        List<Control> GetControls();
    }
}
