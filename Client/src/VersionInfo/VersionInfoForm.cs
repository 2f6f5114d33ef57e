using System.Collections.Generic;
using System.Windows.Forms;

namespace Client.VersionInfo
{
    /// <summary>
    /// Окно "Что нового" при запуске: показывает переданные страницы версии, первую - сразу
    /// </summary>
    public class VersionInfoForm : Form
    {
        public VersionInfoForm(List<string> files)
        {
            VersionInfoPanel panel = new VersionInfoPanel();
            ClientSize = panel.Size;
            panel.Dock = DockStyle.Fill;
            panel.Closing += delegate { Close(); };
            Controls.Add(panel);
            panel.Files = files;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Информация о версии";
        }
    }
}
