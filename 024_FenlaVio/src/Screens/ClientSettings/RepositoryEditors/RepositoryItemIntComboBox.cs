/*
 * Implements a combo box whose stored values are integer positions into a list of label/value
 * pairs, and it paints and displays the labels instead of the raw positions. Four popup events
 * work together through _selectedIndex. Popup records the selection when the list opens, and a
 * click inside the popup or a selection change clears that record. If the list then closes
 * normally with the record still set, CloseUp writes a different index into the editor. A Reset
 * button forwards to ISupportInheritance, and IsInherited marks locally set values in bold.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    public sealed class RepositoryItemIntComboBox : RepositoryItemComboBox, IInheritanceRepositoryItem
    {
        private readonly List<KeyValuePair<string, int>> _items;
        private readonly ISupportInheritance _supportInheritance;
        /// <summary>
        /// Holds the index captured when the popup opened. It is null once the user clicks in the
        /// popup or the selection changes, and it tells CloseUp whether to substitute another
        /// index.
        /// </summary>
        private int? _selectedIndex;

        /// <summary>
        /// Holds the button and behaviour setup shared by every instance; it runs through chaining
        /// from the public constructor, which then fills the items.
        /// </summary>
        private RepositoryItemIntComboBox(ISupportInheritance supportInheritance)
        {
            _supportInheritance = supportInheritance;
                       // A read-only editor can still open its list and keeps the normal
                       // appearance.
                       AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            UseReadOnlyAppearance = false;
            AutoComplete = false;
            var guiContext = ServiceContainer.Default.GetService<IGuiContext>();
            // The default buttons are replaced by a custom drop-down glyph and the Reset button;
            // the glyph has no caption, so the click handler ignores it.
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
            
            ButtonClick += RepositoryItemIntComboBox_ButtonClick;
            SelectedIndexChanged += RepositoryItemIntComboBox_SelectedIndexChanged;
            PopupAllowClick += RepositoryItemIntComboBox_PopupAllowClick;
            Popup += RepositoryItemIntComboBox_Popup;
            CloseUp += RepositoryItemIntComboBox_CloseUp;
        }

        /// <summary>
        /// Items receives the positions 0 to Count-1, not the pairs; for example, three entries
        /// give items 0, 1 and 2, and drawing and display text map each position back to
        /// _items[position].Key.
        /// </summary>
        public RepositoryItemIntComboBox(List<KeyValuePair<string, int>> items, ISupportInheritance supportInheritance) : this(supportInheritance)
        {
            _items = items;
            for (var i = 0; i < items.Count; i++)
            {
                Items.Add(i);
            }
            
            CustomDisplayText += RepositoryItemCustomButtonImageComboBox_CustomDisplayText;
            DrawItem += RepositoryItemCustomButtonImageComboBox_DrawItem;
        }

        private void RepositoryItemIntComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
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
            // The text is inset five pixels from the row's left edge.
            rectangle.X += 5;
            rectangle.Width -= 5;

            // e.Item is cast to int and used directly as an index into _items, so each item must
            // be a position inside that list.
            e.Cache.DrawString(_items[(int) e.Item].Key, e.Appearance.Font, new SolidBrush(GuiSettings.GridTextForeColor), rectangle, e.Appearance.GetStringFormat());

            e.Handled = true;
        }

        private void RepositoryItemCustomButtonImageComboBox_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Null and negative values, such as -1, keep the editor's default text; any other
            // value is treated as a position in _items.
            if (e.Value == null) return;
            var index = (int) e.Value;
            if (index < 0)
            {
                return;
            }
            e.DisplayText = _items[index].Key;
        }

        private void RepositoryItemIntComboBox_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Only a normal close with no click or selection change since Popup leads to
            // substitution; for example, opening with index 2 selected and closing without
            // choosing sets EditValue to 0.
            if (e.CloseMode == PopupCloseMode.Normal && _selectedIndex != null)
            {
                var comboBox = sender as ComboBoxEdit;
                if (comboBox != null)
                {
                    comboBox.EditValue = FindOtherValidIndex(_selectedIndex.Value);
                }
            }
        }

        private int FindOtherValidIndex(int currentIndex)
        {
            int result = currentIndex;
            if (_items != null && _items.Count > 0)
            {
                // With a non-empty list, index 0 becomes 1 (0 again when the list holds one item)
                // and any other index becomes 0. A null or empty list returns the index unchanged.
                result = result != 0 || _items.Count == 1 ? 0 : 1;
            }

            return result;
        }

        private void RepositoryItemIntComboBox_Popup(object sender, System.EventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;
            if (comboBox != null)
            {
                // Captures the selection at the moment the list opens, for CloseUp to compare
                // against.
                _selectedIndex = comboBox.SelectedIndex;
            }
        }

        private void RepositoryItemIntComboBox_PopupAllowClick(object sender, PopupAllowClickEventArgs e)
        {
            // A click inside the popup counts as an explicit choice, so the captured index is
            // dropped and CloseUp leaves the value alone.
            _selectedIndex = null;
        }

        private void RepositoryItemIntComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A changed selection also clears the captured index, which prevents the substitution
            // in CloseUp.
            _selectedIndex = null;
        }

        public void IsInherited(bool isInherited)
        {
            // Uses the same scheme as the spin editor: regular for inherited values and bold for
            // local ones.
            FontStyle fontStyle = isInherited ? FontStyle.Regular : FontStyle.Bold;
            Appearance.FontStyleDelta = fontStyle;
        }
    }
}
