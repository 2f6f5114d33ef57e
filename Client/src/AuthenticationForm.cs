/*
 * Logs the user in: the OK handler sends the trimmed login and the password to the service, stores
 * the returned ids in the shared User instance and then sets the form's result to OK. Any other
 * failure is reported as a connection problem, and the address button opens ServiceURLForm as a
 * modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Окно входа в программу
    /// </summary>
    public partial class AuthenticationForm : Form
    {
        public AuthenticationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The service returns the ids in the order of the silent start arguments: user,
        /// organization, subdivision, organization type. A refused login keeps the form open.
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The login is trimmed, but the password is passed exactly as typed.
                List<Guid> ids = BasicProxy.Instance.Authenticate(_loginEdit.Text.Trim(), _passwordEdit.Text);
                User.Instance.UserId = ids[0];
                User.Instance.OrganizationId = ids[1];
                User.Instance.SubdivisionId = ids[2];
                User.Instance.OrganizationTypeId = ids[3];
                // This is set only after all four ids are stored, because a shorter list throws at
                // the indexing above.
                DialogResult = DialogResult.OK;
            }
            catch (AuthenticationException ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _passwordEdit.Text = string.Empty;
                _passwordEdit.Focus();
            }
            catch (Exception ex)
            {
                // The form stays open, and both fields keep their text.
                MessageBox.Show("Не удалось подключиться к серверу. Проверьте адрес службы.\n" + ex.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void _addressButton_Click(object sender, EventArgs e)
        {
            // The dialog's result is ignored, and the form is disposed once it closes.
            using (ServiceURLForm form = new ServiceURLForm())
                form.ShowDialog(this);
        }
    }
}
