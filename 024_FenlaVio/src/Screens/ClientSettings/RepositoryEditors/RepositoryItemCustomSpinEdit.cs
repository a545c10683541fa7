/*
 * Provides a DevExpress spin editor for whole-number settings with an extra Reset button. Clicking
 * Reset passes the request to the injected ISupportInheritance, and IsInherited switches the font
 * to bold whenever the value is set locally instead of inherited.
 */
using DevExpress.Mvvm;
using FenlaVio.Context;
using System;
using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    internal sealed class RepositoryItemCustomSpinEdit : RepositoryItemSpinEdit, IInheritanceRepositoryItem, IFocusFreezable
    {
        /// <summary>
        /// Receives ResetActiveSettings when the Reset button is clicked.
        /// </summary>
        private readonly ISupportInheritance _supportInheritance;

        public RepositoryItemCustomSpinEdit(ISupportInheritance supportInheritance)
        {
            _supportInheritance = supportInheritance;
            // The tooltip text is looked up through the IGuiContext resolved from the default MVVM
            // service container, and the result is dereferenced, so that service must be
            // registered before this editor is built.
            var guiContext = ServiceContainer.Default.GetService<IGuiContext>();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image =  Properties.Resources.reset_16x16,
                Caption = "Reset",
                ToolTip = guiContext.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip)
            });
            // The handler finds the Reset button by its Caption, so the caption set above and the
            // string compared in the handler must stay identical.
            ButtonClick += RepositoryItemCustomSpinEdit_ButtonClick;    
            
            // Together these limit input to integers of zero or more.
            MinValue = 0;
            IsFloatValue = false;
        }

        private void RepositoryItemCustomSpinEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        public void IsInherited(bool isInherited)
        {
            // Inherited values keep the regular weight and local values turn bold, applied as a
            // delta to the appearance font.
            FontStyle fontStyle = isInherited ? FontStyle.Regular : FontStyle.Bold;
            Appearance.FontStyleDelta = fontStyle;
        }
    }
}
