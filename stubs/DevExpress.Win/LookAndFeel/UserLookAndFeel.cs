// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel (DevExpress is served by no registry): the skin name
// and paint style of a control or of the application (Default). WinForms draws the controls; the
// values are held for the code that reads them.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Skin }

    public class UserLookAndFeel
    {
        string skinName;
        LookAndFeelStyle style = LookAndFeelStyle.Skin;

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel { UseDefaultLookAndFeel = false };

        /// <summary>While true, SkinName and Style read through to Default; setting either turns it off.</summary>
        public bool UseDefaultLookAndFeel { get; set; } = true;

        public string SkinName
        {
            get => UseDefaultLookAndFeel && this != Default ? Default.SkinName : skinName ?? "DevExpress Style";
            set { skinName = value; if (this != Default) UseDefaultLookAndFeel = false; }
        }

        public LookAndFeelStyle Style
        {
            get => UseDefaultLookAndFeel && this != Default ? Default.Style : style;
            set { style = value; if (this != Default) UseDefaultLookAndFeel = false; }
        }
    }
}
