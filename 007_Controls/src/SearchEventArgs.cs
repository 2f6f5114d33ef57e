using DevExpress.XtraPrintingLinks;

namespace Controls
{
    public delegate void SearchEventHandler(SearchEventArgs args);

    /// <summary>
    /// Implemented by a search control whose header GridPrinting prints above the grid.
    /// </summary>
    public interface IEntitySearch
    {
        event SearchEventHandler SearchBegin;
        /// <summary>
        /// Expected to add its header links to the given composite before the grid link is
        /// appended.
        /// </summary>
        void PrintHeader(CompositeLink CompositeLink);
    }

    public interface IReportParametersControl
    {
        event SearchEventHandler SubmitReportParams;
    }
}
