/*
 * Lists the moving document types as checkable items in one drop-down and returns the checked
 * ones. The constructor adds the items in the order `ConstDirectory.Inst.MovingDocTypes`
 * enumerates them, and `SelectedTypes` maps each checked item back by its position, so the two
 * orders must stay the same.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Controls
{
    public partial class DocumentTypeSelector : UserControl
    {
        public DocumentTypeSelector()
        {
            InitializeComponent();
            // Starts from an empty list so that only the types added below appear, each unchecked
            // and enabled.
            _checkedComboBoxEdit.Properties.Items.Clear();
            foreach (var item in ConstDirectory.Inst.MovingDocTypes)
            {
                _checkedComboBoxEdit.Properties.Items.Add(item.Value, CheckState.Unchecked, true);
            }
        }

        /// <summary>
        /// Returns a new list on every read, empty when nothing is checked; later changes to the
        /// checks do not alter a list already returned.
        /// </summary>
        public List<ByteRef> SelectedTypes
        {
            get
            {
                List<ByteRef> refList = new List<ByteRef>();
                for (int i = 0; i < _checkedComboBoxEdit.Properties.Items.Count; i++)
                {
                    // Item `i` is taken to be `MovingDocTypes[i]`, so adding, removing or
                    // reordering items elsewhere would return the wrong types.
                    if (_checkedComboBoxEdit.Properties.Items[i].CheckState == CheckState.Checked)
                        refList.Add(ConstDirectory.Inst.MovingDocTypes[i]);
                }

                return refList;
            }
        }
    }
} 
