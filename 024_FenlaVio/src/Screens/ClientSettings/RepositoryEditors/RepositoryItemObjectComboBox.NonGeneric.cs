/*
 * A DevExpress combo box editor whose list stores each item's Value but shows the matching item's
 * Name, both in the drop-down rows and in the edit box. The public constructor first runs the
 * private one to set up the buttons, then fills the list from the given items and hooks the draw
 * and display-text handlers. A Reset button sends the user back to inherited settings through the
 * supplied interface.
 */
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using FenlaVio.Context;
using FenlaVio.Dialogs.Classes;
using FenlaVio.Localization;
using FenlaVio.Properties;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    internal sealed class RepositoryItemObjectComboBox : RepositoryItemComboBox
    {
        private readonly List<CompositeEditorObjectItem> _items;
        private readonly ISupportInheritance _supportInheritance;

        private RepositoryItemObjectComboBox(ISupportInheritance supportInheritance)
        {
            _supportInheritance = supportInheritance;
            // Lets the list open even when the editor is read-only, and keeps it from looking
            // greyed out.
            AllowDropDownWhenReadOnly = DefaultBoolean.True;
            UseReadOnlyAppearance = false;
            AutoComplete = false;

            // Used here only to look up the localized Reset tooltip.
            var context = ServiceContainer.Default.GetService<IGuiContext>(ServiceSearchMode.PreferLocal);

            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Resources.comboboxButton });
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Resources.reset_16x16, Caption = "Reset", ToolTip = context.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip) });
            // The text box is hidden, so a value can only be picked from the list and not typed.
            TextEditStyle = TextEditStyles.HideTextEditor;
            ButtonClick += RepositoryItemStringComboBox_ButtonClick;
        }

        private void RepositoryItemStringComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Buttons are told apart by caption, so this string must match the caption given to
            // the Reset button above.
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        /// <summary>
        /// Both handlers look items up by Value with Equals. If two items share a Value, the first
        /// one's Name is shown.
        /// </summary>
        public RepositoryItemObjectComboBox(List<CompositeEditorObjectItem> items, ISupportInheritance supportInheritance) : this(supportInheritance)
        {
            _items = items;
            foreach (CompositeEditorObjectItem item in items)
            {
                Items.Add(item.Value);
            }
            CustomDisplayText += RepositoryItemCustomButtonImageComboBox_CustomDisplayText;
            DrawItem += RepositoryItemCustomButtonImageComboBox_DrawItem;
        }

        void RepositoryItemCustomButtonImageComboBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (e.State == DrawItemState.Selected)
            {
                e.Cache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.WhiteSmoke, Color.WhiteSmoke, LinearGradientMode.Horizontal), e.Bounds);
            }
            Rectangle r = e.Bounds;
            // Moves the text 5 pixels in from the left. For example, bounds with X=0 and Width=100
            // become X=5 and Width=95.
            r.X += 5;
            r.Width -= 5;
            var item = _items.FirstOrDefault(entry => entry.Value.Equals(e.Item));
            if(item!=null) e.Cache.DrawString(item.Name, e.Appearance.Font, new SolidBrush(Color.FromArgb(64, 64, 64)), r, e.Appearance.GetStringFormat());
            
            // Turns off default drawing, so a row with no matching item is drawn with no text.
            e.Handled = true;
        }

        void RepositoryItemCustomButtonImageComboBox_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // A null value keeps the default display text.
            if(e.Value == null)
                return;
            object selectedValue = e.Value;
            if (selectedValue != null)
            {
                var item = _items.FirstOrDefault(entry => entry.Value.Equals(selectedValue));
                if(item != null) e.DisplayText = item.Name;
            }
        }
    }
}
