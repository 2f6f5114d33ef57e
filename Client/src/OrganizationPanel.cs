using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Organisation card: requisites, type and the legal and postal addresses.
    /// </summary>
    partial class OrganizationPanel : EntityEditorPanel, IOrganizationView
    {
        public OrganizationPanel()
        {
            InitializeComponent();
        }

        public BindingSource OrganizationTypeBindingSource
        {
            get { return _organizationTypeBindingSource; }
        }
    }
}
