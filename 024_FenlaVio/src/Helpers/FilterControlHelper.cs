/*
 * Builds and restyles the menu buttons of a filter panel. A button made by GetMenuButton starts in
 * the Invert style with its text bound to the tile's Name. RefreshSelectedButton then switches the
 * chosen button to the Default style and focuses it, marking it as the selected one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace FenlaVio.Helpers
{
    public static class FilterControlHelper
    {
        public static CustomButton GetMenuButton(EventHandler buttonClick, object tile)
        {
            var button = new CustomButton
            {
                AllowFocus = false,
                Dock = DockStyle.Fill,
                MaximumSize = new System.Drawing.Size(0, 26),
                CustomStyle =  CustomStyle.Invert,
                ShowFocusRectangle = DefaultBoolean.True
            };
            // The caption follows the tile's Name property as it changes.
            button.DataBindings.Add("Text", tile, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            button.Click += buttonClick;
            return button;
        }

        public static void RefreshSelectedButton(Dictionary<int, CustomButton> buttonDictionary, int selectedIndex)
        {
            // Throws KeyNotFoundException for an unknown index, before any style is changed.
            var button = buttonDictionary[selectedIndex];

            foreach (var otherButton in buttonDictionary.Values)
            {
                // Every button, including the selected one, is reset first, so exactly one ends in
                // the Default style.
                otherButton.CustomStyle = CustomStyle.Invert;
            }

            button.CustomStyle = CustomStyle.Default;
            button.Select();
        }

        public static void SetDefaultBackColor(this XtraUserControl userControl)
        {
            // UseBackColor must be set for the DevExpress appearance to apply the color.
            userControl.Appearance.BackColor = GuiSettings.SubmenuBackgroundColor;
            userControl.Appearance.Options.UseBackColor = true;
        }
    }
}
