/*
 * Shows the email notification settings as a checkable tree and keeps it in step with an
 * EmailEventsViewModel. FillTreeTable builds a flat list of EmailEventChoice rows linked by ID and
 * ParentID, reads each row's starting check state from the view model's NotificationEvents
 * bitmask, and binds the list to the tree. It runs on load and again whenever the view model
 * raises RELOADED_EVENT. Each row holds the shared view model, so ticking a box writes straight
 * back into that bitmask, and the BeforeCheckNode handler keeps clicks from leaving a node
 * indeterminate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Entities.Communication.ComputerSettings;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableEmailEventsEditor.Model;
using FenlaVio.Screens.Common;
using DevExpress.XtraTreeList;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableEmailEventsEditor
{
    partial class EmailEventsView : SaveScreen
    {
        readonly EmailEventsViewModel _eventsViewModel;

        public EmailEventsView(IGuiContext context, EmailEventsViewModel eventsViewModel)
            : base(context)
        {
            Contract.NotNull(new { context, eventsViewModel });
            _eventsViewModel = eventsViewModel;
            InitializeComponent();
            // Subscribing after construction means the reload raised inside the view model's
            // constructor is not seen here; the first fill happens in OnLoad instead.
            _eventsViewModel.PropertyChanged += EventsViewModel_PropertyChanged;
        }

        protected override void LoadLanguage()
        {
            // Replaces the designer's fixed caption with the localized string for the events
            // label.
            lciEvents.Text = GuiContext.Tools.GetString(EmailEventView.EventsCaption);
        }

        protected override void OnLoad(EventArgs eventArgs)
        {
            // Builds the tree once the control is loaded, so the first fill uses the view model's
            // mask as it stands at that point.
            FillTreeTable();
        }

        private void EventsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a reload rebuilds the tree; ticking a box changes NotificationEvents, which
            // arrives under a different property name and so does not rebuild the list under the
            // user's click.
            if (e.PropertyName == EmailEventsViewModel.RELOADED_EVENT)
                FillTreeTable();
        }

        private void FillTreeTable()
        {
            List<EmailEventChoice> cols = new List<EmailEventChoice>();

            tlEvents.DataBindings.Clear();
            // The tree builds its hierarchy from each row's ID and ParentID; the top row uses
            // ParentID -1, which matches no ID, so it becomes the single root node.
            tlEvents.KeyFieldName = "ID";
            tlEvents.ParentFieldName = "ParentID";

            // The check box is bound to the nullable CheckedState: true shows checked, false
            // unchecked, and null indeterminate once indeterminate states are allowed below.
            tlEvents.CheckBoxFieldName = nameof(EmailEventChoice.CheckedState);
            tlEvents.OptionsBehavior.AllowIndeterminateCheckState = true;
            // Stops the tree from creating columns for the ID and ParentID fields.
            tlEvents.OptionsBehavior.PopulateServiceColumns = false;
            tlEvents.OptionsBehavior.AllowRecursiveNodeChecking = true;

            // IDs come from tempIndex in order of creation: All is 0, the surf protection group 1
            // with children 2 to 6, the file guard group 7 with children 8 and 9, then 10 to 13
            // for the four single events; the last row takes 13 without advancing the counter.
            var tempIndex = 0;
            // Group rows start as true when HasFlag finds every bit of their flag in the mask and
            // as null rather than false otherwise, while leaf rows start as plain true or false.
            var notificationEvent = (EmailEventType)_eventsViewModel.NotificationEvents;

            // Add group do all alerts
            var allAlerts = new EmailEventChoice(_eventsViewModel, tempIndex++, -1, GuiContext.Tools.GetString(EmailEventView.AllEvents),
                (notificationEvent.HasFlag(EmailEventType.All) ? true : (bool?)null), EmailEventType.All);
            // Each row's constructor sets CheckedState, so rows that start true already write
            // their bits into the view model's NotificationEvents while the list is being built.
            cols.Add(allAlerts);

            // Add main group for surfprotection
            EmailEventChoice tempUpdateAlerts = new EmailEventChoice(_eventsViewModel, tempIndex++, allAlerts.ID, GuiContext.Tools.GetString(EmailEventView.SurfProtectionEvent),
               (notificationEvent.HasFlag(EmailEventType.SurfProtectionAll) ? true : (bool?)null), EmailEventType.SurfProtectionAll);
            cols.Add(tempUpdateAlerts);

            // Add internetprotection alerts
            cols.Add(new EmailEventChoice(_eventsViewModel, tempIndex++, tempUpdateAlerts.ID, GuiContext.Tools.GetString(EmailEventView.MalwareHostsEvent),
                notificationEvent.HasFlag(EmailEventType.SurfProtectionMalwareHosts),
                EmailEventType.SurfProtectionMalwareHosts));

            cols.Add(new EmailEventChoice(_eventsViewModel, tempIndex++, tempUpdateAlerts.ID, GuiContext.Tools.GetString(EmailEventView.PhishingHostsEvent),
                notificationEvent.HasFlag(EmailEventType.SurfProtectionPhishingHosts),
                EmailEventType.SurfProtectionPhishingHosts));

            cols.Add(new EmailEventChoice(_eventsViewModel, tempIndex++, tempUpdateAlerts.ID, GuiContext.Tools.GetString(EmailEventView.PupHostsEvent),
                notificationEvent.HasFlag(EmailEventType.SurfProtectionPupHosts),
                EmailEventType.SurfProtectionPupHosts));
            cols.Add(new EmailEventChoice(_eventsViewModel, tempIndex++, tempUpdateAlerts.ID, GuiContext.Tools.GetString(EmailEventView.PrivacyRisksEvent),
              notificationEvent.HasFlag(EmailEventType.SurfProtectionPrivacyRisks),
              EmailEventType.SurfProtectionPrivacyRisks));


            cols.Add(new EmailEventChoice(_eventsViewModel, tempIndex++, tempUpdateAlerts.ID, GuiContext.Tools.GetString(EmailEventView.UserOwnEvent),
              notificationEvent.HasFlag(EmailEventType.SurfProtectionUserOwnRisks),
              EmailEventType.SurfProtectionUserOwnRisks));

            // Runs only after all five surf protection children are in cols, since IsAnyChildTrue
            // is given the list and the group's ID; the group's own current state is passed in
            // alongside.
            tempUpdateAlerts.CheckedState = cols.IsAnyChildTrue(tempUpdateAlerts.ID, tempUpdateAlerts.CheckedState);


            EmailEventChoice avAlerts = new EmailEventChoice(_eventsViewModel, tempIndex++, allAlerts.ID, GuiContext.Tools.GetString(EmailEventView.FileGuardEvent),
             (notificationEvent.HasFlag(EmailEventType.FileGuardAll) ? true : (bool?)null), EmailEventType.FileGuardAll);
            cols.Add(avAlerts);
            cols.Add(new EmailEventChoice(_eventsViewModel, tempIndex++, avAlerts.ID, GuiContext.Tools.GetString(EmailEventView.MalwareDetectionsEvent),
               notificationEvent.HasFlag(EmailEventType.FileGuardMalwareDetections),
               EmailEventType.FileGuardMalwareDetections));
            cols.Add(new EmailEventChoice(_eventsViewModel, tempIndex++, avAlerts.ID, GuiContext.Tools.GetString(EmailEventView.PupDetectionsEvent),
               notificationEvent.HasFlag(EmailEventType.FileGuardPupDetections),
               EmailEventType.FileGuardPupDetections));
            // Same recomputation for the file guard group, placed after both of its children have
            // been added.
            avAlerts.CheckedState = cols.IsAnyChildTrue(avAlerts.ID, avAlerts.CheckedState);
            EmailEventChoice behaviourAlert = new EmailEventChoice(_eventsViewModel, tempIndex++, allAlerts.ID, GuiContext.Tools.GetString(EmailEventView.BehaviorBlockerEvent),
              notificationEvent.HasFlag(EmailEventType.BehaviorBlocker),
              EmailEventType.BehaviorBlocker);
            cols.Add(behaviourAlert);

            EmailEventChoice ransomeareAlert = new EmailEventChoice(_eventsViewModel, tempIndex++, allAlerts.ID, GuiContext.Tools.GetString(EmailEventView.AntiRansomewareEvent),
             notificationEvent.HasFlag(EmailEventType.AntiRansomware),
             EmailEventType.AntiRansomware);
            cols.Add(ransomeareAlert);

            EmailEventChoice finnishedScanAlert = new EmailEventChoice(_eventsViewModel, tempIndex++, allAlerts.ID, GuiContext.Tools.GetString(EmailEventView.FinishedScanEvent),
             notificationEvent.HasFlag(EmailEventType.FinishedScan),
             EmailEventType.FinishedScan);
            cols.Add(finnishedScanAlert);

            EmailEventChoice restartAlert = new EmailEventChoice(_eventsViewModel, tempIndex, allAlerts.ID, GuiContext.Tools.GetString(EmailEventView.ComputerRestartRequired),
            notificationEvent.HasFlag(EmailEventType.ComputerRestartRequired),
            EmailEventType.ComputerRestartRequired);
            cols.Add(restartAlert);

            // The top node is settled last, after both groups have been recomputed and all of its
            // direct children are in the list.
            allAlerts.CheckedState = cols.IsAnyChildTrue(allAlerts.ID, allAlerts.CheckedState);

            // Assigning a new list replaces the previous data source, so a reload shows a fresh
            // set of rows.
            tlEvents.DataSource = cols;
            // Opens every group so all fourteen rows are visible at once.
            tlEvents.ExpandAll();
        }

        private void Events_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            // When a click would set Indeterminate, the state is redirected: from Checked or
            // Indeterminate it goes to Unchecked, from Unchecked to Checked, so users only ever
            // turn a node on or off.
            if (e.State == CheckState.Indeterminate)
                e.State = e.PrevState != CheckState.Unchecked
                                   ? CheckState.Unchecked
                                   : CheckState.Checked;
        }
    }
}
