/*
 * A WinForms panel that implements the order editor view. It hands the designer's order and
 * organization binding sources and the year and budget editors to whoever drives the view.
 * Clicking the create button raises Save. Users without the ShowAllOrders action get a read-only
 * organization lookup.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public partial class OrderEditorPanel : UserControl, IOrderEditorView
    {
        #region Constructor
        public OrderEditorPanel()
        {
            InitializeComponent();

            // Without ShowAllOrders the lookup bound to LpuId cannot be changed by the user.
            if (!User.Instance.Actions.Contains(ActionCode.ShowAllOrders))
            {
                _hcuLookUpEdit.Properties.ReadOnly = true;
            }
        }
        #endregion

        #region IOrderEditorView Members
        public event EventHandler Closing;
        public event EventHandler Save;

        public BindingSource BindingData
        {
            get { return orderBindingSource; }
        }
        public BindingSource OrgViewBindingSource
        {
            get { return _organizationViewBindingSource;}
        }
        #endregion

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Raised with null event args; with no handler attached the click does nothing.
            if (Save != null)
                Save(this, null);
        }
        
        new public event EventHandler Shown;

        #region IOrderEditorView Members


        public TextEdit Year
        {
            get { return yearTextEdit; }
        }

        public LookUpEdit Budget
        {
            get { return _budgetLookUpEdit; }
        }

        public bool ShowProgress
        {
            set { }
        }

        #endregion
    }
}
