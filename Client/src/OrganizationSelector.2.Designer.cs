using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
namespace Client
{
    public partial class OrganizationSelector : Form
    {
        public OrganizationSelector()
        {
            InitializeComponent();
        }

        public OrganizationView OrgView
        {
            get
            {
                Object q = lookUpEdit1.Properties.GetDataSourceRowByKeyValue( lookUpEdit1.EditValue );
                if ( q != null )
                    return (OrganizationView) q;

                return null;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public BindingSource OrganizationViewBindingSource
        {
            get {
                return organizationViewBindingSource;
            }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
