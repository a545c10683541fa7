using System.Drawing;
using DevExpress.Mvvm;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableTextEditor
{
    /// <summary>
    /// A text editor with a reset button that resets the row to its inherited value; bold text
    /// marks a value set on the group.
    /// </summary>
    public sealed class RepositoryItemResetableTextEdit : RepositoryItemButtonEdit, IInheritanceRepositoryItem, IFocusFreezable
    {
        private readonly ISupportInheritance _supportInheritance;

        public RepositoryItemResetableTextEdit(ISupportInheritance supportInheritance)
        {
            _supportInheritance = supportInheritance;
            var guiContext = ServiceContainer.Default.GetService<IGuiContext>();
            // Clearing removes the default button, so the reset glyph is the editor's only button.
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image = Properties.Resources.reset_16x16,
                Caption = "Reset",
                ToolTip = guiContext.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip)
            });
            ButtonClick += RepositoryItemResetableTextEdit_ButtonClick;
        }

        private void RepositoryItemResetableTextEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // This must match the caption set in the constructor; renaming one without the other
            // stops the reset.
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        public void IsInherited(bool isInherited)
        {
            // Regular text for an inherited value, bold for one set on this group.
            Appearance.FontStyleDelta = isInherited ? FontStyle.Regular : FontStyle.Bold;
        }
    }
}
