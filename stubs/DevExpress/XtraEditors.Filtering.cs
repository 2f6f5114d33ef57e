// Stand-in for DevExpress DevExpress.XtraEditors.Filtering (not available here): the filter editor control
// handed to FilterEditorCreated handlers.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Filtering
{
    public partial class FilterControlEventArgs
    {
        public FilterControlEventArgs(Control filterControl) { FilterControl = filterControl; }
        public Control FilterControl { get; private set; }
    }
}
