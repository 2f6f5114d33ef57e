using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Client
{
    /// <summary>
    /// Purchase drug group card (МНН, form, dosage, packing). The button of the name field composes
    /// the name from them.
    /// </summary>
    partial class MnnGroupPanel : EntityEditorPanel, IMnnGroupView
    {
        public MnnGroupPanel()
        {
            InitializeComponent();
        }

        public event EventHandler GetDrugNameEvent;

        /// <summary>
        /// For example "Метформин табл. 500 мг №60 уп."; empty parts are left out.
        /// </summary>
        public string GetDrugName()
        {
            List<string> parts = new List<string>();
            foreach (string part in new string[] { _mnnLookUpEdit.Text, _dosageFormLookUpEdit.Text, _dosageTextEdit.Text,
                string.IsNullOrEmpty(_packingTextEdit.Text.Trim()) ? "" : "№" + _packingTextEdit.Text.Trim(), _packingNameLookUpEdit.Text })
                if (!string.IsNullOrEmpty(part.Trim()))
                    parts.Add(part.Trim());
            return string.Join(" ", parts.ToArray());
        }

        /// <summary>
        /// A stored group keeps what makes it up; only its name, list and register flag stay
        /// editable.
        /// </summary>
        public bool CanEditAllField
        {
            set
            {
                foreach (DevExpress.XtraEditors.BaseEdit edit in new DevExpress.XtraEditors.BaseEdit[] { _mnnLookUpEdit, _dosageFormLookUpEdit, _dosageTextEdit, _packingTextEdit, _packingNameLookUpEdit })
                    edit.Properties.ReadOnly = !value;
            }
        }

        private void _nameButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (GetDrugNameEvent != null)
                GetDrugNameEvent(this, EventArgs.Empty);
        }

        public BindingSource DrugNameBindingSource { get { return _drugNameBindingSource; } }
        public BindingSource DosageFormBindingSource { get { return _dosageFormBindingSource; } }
        public BindingSource ByteRefBindingSource { get { return _byteRefBindingSource; } }
        public BindingSource PackingNameBindingSource { get { return _packingNameBindingSource; } }
    }
}
