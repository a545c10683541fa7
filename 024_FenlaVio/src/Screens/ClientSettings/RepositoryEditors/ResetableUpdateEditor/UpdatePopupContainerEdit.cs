/*
 * A popup editor for an update frequency held as a string, shown in the cell as that raw string.
 * The constructor swaps the default buttons for an arrow and a reset button, and hosts an
 * UpdateSettingsContainerControl seeded with the starting value. When the popup opens, the control
 * is loaded from the cell's current value. On close, the control's result becomes the new value if
 * accepted, and otherwise the control is rewound to the old value. The reset button hands off to
 * ISupportInheritance, and IsInherited makes overridden values bold.
 */
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using System.ComponentModel;
using System.Drawing;
using FenlaVio.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenlaVio.Context;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableUpdateEditor
{
    /// <summary>
    /// Implements IInheritanceRepositoryItem so callers can flag whether the shown value is
    /// inherited or set locally.
    /// </summary>
    public sealed class UpdatePopupContainerEdit : RepositoryItemPopupContainerEdit, Interfaces.IInheritanceRepositoryItem
    {
        private readonly ISupportInheritance _supportInheritance;

        /// <summary>
        /// frequency only seeds the popup control; the editor's own value comes from the grid cell.
        /// </summary>
        public UpdatePopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, string frequency)
        {
            _supportInheritance = supportInheritance;

            // clear all buttons
            Buttons.Clear();

            // add ComboBox Arrow
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image = Resources.comboboxButton
            });

            // add Reset button to ComboBox
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image = Resources.reset_16x16,
                Caption = "Reset",
                ToolTip = context.Tools.GetString(Localization.SettingsRepositories.ResetToOriginalToolTip)
            }
            );

            // create ContainerControl
            PopupControl = new UpdateSettingsContainerControl(frequency);

            // subscribe to QueryDisplayText
            QueryDisplayText += PathPopupContainerEdit_QueryDisplayText;
            // Registered together: QueryPopUp loads the control before it shows, and CloseUp reads
            // it or restores it afterwards.
            CloseUp += PathPopupContainerEdit_CloseUp;
            QueryPopUp += PathPopupContainerEdit_QueryPopUp;
            ButtonClick += PathPopupContainerEdit_ButtonClick;
            // The popup has no close button and cannot be resized, so it is closed by the normal
            // editor actions.
            ShowPopupCloseButton = false;
            PopupSizeable = false;
        }

        private void PathPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The reset button is found by the Caption set in the constructor, so both places must
            // keep the same text.
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        private void PathPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            PopupContainerEdit popupContainerEdit = sender as PopupContainerEdit;

            UpdateSettingsContainerControl updatePopup = PopupControl as UpdateSettingsContainerControl;

            // With a null EditValue the control keeps whatever state it last had.
            if (popupContainerEdit != null && updatePopup != null && popupContainerEdit.EditValue != null)
                updatePopup.SetUpdateSettings(popupContainerEdit.EditValue.ToString());
        }

        private void PathPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Accepting replaces the close-up value with the string built by the control.
            if (e.AcceptValue)
            {
                var updateSettingsContainer = PopupControl as UpdateSettingsContainerControl;
                if (updateSettingsContainer != null)
                    e.Value = updateSettingsContainer.GetUpdateSettings();
                
            }
            else
            {
                // On cancel the control is put back to the unchanged value, so the next open does
                // not show the discarded edits.
                var updateSettingsContainer = PopupControl as UpdateSettingsContainerControl;
                if (updateSettingsContainer != null && e.Value != null)
                    updateSettingsContainer.SetUpdateSettings(e.Value.ToString());
            }
        }

        private void PathPopupContainerEdit_QueryDisplayText(object sender,
            QueryDisplayTextEventArgs e)
        {
            // A non-string EditValue gives a null display text.
            string extensions = e.EditValue as string;
            e.DisplayText = extensions;
        }

        public void IsInherited(bool isInherited)
        {
            // Inherited values use regular weight and locally set values bold; FontStyleDelta adds
            // to the base font style rather than replacing the font.
            FontStyle fontStyle = isInherited ? FontStyle.Regular : FontStyle.Bold;
            this.Appearance.FontStyleDelta = fontStyle;
        }
    }
}
