using System;
using DevExpress.Mvvm;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using SettingsRepositories = FenlaVio.Localization.SettingsRepositories;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{

    /// <summary>
    /// A resetable repository item for inheritance support.
    /// </summary>
    /// <seealso cref="RepositoryItemButtonEdit" />
    /// <seealso cref="IInheritanceRepositoryItem" />
    /// <seealso cref="IFocusFreezable" />
    public sealed class RepositoryItemButtonEditResetable : RepositoryItemButtonEdit, IInheritanceRepositoryItem,
        IFocusFreezable
    {
        /// <summary>
        /// The supports inheritance.
        /// </summary>
        private readonly ISupportInheritance _supportInheritance;

        /// <summary>
        /// Initializes a new instance of the <see cref="RepositoryItemButtonEditResetable" /> class.
        /// </summary>
        /// <param name="supportInheritance">The supports inheritance.</param>
        public RepositoryItemButtonEditResetable(ISupportInheritance supportInheritance)
        {
            // The default buttons are removed so that the reset glyph is the only button on the
            // editor.
            Buttons?.Clear();

            _supportInheritance = supportInheritance;
            // IGuiContext must be registered in ServiceContainer.Default before any instance is
            // built, because the tooltip below reads from it.
            var guiContext = ServiceContainer.Default.GetService<Context.IGuiContext>();

            Buttons?.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image = Properties.Resources.reset_16x16,
                Caption = @"Reset",
                ToolTip = guiContext.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip)
            });

            ButtonClick += RepositoryItemButtonEditResetable_ButtonClick;
        }

        /// <summary>
        /// Handles the ButtonClick event of the RepositoryItemButtonEditResetable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void RepositoryItemButtonEditResetable_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals(@"Reset"))
            {
                // Resetting is delegated to the owner passed in at construction. This editor keeps
                // no value of its own.
                _supportInheritance.ResetActiveSettings();
            }
        }

        /// <summary>
        /// Sets the font style.
        /// </summary>
        /// <param name="isInherited">if set to <c>true</c> [is inherited].</param>
        public void IsInherited(bool isInherited)
        {
            // An inherited setting shows in regular type, and a locally set one shows in bold.
            // FontStyleDelta is applied on top of the editor's base font.
            FontStyle fontStyle = isInherited ? FontStyle.Regular : FontStyle.Bold;
            Appearance.FontStyleDelta = fontStyle;
        }
    }
}
