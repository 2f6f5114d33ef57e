/*
 * Drug card editor built on EntityEditorPanel, with its fields laid out by the designer part.
 * Lookups are filled through the exposed binding sources. The button on the name field only raises
 * GetDrugNameEvent, and the listener can call GetDrugName to build a name from the editors'
 * displayed text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Client
{
    /// <summary>
    /// Drug card. The button of the name field composes the name from the chosen trade name,
    /// dosage form, dosage and packing.
    /// </summary>
    partial class DrugPanel : EntityEditorPanel, IDrugView
    {
        public DrugPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The panel never writes the name itself; a subscriber has to set it.
        /// </summary>
        public event EventHandler GetDrugNameEvent;

        /// <summary>
        /// For example "Аспирин табл. 500 мг №20"; empty parts are left out.
        /// </summary>
        public string GetDrugName()
        {
            List<string> parts = new List<string>();
            // Uses the displayed text of the lookups, not their bound ids; each part is trimmed,
            // and blank parts are skipped.
            foreach (string part in new string[] { _drugNameLookUpEdit.Text, _dosageFormLookUpEdit.Text, _dosageTextEdit.Text })
                if (!string.IsNullOrEmpty(part.Trim()))
                    parts.Add(part.Trim());
            int packing;
            // Packing is added only when it parses as a positive whole number: "20" gives "№20",
            // while "0", "-5", "1.5" or blank are left out.
            if (int.TryParse(_packingTextEdit.Text, out packing) && packing > 0)
                parts.Add("№" + packing);
            // Parts are joined with single spaces. Trade name "Аспирин", a blank form, dosage "500
            // мг" and packing "abc" give "Аспирин 500 мг"; when every part is blank the result is
            // an empty string.
            return string.Join(" ", parts.ToArray());
        }

        private void _nameButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (GetDrugNameEvent != null)
                GetDrugNameEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// These expose the designer's lookup sources so a caller can fill the lists behind the
        /// editors.
        /// </summary>
        public BindingSource DrugNameBindingSource { get { return _drugNameBindingSource; } }
        public BindingSource PackingNameBindingSource { get { return _packingNameBindingSource; } }
        public BindingSource PharmacologicalGroupBindingSource { get { return _pharmacologicalGroupBindingSource; } }
        public BindingSource DosageFormBindingSource { get { return _dosageFormBindingSource; } }
        public BindingSource MeasureUnitBindingSource { get { return _measureUnitBindingSource; } }
        public BindingSource CountryBindingSource { get { return _countryBindingSource; } }
        public BindingSource OrganizationViewBindingSource { get { return _organizationViewBindingSource; } }
        public BindingSource ByteRefBindingSource { get { return _byteRefBindingSource; } }
        public BindingSource PharmGroup665BindingSource { get { return _pharmGroup665BindingSource; } }
    }
}
