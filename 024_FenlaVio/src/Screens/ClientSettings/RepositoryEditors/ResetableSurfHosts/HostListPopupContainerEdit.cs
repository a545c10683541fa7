/*
 * Provides a grid repository editor for a surf-host list. The cell shows a host count, and a popup
 * shows the editable list. The editor, its HostListContainerControl and the list view share one
 * SurfHostsViewModel. Before the popup opens, the cell value is pushed into that model. On close,
 * the model's hosts become the new value if accepted; if canceled, the model is reset to the old
 * value. A Reset button hands the reset to the ISupportInheritance owner, and bold text marks a
 * value that overrides an inherited one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using BranoMex.Entities.Communication.ComputerSettings;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableSurfHosts
{
    public sealed class HostListPopupContainerEdit : RepositoryItemPopupContainerEdit, IInheritanceRepositoryItem
    {
        private readonly ISupportInheritance _supportInheritance;
        private readonly SurfHostsViewModel _surfHostsViewModel;

        public HostListPopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, List<SurfHost> whiteEntries)
        {
            _supportInheritance = supportInheritance;
            // The default buttons are removed so that only the dropdown glyph and the Reset glyph
            // remain.
            Buttons.Clear();
            EditorButton combobox = new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Glyph)
            {
                Image = Properties.Resources.comboboxButton
            };
            Buttons.Add(combobox);
            // ButtonClick recognizes this button by its Caption "Reset", so renaming it stops the
            // reset from firing.
            EditorButton reset = new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Glyph)
            {
                Image = Properties.Resources.reset_16x16,
                Caption = "Reset",
                ToolTip = context.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip)
            };
            Buttons.Add(reset);
            // Clicking outside does not close the popup; closing is left to the OK and Cancel
            // buttons, since the close button is hidden below.
            CloseOnOuterMouseClick = false;
            _surfHostsViewModel = new SurfHostsViewModel(context, whiteEntries);
            PopupControl = new HostListContainerControl(context, _surfHostsViewModel);
            QueryDisplayText += PathPopupContainerEdit_QueryDisplayText;
            CloseUp += PathPopupContainerEdit_CloseUp;
            QueryPopUp += PathPopupContainerEdit_QueryPopUp;
            ButtonClick += HostListPopupContainerEdit_ButtonClick;
            ShowPopupCloseButton = false;
            PopupSizeable = false;
        }

        private void HostListPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        /// <summary>
        /// Loads the cell's current value into the shared model so the list opens showing it. A
        /// value that is not a List&lt;SurfHost&gt; arrives as null.
        /// </summary>
        private void PathPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            var edit = sender as PopupContainerEdit;
            
            var popupContainerControl = PopupControl as HostListContainerControl;
            if (edit != null && popupContainerControl != null)
                popupContainerControl.SetHostEntries(edit.EditValue as List<SurfHost>);
        }


        /// <summary>
        /// On cancel, e.Value still holds the old list, and writing it back discards the popup
        /// edits for the next opening. On accept, e.Value is replaced with the model's list, which
        /// becomes the cell value.
        /// </summary>
        private void PathPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (!e.AcceptValue)
            {
                var popupContainerControl = PopupControl as HostListContainerControl;
                if (popupContainerControl != null)
                    popupContainerControl.SetHostEntries(e.Value as List<SurfHost>);
            }
            else
            {
                var controlDivisionList = PopupControl as HostListContainerControl;
                if (controlDivisionList != null)
                    e.Value = controlDivisionList.GetHostEntries();
            }
        }

        /// <summary>
        /// Example: a null or non-list value gives "0 hosts", one entry gives "1 host", three give
        /// "3 hosts".
        /// </summary>
        private void PathPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            var hosts = e.EditValue as List<SurfHost>;
            var numberOfEntries = 0;
            if (hosts != null)
            {
                numberOfEntries = hosts.Count;
            }


            e.DisplayText = $"{numberOfEntries} {(numberOfEntries == 1 ? "host" : "hosts")}";
        }

        /// <summary>
        /// Inherited values are drawn regular and overridden ones bold.
        /// </summary>
        public void IsInherited(bool isInherited)
        {
            var style = isInherited ? System.Drawing.FontStyle.Regular : System.Drawing.FontStyle.Bold;
            Appearance.FontStyleDelta = style;
        }
    }
}
