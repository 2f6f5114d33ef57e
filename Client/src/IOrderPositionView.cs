/*
 * Order position search view. It raises Find and exposes the year, quarter and budget editors
 * along with the drug and organization sources.
 */
using System;
using Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Client
{
    interface IOrderPositionView : IView
    {
        event EventHandler Find;
        TextEdit Year { get; }
        ComboBox Quarter { get; }
        LookUpEdit Budget { get; }
        BindingSource DrugBindingSource { get; }
        BindingSource OrganizationBindingSource { get; }
    }
}
