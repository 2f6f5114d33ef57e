/*
 * Sets up the return-invoice panel: binds the budget and division pickers to the document, adds a
 * full-size progress overlay, and unlocks editing for users with EditInvoicePW.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using System.Linq;
using DevExpress.Data;
using Controls;

namespace Client
{
    public partial class InvoicePWPanel : UserControl, IInvoicePWView
    {
        public InvoicePWPanel()
        {
            InitializeComponent();
            BindingSources.FollowDataMember(_invoiceDocumentPWBindingSource, _warehouseDrugsBindingSource, "WarehouseDrugs");
            budgetDivisionPanel1.BudgetLookUp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _invoiceDocumentPWBindingSource, "Budget", true));
            budgetDivisionPanel1.DivisionLookUp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _invoiceDocumentPWBindingSource, "WarehouseDivisionId", true));

            // Added after InitializeComponent and filled to the panel, so ShowProgress can cover
            // everything.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
            // Designer defaults keep these read-only and Save disabled; the Accepted setter can
            // relock them; CanAccept governs the received-by employee field instead.
            if (User.Instance.Actions.Contains(ActionCode.EditInvoicePW))
            {
                _docDate.Properties.ReadOnly = false;
                budgetDivisionPanel1.DivisionLookUp.Properties.ReadOnly = false;
                _countColumn.OptionsColumn.ReadOnly = false;
                simpleButton3.Enabled = true;
                _releaseEmployeeLookUpEdit.Properties.ReadOnly = false;
            }
        }
    }
}
