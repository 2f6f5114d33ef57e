using System;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Условия отбора для списка льготников: ЛПУ постановки на учет и бюджет льготы.
    /// </summary>
    public partial class BenefitReportParameters : UserControl, IEntitySearch
    {
        public BenefitReportParameters()
        {
            InitializeComponent();
        }

        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// The presenter fills it with the clinics the user may see.
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public BindingSource BudgetSource
        {
            get { return _budgetBindingSource; }
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin != null)
            {
                SearchEventArgs args = new SearchEventArgs();
                CreateConditions(args.Condition);
                SearchBegin(args);
            }
        }

        /// <summary>
        /// No clinic chosen means all clinics, but only for users who may see other clinics; the
        /// others always get their own. The budget is matched on the category type text.
        /// </summary>
        private void CreateConditions(LogicalOperation condition)
        {
            object hcuId = _hcuLookUpEdit.EditValue;
            if (hcuId == null && !User.Instance.Actions.Contains(ActionCode.Can_read_reference_table_of_SU_of_LPU))
                hcuId = User.Instance.OrganizationId;
            if (hcuId != null)
                condition.Conditions.Add(new Condition("_setupHcuId", Comparison.Equal, hcuId));
            if (_budgetLookUpEdit.EditValue != null)
                condition.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal,
                    (Budget)(byte)_budgetLookUpEdit.EditValue == Budget.Federal ? "федеральная" : "региональная"));
        }

        private void LookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
        }
    }
}
