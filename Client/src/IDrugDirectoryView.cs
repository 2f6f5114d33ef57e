/*
 * Drug directory view. It supplies three lookup binding sources, delete and edit events, and a
 * read-write flag that controls loading of the global name lookup.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Интерфейс отображения справочника
    /// </summary>
    interface IDrugDirectoryView : IView
    {
        BindingSource DrugTypeBindingSource { get; }
        BindingSource DrugGlobalBindingSource { get; }
        BindingSource PharmTerGroupBindingSource { get; }
        bool LoadGlobalNameLookUp { get; set; }
        event EventHandler DeleteDrug;
        event EventHandler EditDrug;
    }
}
