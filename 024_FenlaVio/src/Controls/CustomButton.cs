using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace FenlaVio.Controls
{
    /// <summary>
    /// The console's button. Default is a blue button with white text; Invert is a white button
    /// with a blue border and text, drawn in the inversed-button colours when hovered, pressed or
    /// disabled.
    /// </summary>
    public class CustomButton : SimpleButton
    {
        private CustomStyle _customStyle;

        public CustomButton()
        {
            ApplyCustomStyle();
        }

        [DefaultValue(CustomStyle.Default)]
        public CustomStyle CustomStyle
        {
            get => _customStyle;
            set
            {
                _customStyle = value;
                ApplyCustomStyle();
            }
        }

        private void ApplyCustomStyle()
        {
            if (_customStyle == CustomStyle.Invert)
            {
                Appearance.BackColor = Color.White;
                Appearance.ForeColor = GuiSettings.BlueBorderColor;
                Appearance.BorderColor = GuiSettings.BlueBorderColor;
                AppearanceHovered.BackColor = Color.White;
                AppearanceHovered.ForeColor = GuiSettings.HoverInversedButtonForeColor;
                AppearanceHovered.BorderColor = GuiSettings.HoverInversedButtonForeColor;
                AppearancePressed.BackColor = Color.White;
                AppearancePressed.ForeColor = GuiSettings.ClickedInversedButtonForeColor;
                AppearancePressed.BorderColor = GuiSettings.ClickedInversedButtonForeColor;
                AppearanceDisabled.BackColor = Color.White;
                AppearanceDisabled.ForeColor = GuiSettings.DisabledInversedButtonForeColor;
                AppearanceDisabled.BorderColor = GuiSettings.DisabledInversedButtonForeColor;
            }
            else
            {
                Appearance.BackColor = GuiSettings.BlueBorderColor;
                Appearance.ForeColor = Color.White;
                Appearance.BorderColor = GuiSettings.BlueBorderColor;
                AppearanceHovered.BackColor = GuiSettings.HoverInversedButtonForeColor;
                AppearanceHovered.ForeColor = Color.White;
                AppearanceHovered.BorderColor = GuiSettings.HoverInversedButtonForeColor;
                AppearancePressed.BackColor = GuiSettings.ClickedInversedButtonForeColor;
                AppearancePressed.ForeColor = Color.White;
                AppearancePressed.BorderColor = GuiSettings.ClickedInversedButtonForeColor;
                AppearanceDisabled.BackColor = GuiSettings.DisabledInversedButtonForeColor;
                AppearanceDisabled.ForeColor = Color.White;
                AppearanceDisabled.BorderColor = GuiSettings.DisabledInversedButtonForeColor;
            }
        }
    }
}
