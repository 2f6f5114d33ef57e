using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Dosage form directory: the names are edited in place in the grid.
    /// </summary>
    partial class DosageFormJournalPanel : DirectoryJournalPanel<DosageForm>, IDosageFormJournalView
    {
        public DosageFormJournalPanel()
        {
            InitializeComponent();
        }
    }
}
