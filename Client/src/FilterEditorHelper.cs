namespace Client
{
    /// <summary>
    /// Names shared by the grid editors and their filter editors.
    /// </summary>
    static class FilterEditorHelper
    {
        /// <summary>
        /// Editor type name of the popup container editors used in grid cells.
        /// </summary>
        public const string PopupEditorName = "PopupContainerEdit";
    }
}
