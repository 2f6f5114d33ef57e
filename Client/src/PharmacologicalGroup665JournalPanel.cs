using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Pharmacological group (665) directory: number and name are edited in place in the grid.
    /// </summary>
    partial class PharmacologicalGroup665JournalPanel : DirectoryJournalPanel<PharmacologicalGroup665>, IPharmacologicalGroup665JournalView
    {
        public PharmacologicalGroup665JournalPanel()
        {
            InitializeComponent();
        }
    }
}
