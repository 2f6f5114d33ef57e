using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Measure unit directory: the names are edited in place in the grid.
    /// </summary>
    partial class MeasureUnitJournalPanel : DirectoryJournalPanel<MeasureUnit>, IMeasureUnitJournalView
    {
        public MeasureUnitJournalPanel()
        {
            InitializeComponent();
        }
    }
}
