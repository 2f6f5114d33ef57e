using DevExpress.XtraGrid;

namespace Client
{
    /// <summary>
    /// Journal of received goods not yet posted: the stock journal with search and print only.
    /// </summary>
    public class NeoDrugJournaPanel : DrugItemJournalPanel, INeoDrugJournaPanel
    {
        public NeoDrugJournaPanel()
        {
            ShowPrintOnly();
        }

        public GridControl Grid
        {
            get { return GridControl; }
        }
    }
}
