/*
 * Modal dialog that picks a purchase type from the supplied list. Value reads and writes the
 * lookup's edit value as a nullable id, and OK closes the dialog only once a type is chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Lets the user confirm or change the purchase type; Value is the chosen type's id.
    /// </summary>
    public partial class PurchaseTypeSelector : Form
    {
        public PurchaseTypeSelector(List<PurchaseType> purchaseTypes)
        {
            InitializeComponent();
            _purchaseTypeBindingSource.DataSource = purchaseTypes;
        }

        public int? Value
        {
            get { return (int?)_purchaseTypeLookUpEdit.EditValue; }
            set { _purchaseTypeLookUpEdit.EditValue = value; }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // Without a choice, the dialog stays open with a warning. Cancel needs no check
            // because its button sets DialogResult itself.
            if (Value == null)
            {
                MessageBox.Show("Необходимо выбрать вид закупки.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
