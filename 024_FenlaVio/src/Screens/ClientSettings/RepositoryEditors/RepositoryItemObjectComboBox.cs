/*
 * Implements a generic combo box whose items are the actual values of type T, each paired with a
 * display label. Drawing and display text find the label by comparing values with Equals. A Reset
 * button forwards to ISupportInheritance, and free typing is disabled so values come only from the
 * list.
 */
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    internal sealed class RepositoryItemObjectComboBox<T> : RepositoryItemComboBox
    {
        /// <summary>
        /// Maps each label to its value; lookups take the first pair whose Value equals the item,
        /// so duplicate values always show the first label.
        /// </summary>
        private readonly List<KeyValuePair<string, T>> _items;
        private readonly ISupportInheritance _supportInheritance;

        /// <summary>
        /// Holds the setup shared by every instance and is reached only through chaining from the
        /// public constructor.
        /// </summary>
        private RepositoryItemObjectComboBox(ISupportInheritance supportInheritance)
        {
            _supportInheritance = supportInheritance;
                       AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            UseReadOnlyAppearance = false;
            AutoComplete = false;
            var guiContext = ServiceContainer.Default.GetService<IGuiContext>();
            // The default buttons are replaced by a captionless drop-down glyph and the Reset
            // button.
            Buttons.Clear();
            Buttons.Add(
                new EditorButton(ButtonPredefines.Glyph)
                {
                    Image = Properties.Resources.comboboxButton
                });
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image = Properties.Resources.reset_16x16,
                Caption = "Reset",
                ToolTip = guiContext.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip)
            });
            
            // The user cannot type, so the value changes only through the list.
            TextEditStyle = TextEditStyles.HideTextEditor;

            // The handler matches the button by the caption "Reset" set above.
            ButtonClick += RepositoryItemStringComboBox_ButtonClick;
        }

        private void RepositoryItemStringComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        /// <summary>
        /// Items receives the values themselves; for example, the pairs ("Low", 1) and ("High", 5)
        /// store 1 and 5, and the labels are found again by equality.
        /// </summary>
        public RepositoryItemObjectComboBox(List<KeyValuePair<string, T>> items, ISupportInheritance supportInheritance) : this(supportInheritance)
        {
            _items = items;
            foreach (var item in items)
            {
                Items.Add(item.Value);
            }
            
            CustomDisplayText += RepositoryItemCustomButtonImageComboBox_CustomDisplayText;
            DrawItem += RepositoryItemCustomButtonImageComboBox_DrawItem;
        }

        private void RepositoryItemCustomButtonImageComboBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // The selected row gets a solid WhiteSmoke fill, because the gradient's start and end
            // colours are the same.
            if (e.State == DrawItemState.Selected)
            {
                e.Cache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.WhiteSmoke, Color.WhiteSmoke, LinearGradientMode.Horizontal), e.Bounds);
            }

            var rectangle = e.Bounds;
            rectangle.X += 5;
            rectangle.Width -= 5;

            // An item with no matching pair is left blank, but the event is still marked handled,
            // so the default drawing never shows the raw value.
            if (_items.Exists(kvp => kvp.Value.Equals(e.Item)))
            {
                var displayValue = _items.First(entry => entry.Value.Equals(e.Item));
                e.Cache.DrawString(displayValue.Key, e.Appearance.Font, new SolidBrush(GuiSettings.GridTextForeColor), rectangle, e.Appearance.GetStringFormat());
            }

            e.Handled = true;
        }

        private void RepositoryItemCustomButtonImageComboBox_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Null or unmatched values keep the editor's default text; otherwise the label of the
            // first matching pair is shown.
            if (e.Value == null ||  !_items.Exists(entry => entry.Value.Equals(e.Value))) return;

            var data = _items.First(entry => entry.Value.Equals(e.Value));
            e.DisplayText = data.Key;
        }
    }
}
