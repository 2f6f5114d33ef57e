/*
 * Inventory report contract exposing document and position binding sources and a PrintCounts flag.
 */
using System.Windows.Forms;

namespace Client.Reports.Inventory
{
    internal interface IInventoryReport
    {
        BindingSource Document { get; }
        BindingSource Positions { get; }
        bool PrintCounts { get; set; }
    }
}
