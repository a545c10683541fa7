/*
 * Shows the scheduled scans as cards in a layout view and keeps them in step with a shared
 * observable collection of scan settings. The constructor subscribes to that collection, and its
 * adds, replacements, removals and resets are mirrored into the binding source as grid entries.
 * Clicking a card field opens an edit dialog for that scan on the same collection, then refreshes
 * the card. Card backgrounds are coloured by whether the entry is enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Dialogs.Classes;
using FenlaVio.Screens.Common;
using BranoMex.Common;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Gui.Controls.DataTypes;
using BranoMex.Common.Collections;
using Gui.Controls.Extensions;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    internal partial class ScheduleScanListScreen : SaveScreen
    {
        /// <summary>
        /// Handed to every edit dialog opened from a card, so the dialog works on the same
        /// collection this screen listens to.
        /// </summary>
        private readonly SmartObservableCollection<ScheduledScanSettings> _scheduledScans;

        public ScheduleScanListScreen(GuiContext context, SmartObservableCollection<ScheduledScanSettings> scheduledScan)
            : base(context)
        {
            Contract.NotNull(new { context, scheduledScan });
            _scheduledScans = scheduledScan;
            InitializeComponent();
            // Subscribing only after InitializeComponent matters because the handler uses bsScans
            // and lvScans, which do not exist before it runs.
            _scheduledScans.CollectionChanged += scheduledScans_CollectionChanged;
            SetScrollHelper(new GridScrollHelper(scrollableControl, gcScheduledScans, scrollableControl.Height));
        }

        public override Control FirstControl
        {
            get { return gcScheduledScans; }
        }

        private void scheduledScans_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Change notifications are held back while the entries change, so the grid is not
            // redrawn once per item; RefreshData at the end redraws it once.
            bsScans.RaiseListChangedEvents = false;
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (ScheduledScanSettings scan in e.NewItems.OfType<ScheduledScanSettings>())
                {
                    bsScans.Add(new ScheduledScanGridEntry(GuiContext, scan));
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                // Old and new items are paired by position: with OldItems [A, B] and NewItems [A2,
                // B2], the entry whose Scan equals A is reset from A2. An old item with no
                // matching entry is skipped.
                List<ScheduledScanSettings> oldScans = e.OldItems.OfType<ScheduledScanSettings>().ToList();
                for (int index = 0; index < oldScans.Count; index++)
                {
                    ScheduledScanSettings replacedScan = oldScans[index];
                    ScheduledScanGridEntry gridEntry = bsScans.List.Cast<ScheduledScanGridEntry>()
                        .FirstOrDefault(entry => entry.Scan.Equals(replacedScan));
                    if (gridEntry != null)
                    {
                        gridEntry.ResetFields(e.NewItems[index] as ScheduledScanSettings);
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (ScheduledScanSettings deletedScan in e.OldItems.OfType<ScheduledScanSettings>())
                {
                    ScheduledScanGridEntry gridEntry = bsScans.List.Cast<ScheduledScanGridEntry>()
                        .FirstOrDefault(entry => entry.Scan.Equals(deletedScan));
                    if (gridEntry != null)
                    {
                        bsScans.Remove(gridEntry);
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                bsScans.Clear();
            }
            bsScans.RaiseListChangedEvents = true;
            lvScans.RefreshData();
        }

        private void lvScans_Click(object sender, EventArgs e)
        {
            // The Click event carries no position, so the current mouse position is converted to
            // grid coordinates; clicks outside a field or on a negative row handle do nothing.
            LayoutViewHitInfo hitInfo = lvScans.CalcHitInfo(gcScheduledScans.PointToClient(MousePosition));
            if (!hitInfo.InField)
            {
                return;
            }
            int rowHandle = hitInfo.RowHandle;
            if (rowHandle < 0)
            {
                return;
            }
            // Using the row handle as a list index only works while the view order matches the
            // list order, which the designer keeps by turning off sorting and filtering.
            ScheduledScanGridEntry gridEntry = bsScans.List.Cast<ScheduledScanGridEntry>().ToArray()[rowHandle];
            using (OkCancelUserControlDialog dialog = new OkCancelUserControlDialog(new ScheduledScanScreen(GuiContext, _scheduledScans, gridEntry.Scan), GuiContext, Localization.ScheduledScanScreen.Title))
            {
                // Only Abort skips the update; any other result resets the entry from its scan and
                // redraws the view.
                if (dialog.ShowDialog(this) == DialogResult.Abort)
                {
                    return;
                }
            }
            gridEntry.ResetFields(null);
            lvScans.RefreshData();
        }

        private void Scans_CustomDrawCardBackground(object sender, LayoutViewCustomDrawCardBackgroundEventArgs e)
        {
            // Ignores row handles past the end of the list, for example handle 3 when there are 3
            // entries.
            if (bsScans.Count <= e.RowHandle)
            {
                return;
            }
            ScheduledScanGridEntry gridEntry = bsScans.List.Cast<ScheduledScanGridEntry>().ToArray()[e.RowHandle];
            e.CustomDrawLayoutViewBackground(gridEntry.IsEnabled
                ? Properties.Settings.Default.BlueBorderColor
                : Properties.Settings.Default.DisabledInversedButtonForeColor);
        }
    }
}
