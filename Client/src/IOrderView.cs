/*
 * Order view. It raises save, accept, cancel, print and drug-group-change events, supplies three
 * binding sources and takes a write-only read-only flag.
 */
using System;
using Controls;
using System.Windows.Forms;

namespace Client
{
    interface IOrderView : IView
    {
        event EventHandler Save;
        event EventHandler Accept;
        event EventHandler Cancelled;
        event EventHandler Print;
        event EventHandler DrugGroupChange;
        bool ReadOnly { set; }
        BindingSource OrderPositionsBindingSource { get; }
        BindingSource PharmGroupBindingSource { get; }
        BindingSource DrugGroupBindingSource { get; }
    }
}
