using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
    /// <summary>
    /// Item of OrderedCheckedListBox: a caption with the grouping or total of a custom report it
    /// stands for. CheckState follows the item's check box.
    /// </summary>
    public class MyListBoxItem
    {
        public string Value { get; set; }

        public CheckState CheckState { get; set; }

        public CustomReportGrouping CustomReportGrouping { get; set; }

        public CustomReportTotals ReportTotal { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
