using BranoMex.Common;
using System.Configuration;
using System.Drawing;

namespace FenlaVio
{
    /// <summary>
    /// Elements of the GUI
    /// </summary>
    public static class GuiSettings
    {
        /// <summary>
        /// Font size of the grid text.
        /// </summary>
        public const float GRID_TEXT_FONT_SIZE = 8;
        
        /// <summary>
        /// Set the color of the frame of everything that is blue
        /// </summary>
        public static Color BlueBorderColor => ColorTranslator.FromHtml(Properties.Resources.BlueBorderColor.GetConfigValue());

        /// <summary>
        /// Basic text color
        /// </summary>
        public static Color ForeColor => ColorTranslator.FromHtml(Properties.Resources.ForeColor.GetConfigValue());

        /// <summary>
        /// Font color of a disabled inversed button
        /// </summary>
        public static Color DisabledInversedButtonForeColor => ColorTranslator.FromHtml(Properties.Resources.DisabledInversedButtonForeColor.GetConfigValue());

        /// <summary>
        /// Hover on Mailboxes tile in the Tuner view
        /// </summary>
        public static Color HoverInversedButtonForeColor => ColorTranslator.FromHtml(Properties.Resources.HoverInversedButtonForeColor.GetConfigValue());

        /// <summary>
        /// Click on Mailboxes tile in the Tuner view
        /// </summary>
        public static Color ClickedInversedButtonForeColor => ColorTranslator.FromHtml(Properties.Resources.ClickedInversedButtonForeColor.GetConfigValue());

        /// <summary>
        /// Background of the Submenu during the Hover
        /// </summary>
        public static Color SubmenuBackgroundColor => ColorTranslator.FromHtml(Properties.Resources.SubmenuBackgroundColor.GetConfigValue());

        /// <summary>
        /// Background of a button during the Hover
        /// </summary>
        public static Color ButtonHoverColor => ColorTranslator.FromHtml(Properties.Resources.ButtonHoverColor.GetConfigValue());

        /// <summary>
        /// Font color of the textEdit elements
        /// </summary>
        public static Color TextEditForeColor => ColorTranslator.FromHtml(Properties.Resources.TextEditForeColor.GetConfigValue());

        /// <summary>
        /// Font color of the Disable values
        /// </summary>
        public static Color DisabledForeColor => ColorTranslator.FromHtml(Properties.Resources.DisabledForeColor.GetConfigValue());

        /// <summary>
        /// Color of the X on the WelcomeView
        /// </summary>
        public static Color CloseButtonHoverColor => ColorTranslator.FromHtml(Properties.Resources.CloseButtonHoverColor.GetConfigValue());

        /// <summary>
        /// Font color of edited settings
        /// </summary>
        public static Color EditedSettingForeColor => ColorTranslator.FromHtml(Properties.Resources.EditedSettingForeColor.GetConfigValue());

        //Grid Section
        /// <summary>
        /// Base font
        /// </summary>
        public static Font BaseFont => BaseSettings.BaseFont;

        /// <summary>
        /// Created once and shared by every caller, so callers must not dispose it. Unlike the
        /// colors, it is not read from the configuration.
        /// </summary>
        public static Font GridTextFont { get; } = new Font("Segoe UI", GRID_TEXT_FONT_SIZE);

        /// <summary>
        /// Grid font color
        /// </summary>
        public static Color GridTextForeColor => ColorTranslator.FromHtml(Properties.Resources.GridTextForeColor.GetConfigValue());

        /// <summary>
        /// The resource string is the appSettings key, not the color itself. Each color property
        /// calls this on every access, so colors are looked up and parsed again each time. A
        /// missing key yields null, which ColorTranslator.FromHtml turns into Color.Empty.
        /// </summary>
        private static string GetConfigValue(this string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
