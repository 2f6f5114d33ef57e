/*
 * Borderless, top-most window with a cycling marquee bar, whose caption callers change through the
 * write-only ProgressText.
 */
using System.Windows.Forms;

namespace Client
{
    public partial class UpdateProgressWindow : Form
    {
        public UpdateProgressWindow()
        {
            InitializeComponent();
        }

        public string ProgressText
        {
            set
            {
                label1.Text = value;
            }
        }
    }
}
