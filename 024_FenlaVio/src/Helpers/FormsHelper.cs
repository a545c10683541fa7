/*
 * Helpers for forms with custom control boxes: panel color and image changes, the maximize and
 * restore toggle with its button images, and showing dialogs owned by the main form. The hover and
 * leave helpers choose the same image from the window state and differ only in background color.
 */
using FenlaVio.Dialogs;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Common;
using FenlaVio.Context;
using FenlaVio.Properties;

namespace FenlaVio.Helpers
{
    public static class FormsHelper
    {
        public const int BORDER = 5;

        public static void PanelChangeBackColor(this object sender, Color backColor)
        {
            // sender is taken as object so it can come straight from an event handler; anything
            // that is not a Panel is ignored.
            var panel = sender as Panel;
            if (panel == null) return;
            panel.BackColor = backColor;
        }

        public static void PanelChangeImage(this Panel panel, Bitmap image)
        {
            panel.BackgroundImage = image;
        }

        public static void Maximize(this IControlBoxForm form)
        {
            // Toggles between Maximized and Normal; a Minimized form becomes Maximized.
            if (form.WindowState == FormWindowState.Maximized)
            {
                form.WindowState = FormWindowState.Normal;
                form.MaximizeButton.BackgroundImage = Resources.max_button;
            }
            else
            {
                form.WindowState = FormWindowState.Maximized;
                form.MaximizeButton.BackgroundImage = Resources.icon_win;
            }
        }

        public static void MaximizeMouseHover(this IControlBoxForm form)
        {
            form.MaximizeButton.PanelChangeBackColor(GuiSettings.ButtonHoverColor);
            // icon_max is shown while not maximized and icon_win while maximized.
            form.MaximizeButton.BackgroundImage = form.WindowState != FormWindowState.Maximized ? Resources.icon_max : Resources.icon_win;
        }

        public static void MaximizeMouseLeave(this IControlBoxForm form)
        {
            form.MaximizeButton.PanelChangeBackColor(Color.Transparent);
            form.MaximizeButton.BackgroundImage = form.WindowState != FormWindowState.Maximized ? Resources.icon_max : Resources.icon_win;
        }

        public static void ShowChildDialog(this BaseFormDialog form)
        {
            // The dialog is modal and owned by the main form from the current application context.
            form.ShowDialog(FenlaVioApplicationContext.CurrentContext.GetMainForm);
        }
    }
}
