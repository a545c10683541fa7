/*
 * Edits a list of WhiteEntry objects in a DevExpress popup that hosts a WhiteListContainerControl.
 * Before the popup opens, the editor's current list is loaded into the control. On close-up, an
 * accepted value is read back from the control, and a cancelled one reloads the control from the
 * event value. The cell shows only an entry count, the Reset button calls the inheritance support,
 * and Ctrl+C and Ctrl+V pressed in the popup window go to the control.
 */
namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableWhileListEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BranoMex.Entities.Communication.ComputerSettings;
    using Context;
    using DevExpress.Utils.Win;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Interfaces;
    using Localization;
    using Properties;

    public sealed class WhiteListPopupContainerEdit : RepositoryItemPopupContainerEdit, IInheritanceRepositoryItem
    {
        public WhiteListPopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, List<WhiteEntry> whiteEntries, bool monitoringEntries = false)
        {
            _supportInheritance = supportInheritance;
            // The default buttons are replaced by a dropdown glyph and a Reset button; the click
            // handler finds Reset by its caption, so that caption must match the text compared
            // there.
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) {Image = Resources.comboboxButton});
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) {Image = Resources.reset_16x16, Caption = "Reset", ToolTip = context.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip)});
            // Keeps the popup open when the user clicks outside it, so it closes only through its
            // own close-up path.
            CloseOnOuterMouseClick = false;
            PopupControl = new WhiteListContainerControl(context, whiteEntries, monitoringEntries);
            QueryDisplayText += PathPopupContainerEdit_QueryDisplayText;
            CloseUp += PathPopupContainerEdit_CloseUp;
            QueryPopUp += PathPopupContainerEdit_QueryPopUp;
            ButtonClick += WhiteListPopupContainerEdit_ButtonClick;
            Popup += WhiteListPopupContainerEdit_Popup;
            ShowPopupCloseButton = false;
            PopupSizeable = false;
        }

        private void WhiteListPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Compares captions rather than button indexes, so reordering the buttons does not
            // change which one resets.
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        private void PathPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            PopupContainerEdit editor = sender as PopupContainerEdit;
            WhiteListContainerControl buttonEdit = PopupControl as WhiteListContainerControl;
            if (editor != null && buttonEdit != null)
                buttonEdit.SetWhiteEntries(editor.EditValue as List<WhiteEntry>);
        }

        private void PathPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // On a cancelled close, the control is reloaded from e.Value instead of being read, so
            // its edits are not passed back to the editor.
            if (!e.AcceptValue)
            {
                WhiteListContainerControl buttonEdit = PopupControl as WhiteListContainerControl;
                if (buttonEdit != null)
                    buttonEdit.SetWhiteEntries(e.Value as List<WhiteEntry>);
            }
            else
            {
                // On an accepted close, the control's list replaces e.Value, and that list becomes
                // the editor's new value.
                WhiteListContainerControl buttonEdit = PopupControl as WhiteListContainerControl;
                if (buttonEdit != null)
                    e.Value = buttonEdit.GetWhiteEntries();
            }
        }

        private void PathPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            List<WhiteEntry> entries = e.EditValue as List<WhiteEntry>;
            int cnt = 0;
            if (entries != null)
            {
                cnt = entries.Count;
            }
            // Null and non-list values count as 0. One entry shows "1 entry"; 0 shows "0 entries"
            // and 3 shows "3 entries".
            e.DisplayText = $"{cnt} {(cnt == 1 ? "entry" : "entries")}";
        }

        public void IsInherited(bool isInherited)
        {
            // An inherited value is drawn in regular weight, and a locally set value in bold.
            var style = isInherited ? FontStyle.Regular : FontStyle.Bold;

            Appearance.FontStyleDelta = style;
        }

        private readonly ISupportInheritance _supportInheritance;

        private void WhiteListPopupContainerEdit_Popup(object sender, EventArgs e)
        {
            IPopupControl popup = sender as IPopupControl;
            if (popup != null)
            {
                // The handler runs on every popup, so removing it before adding it keeps a single
                // subscription and forwards each key press once.
                popup.PopupWindow.KeyDown -= PopupWindow_KeyDown;
                popup.PopupWindow.KeyDown += PopupWindow_KeyDown;
            }
        }

        private void PopupWindow_KeyDown(object sender, KeyEventArgs e)
        {
            WhiteListContainerControl control = PopupControl as WhiteListContainerControl;
            if (control != null)
            {
                // Only Ctrl+C and Ctrl+V go to the control, and they are marked handled so the
                // popup window does not process them again.
                if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.V))
                {
                    control.ForwardHotKeys(sender, e);
                    e.Handled = true;
                }
            }
        }
    }
}
