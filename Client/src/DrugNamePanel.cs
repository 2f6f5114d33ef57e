using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Drug name card: Russian and Latin names, the international name (МНН) a trade name belongs
    /// to, and the pharmaco-therapeutic group.
    /// </summary>
    partial class DrugNamePanel : EntityEditorPanel, IDrugNameView
    {
        public DrugNamePanel()
        {
            InitializeComponent();
        }

        public BindingSource DrugNameBindingSource
        {
            get { return _drugNameBindingSource; }
        }

        public BindingSource PharmTerGroupBindingSource
        {
            get { return _pharmTerGroupBindingSource; }
        }
    }
}
