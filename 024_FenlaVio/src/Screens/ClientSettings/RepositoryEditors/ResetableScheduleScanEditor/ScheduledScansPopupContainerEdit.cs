/*
 * Provides a grid-cell editor for a List<ScheduledScanSettings> that shows the list in a popup
 * ScheduledScansPopupContainerControl. When the popup opens, the control is loaded from the cell's
 * EditValue. On a normal, accepted close, the control's result becomes the new value. Any other
 * close reloads the control from the unchanged value. The cell text shows only the scan count, and
 * a second "Reset" button calls ResetActiveSettings on the injected ISupportInheritance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor
{
    public sealed class ScheduledScansPopupContainerEdit : RepositoryItemPopupContainerEdit, IInheritanceRepositoryItem
    {
        private readonly ISupportInheritance _supportInheritance;
       
        public ScheduledScansPopupContainerEdit(IGuiContext context, ISupportInheritance supportInheritance, List<ScheduledScanSettings> scheduledScans)
        {
            _supportInheritance = supportInheritance;
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph){Image = Properties.Resources.comboboxButton});
            // The click handler finds this button by its "Reset" caption, so changing the caption
            // stops the reset from working.
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Image = Properties.Resources.reset_16x16, Caption = "Reset", ToolTip = context.Tools.GetString(SettingsRepositories.ResetToOriginalToolTip) });
            // Clicking outside the popup does not close it, and it cannot be resized, so edits
            // stay open until an explicit close.
            CloseOnOuterMouseClick = false;
            PopupControl = new ScheduledScansPopupContainerControl(context, scheduledScans);
            QueryDisplayText += PathPopupContainerEdit_QueryDisplayText;
            CloseUp += PathPopupContainerEdit_CloseUp;
            QueryPopUp += PathPopupContainerEdit_QueryPopUp;
            ButtonClick += ScheduledScansPopupContainerEdit_ButtonClick;

            PopupSizeable = false;
            ShowPopupCloseButton = false;

            PopupFormSize = new Size(520,520);
        }

        private void ScheduledScansPopupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Caption.Equals("Reset"))
            {
                _supportInheritance.ResetActiveSettings();
            }
        }

        private void PathPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            var container = sender as PopupContainerEdit;
            var pathControl = PopupControl as ScheduledScansPopupContainerControl;
            // If the EditValue is not a List<ScheduledScanSettings>, the `as` cast passes null to
            // the control.
            if(container != null)
                pathControl?.SetScheduledScans(container.EditValue as List<ScheduledScanSettings>);
        }

        private void PathPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // A cancelled or abnormal close reloads the control from the old value, so the next
            // popup does not show the discarded edits.
            if (e.AcceptValue && e.CloseMode == PopupCloseMode.Normal)
            {
                e.Value = (PopupControl as ScheduledScansPopupContainerControl)?.GetScheduledScan();
            }
            else
            {
                (PopupControl as ScheduledScansPopupContainerControl)?.SetScheduledScans(e.Value as List<ScheduledScanSettings>);
            }
        }

        private void PathPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            var scheduledScans = e.EditValue as List<ScheduledScanSettings>;

            var count = 0;
            if (scheduledScans != null)
            {
                count = scheduledScans.Count;
            }
            // A null list counts as 0, giving "0 scans". One item gives "1 scan".
            e.DisplayText = $"{count} " + (count == 1 ? "scan" : "scans");
        }

        public void IsInherited(bool isInherited)
        {
            // Non-inherited values are shown in bold, and inherited values in regular weight.
            var fontStyle = isInherited ? FontStyle.Regular : FontStyle.Bold;
            Appearance.FontStyleDelta = fontStyle;
        }
    }
}
