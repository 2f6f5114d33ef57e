using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Purchase type directory: name and price bounds are edited in place in the grid.
    /// </summary>
    partial class PurchaseTypeJournalPanel : DirectoryJournalPanel<PurchaseType>, IPurchaseTypeJournalView
    {
        public PurchaseTypeJournalPanel()
        {
            InitializeComponent();
        }
    }
}
