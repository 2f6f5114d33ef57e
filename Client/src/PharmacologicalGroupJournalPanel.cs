using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Pharmacological group directory: the names are edited in place in the grid.
    /// </summary>
    partial class PharmacologicalGroupJournalPanel : DirectoryJournalPanel<PharmacologicalGroup>, IPharmacologicalGroupJournalView
    {
        public PharmacologicalGroupJournalPanel()
        {
            InitializeComponent();
        }
    }
}
