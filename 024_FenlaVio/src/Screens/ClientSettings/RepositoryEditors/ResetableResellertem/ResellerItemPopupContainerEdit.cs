/*
 * Supplies a grid or property editor whose value is a string and whose popup hosts a
 * ResellerItemContainerControl. Before the popup opens, the control is loaded from the editor's
 * current value. When the popup closes with acceptance, the control's model becomes the new value.
 * When it closes without acceptance, the control is reloaded from the closing value so discarded
 * edits do not carry over. A second glyph button asks the inheritance owner to reset the settings,
 * and IsInherited switches the font between regular and bold.
 */
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableResellertem
{
    public sealed class ResellerItemPopupContainerEdit : RepositoryItemPopupContainerEdit,
        Interfaces.IInheritanceRepositoryItem
    {
        /// <summary>
        /// Receives reset requests from the Reset button; the editor never reads any state from it.
        /// </summary>
        private readonly ISupportInheritance _supportInheritance;

        private readonly ResellerItemViewModel _viewModel;

        public ResellerItemPopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, string model)
        {
            _supportInheritance = supportInheritance;
            // The default buttons are removed so the editor has exactly two glyph buttons: the
            // dropdown one and the Reset one.
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Resources.comboboxButton });
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Image = Resources.reset_16x16,
                Caption = "Reset",
                ToolTip = context.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip)
            });

            // Clicking outside leaves the popup open, so it closes only through its own UI or the
            // editor.
            CloseOnOuterMouseClick = false;
            _viewModel = new ResellerItemViewModel(model);
            PopupControl = new ResellerItemContainerControl(context, _viewModel);

            QueryDisplayText += PathPopupContainerEdit_QueryDisplayText;
            CloseUp += PathPopupContainerEdit_CloseUp;
            QueryPopUp += PathPopupContainerEdit_QueryPopUp;
            ButtonClick += HostListPopupContainerEdit_ButtonClick;

            ShowPopupCloseButton = false;
            PopupSizeable = true;
            PopupFormSize = new Size(350, 300);
            PopupFormMinSize = new Size(350, 300);
        }

        private void HostListPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        private void PathPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            var popupEdit = sender as PopupContainerEdit;
            var popupControl = PopupControl as ResellerItemContainerControl;
            if (popupEdit != null)
            {
                // A non-string edit value reaches SetModel as null because of the `as` cast.
                popupControl?.SetModel(popupEdit.EditValue as string);
            }
        }

        private void PathPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Without acceptance, the control is reloaded from e.Value and the editor value is
            // left as it was.
            if (!e.AcceptValue)
            {
                (PopupControl as ResellerItemContainerControl)?.SetModel(e.Value as string);
                return;
            }
            var popupControl = PopupControl as ResellerItemContainerControl;

            if (popupControl != null)
            {
                // On acceptance, the value the control built replaces the editor value.
                e.Value = popupControl.GetModel();
            }
        }

        private static void PathPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            e.DisplayText = e.EditValue as string;
        }

        public void IsInherited(bool isInherited)
        {
            // Inherited values are shown in regular weight and locally set values in bold.
            Appearance.FontStyleDelta = isInherited ? FontStyle.Regular : FontStyle.Bold;
        }
    }
}
