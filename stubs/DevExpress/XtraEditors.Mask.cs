// Stand-in for DevExpress DevExpress.XtraEditors.Mask (not available here): mask settings read by TextEdit.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public partial class MaskProperties
    {
        public MaskProperties() { PlaceHolder = '_'; ShowPlaceHolders = true; }
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool BeepOnError { get; set; }
        public char PlaceHolder { get; set; }
        public bool ShowPlaceHolders { get; set; }
    }
}
