// Stand-in for DevExpress DevExpress.XtraGrid.Localization (not available here): the grid's string table; the active
// localizer supplies the texts the grid shows (new item row, row error message, group panel).
namespace DevExpress.XtraGrid.Localization
{
    public partial class GridLocalizer
    {
        static GridLocalizer active = new GridLocalizer();
        public static GridLocalizer Active { get { return active; } set { active = value ?? new GridLocalizer(); } }
        public virtual string Language { get { return "English"; } }
        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.ColumnViewExceptionMessage: return " Do you want to correct the value?";
                case GridStringId.GridNewRowText: return "Click here to add a new row";
                case GridStringId.GridGroupPanelText: return "Drag a column header here to group by that column";
                // Any other id gives its enum name in this stub, whereas the DevExpress localizer
                // returns a display text for every id.
                default: return id.ToString();
            }
        }
    }

    public enum GridStringId { CardViewNewCard, CardViewQuickCustomizationButton, CardViewQuickCustomizationButtonFilter, CardViewQuickCustomizationButtonSort, ColumnViewExceptionMessage, CustomFilterDialog2FieldCheck, CustomFilterDialogCancelButton, CustomFilterDialogCaption, CustomFilterDialogClearFilter, CustomFilterDialogConditionBlanks, CustomFilterDialogConditionEQU, CustomFilterDialogConditionGT, CustomFilterDialogConditionGTE, CustomFilterDialogConditionLT, CustomFilterDialogConditionLTE, CustomFilterDialogConditionLike, CustomFilterDialogConditionNEQ, CustomFilterDialogConditionNonBlanks, CustomFilterDialogConditionNotLike, CustomFilterDialogFormCaption, CustomFilterDialogOkButton, CustomFilterDialogRadioAnd, CustomFilterDialogRadioOr, CustomizationBands, CustomizationCaption, CustomizationColumns, FileIsNotFoundError, FilterBuilderApplyButton, FilterBuilderCancelButton, FilterBuilderCaption, FilterBuilderOkButton, FilterPanelCustomizeButton, GridGroupPanelText, GridNewRowText, GridOutlookIntervals, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnClearFilter, MenuColumnClearSorting, MenuColumnColumnCustomization, MenuColumnFilter, MenuColumnFilterEditor, MenuColumnGroup, MenuColumnGroupBox, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnUnGroup, MenuFooterAverage, MenuFooterAverageFormat, MenuFooterCount, MenuFooterCountFormat, MenuFooterCountGroupFormat, MenuFooterCustomFormat, MenuFooterMax, MenuFooterMaxFormat, MenuFooterMin, MenuFooterMinFormat, MenuFooterNone, MenuFooterSum, MenuFooterSumFormat, MenuGroupPanelClear, MenuGroupPanelFullCollapse, MenuGroupPanelFullExpand, PopupFilterAll, PopupFilterBlanks, PopupFilterCustom, PopupFilterNonBlanks, PrintDesignerBandHeader, PrintDesignerBandedView, PrintDesignerCardView, PrintDesignerDescription, PrintDesignerGridView }
}
