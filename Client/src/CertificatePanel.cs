/*
 * Edits a certificate and lists the received drug items that carry it. The constructor puts a
 * hidden progress overlay inside the drugs group box, so only that area is covered while items
 * load. The "+" and "…" buttons of both organisation lookups go through one helper, which raises
 * the add or edit event for that lookup. The show button only raises FindInvoiceDrugItem; loading
 * and filling InvoiceDrugItemBindingSource are left to the listener.
 */
using System;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Client
{
    /// <summary>
    /// Certificate (declaration) card. The "+" button of a lookup adds an organisation of its kind,
    /// the "…" button edits the chosen one; the grid lists the received drug items that carry this
    /// certificate.
    /// </summary>
    partial class CertificatePanel : EntityEditorPanel, ICertificateView
    {
        /// <summary>
        /// Lives in the drugs group box rather than the whole panel, so the certificate fields stay
        /// usable during a drug search.
        /// </summary>
        ProgressPanel _drugProgressPanel = new ProgressPanel();

        public CertificatePanel()
        {
            InitializeComponent();
            _drugProgressPanel.Dock = DockStyle.Fill;
            // Hidden until ShowDrugProgress is set to true.
            _drugProgressPanel.Visible = false;
            _drugsGroupBox.Controls.Add(_drugProgressPanel);
        }

        public event EventHandler FindInvoiceDrugItem;
        public event EventHandler AddNewCertOrgan;
        public event EventHandler EditCertOrgan;
        public event EventHandler AddNewDeclarant;
        public event EventHandler EditDeclarant;

        public bool ShowDrugProgress
        {
            set
            {
                // Brought to the front each time so it sits above the grid and the show button.
                _drugProgressPanel.Visible = value;
                _drugProgressPanel.BringToFront();
            }
        }

        public void CloseView()
        {
            Close();
        }

        public BindingSource DeclaratorBindingSource { get { return _declaratorBindingSource; } }
        public BindingSource OrganizationViewBindingSource { get { return _organizationViewBindingSource; } }
        public BindingSource InvoiceDrugItemBindingSource { get { return _invoiceDrugItemBindingSource; } }

        /// <summary>
        /// The edit events carry the chosen organisation id (a Guid) as the sender.
        /// </summary>
        private void OrganizationButtonClick(ButtonPressedEventArgs e, LookUpEdit lookUp, EventHandler add, EventHandler edit)
        {
            // Plus raises the add event with the panel as sender. Ellipsis raises the edit event
            // with the chosen id as sender, and only if a value is chosen. Any other button, or a
            // kind with no handler, does nothing.
            if (e.Button.Kind == ButtonPredefines.Plus && add != null)
                add(this, EventArgs.Empty);
            else if (e.Button.Kind == ButtonPredefines.Ellipsis && edit != null && lookUp.EditValue != null)
                edit(lookUp.EditValue, EventArgs.Empty);
        }

        private void _declaratorLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The declarator lookup is tied to the declarant events; the register-organisation
            // lookup below uses the cert-organ pair.
            OrganizationButtonClick(e, _declaratorLookUpEdit, AddNewDeclarant, EditDeclarant);
        }

        private void _registerOrganizationLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            OrganizationButtonClick(e, _registerOrganizationLookUpEdit, AddNewCertOrgan, EditCertOrgan);
        }

        private void _findDrugsButton_Click(object sender, EventArgs e)
        {
            // This only raises the event; the listener is expected to run the search and toggle
            // ShowDrugProgress.
            if (FindInvoiceDrugItem != null)
                FindInvoiceDrugItem(this, EventArgs.Empty);
        }
    }
}
