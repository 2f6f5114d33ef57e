// Stand-in for DevExpress DevExpress.LookAndFeel (not available here): look-and-feel settings are stored only.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public partial class UserLookAndFeel
    {
        public UserLookAndFeel() { UseDefaultLookAndFeel = true; }
        public bool UseDefaultLookAndFeel { get; set; }
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}
