using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Properties;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableExtensionEditor
{
    /// <summary>
    /// Drop-down editor of a list of file extensions stored as one string separated by ';'
    /// (".exe;.dll"), with a reset-to-inherited button. The drop-down lists one extension a line.
    /// </summary>
    public sealed class ResetableExtensionPopupContainerEdit : RepositoryItemPopupContainerEdit, IInheritanceRepositoryItem
    {
        private const char SEPARATOR = ';';
        private readonly ISupportInheritance _supportInheritance;
        private readonly MemoEdit _memoExtensions;

        public ResetableExtensionPopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, string extensions)
        {
            _supportInheritance = supportInheritance;
            // Clearing removes the default buttons, so this glyph button is the first of only two.
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Resources.comboboxButton });
            // The caption "Reset" is matched literally in the ButtonClick handler, so renaming it
            // on one side alone makes the button do nothing.
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image = Resources.reset_16x16,
                Caption = "Reset",
                ToolTip = context.Tools.GetString(Localization.SettingsRepositories.ResetToOriginalToolTip)
            });

            var container = new PopupContainerControl { Size = new Size(300, 300) };
            container.Appearance.BackColor = Color.White;
            _memoExtensions = new MemoEdit { Dock = DockStyle.Fill };
            var pButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 46, BorderStyle = BorderStyles.NoBorder };
            var bSave = new CustomButton { CustomStyle = CustomStyle.Invert, Size = new Size(130, 34), Location = new Point(10, 6), Text = context.Tools.GetString(Localization.Common.Ok) };
            var bCancel = new CustomButton { CustomStyle = CustomStyle.Invert, Size = new Size(130, 34), Location = new Point(156, 6), Text = context.Tools.GetString(Localization.Common.Cancel) };
            // ClosePopup accepts the popup and raises QueryResultValue, which rebuilds the value
            // from the memo. CancelPopup leaves the cell value unchanged.
            bSave.Click += (s, e) => container.OwnerEdit.ClosePopup();
            bCancel.Click += (s, e) => container.OwnerEdit.CancelPopup();
            pButtons.Controls.Add(bSave);
            pButtons.Controls.Add(bCancel);
            container.Controls.Add(_memoExtensions);
            container.Controls.Add(pButtons);
            PopupControl = container;
            // This fills the memo once. QueryPopUp refills it on every opening anyway.
            SetExtensions(extensions);

            QueryDisplayText += ExtensionPopupContainerEdit_QueryDisplayText;
            QueryPopUp += ExtensionPopupContainerEdit_QueryPopUp;
            QueryResultValue += ExtensionPopupContainerEdit_QueryResultValue;
            ButtonClick += ExtensionPopupContainerEdit_ButtonClick;
            ShowPopupCloseButton = false;
            PopupSizeable = false;
        }

        private void SetExtensions(string extensions)
        {
            // Empty parts are dropped: ".exe;;.dll" gives ".exe" and ".dll" on two lines. A null
            // value gives an empty memo.
            _memoExtensions.Text = string.Join(Environment.NewLine, (extensions ?? string.Empty).Split(new[] { SEPARATOR }, StringSplitOptions.RemoveEmptyEntries));
        }

        private void ExtensionPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // This must match the caption set in the constructor.
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        /// <summary>
        /// Each opening reloads the list from the cell's current value.
        /// </summary>
        private void ExtensionPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            // A null or non-string EditValue gives an empty memo.
            SetExtensions((sender as PopupContainerEdit)?.EditValue as string);
        }

        private void ExtensionPopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Splitting on the separator as well as on line breaks lets a pasted ".exe;.dll" on
            // one line become two entries. Blank lines and surrounding spaces are dropped: " .exe
            // \r\n\r\n.dll;" becomes ".exe;.dll", and an empty memo gives an empty string.
            var lines = _memoExtensions.Text.Split(new[] { '\r', '\n', SEPARATOR }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Trim())
                .Where(line => line.Length > 0);
            e.Value = string.Join(SEPARATOR.ToString(), lines);
        }

        private void ExtensionPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            // The stored string is shown as it is, separators included.
            e.DisplayText = e.EditValue as string;
        }

        public void IsInherited(bool isInherited)
        {
            Appearance.FontStyleDelta = isInherited ? FontStyle.Regular : FontStyle.Bold;
        }
    }
}
