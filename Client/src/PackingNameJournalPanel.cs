using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Packing name directory: the names are edited in place in the grid.
    /// </summary>
    partial class PackingNameJournalPanel : DirectoryJournalPanel<PackingName>, IPackingNameJournalView
    {
        public PackingNameJournalPanel()
        {
            InitializeComponent();
        }
    }
}
