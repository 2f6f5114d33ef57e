/*
 * Base view contract: closing and shown events, binding source, write-only progress flag.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public interface IView
    {
        event EventHandler Closing;
        BindingSource BindingData { get; }
        event EventHandler Shown;
        bool ShowProgress { set; }
    }
}
