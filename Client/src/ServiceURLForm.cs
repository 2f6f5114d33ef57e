/*
 * Edits the service address stored under the "address" app setting. The constructor loads the
 * stored value into the text box and starts tracking edits. Save writes the trimmed text to the
 * exe configuration, refreshes the cached section, closes the form and reopens both client proxies
 * with the new address. Closing with unsaved edits asks whether to save, and pressing Enter in the
 * box triggers Save.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Client
{
    public partial class ServiceURLForm : Form
    {
        public ServiceURLForm()
        {
            InitializeComponent();
            string sURL = ConfigurationManager.AppSettings["address"];
            textEdit1.Text = sURL;
            // The handler is attached after the initial text is set, so loading the stored address
            // does not count as a change.
            textEdit1.TextChanged += new EventHandler(textEdit1_TextChanged);
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Configuration oConfig =
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection oAppSettings =
                (AppSettingsSection)oConfig.GetSection("appSettings");

            // The address is trimmed both when stored and when passed to the proxies, so the two
            // always get the same string.
            oAppSettings.Settings["address"].Value = textEdit1.Text.Trim();

            oConfig.Save(ConfigurationSaveMode.Modified);
            // Without the refresh, later AppSettings reads would still return the cached old
            // address.
            ConfigurationManager.RefreshSection("appSettings");
            // Cleared before Close so that FormClosing does not ask to save again.
            _changed = false;
            Close();
            global::GALBERIX.DrugBenefit.ClientProxy.BasicProxy.Instance.ReOpen(textEdit1.Text.Trim());
            global::GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance.ReOpen(textEdit1.Text.Trim());
        }
        private bool _changed=false;

        private void textEdit1_TextChanged(object sender, EventArgs e)
        {
            _changed = true;
        }

        private void ServiceURLForm_FormClosing(object sender, FormClosingEventArgs e)
        {        
            if (_changed)
            {
                DialogResult dr = MessageBox.Show("Сохранить настройки подключения?", "Настройки изменены", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // Choosing Cancel in the prompt does not stop the close; the edits are just
                    // discarded.
                    simpleButton1_Click(this, null);
                }
            }
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _saveButton.PerformClick();
            }
        }
    }
}
