using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Окно обычного рабочего пространства. Вид рабочего элемента - Controls[0] окна
    /// </summary>
    public class WindowWorkspaceWindow : Form
    {
        public WindowWorkspaceWindow()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// The window takes the size of the added view, which then fills it.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ClientSize = e.Control.Size;
            e.Control.Dock = DockStyle.Fill;
        }
    }
}
