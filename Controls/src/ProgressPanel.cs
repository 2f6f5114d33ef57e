using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// Overlay shown over a panel while its data loads; the owner shows it with Visible and
    /// BringToFront.
    /// </summary>
    public partial class ProgressPanel : UserControl
    {
        public ProgressPanel()
        {
            InitializeComponent();
        }
    }
}
