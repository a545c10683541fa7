/*
 * Edits one notification through a NewNotificationViewModel that the constructor builds over the
 * given Notification and an INotificationServerProxy taken from the DevExpress service container.
 * Every binding on the form targets that one view model. OnLoad loads the language and binds the
 * captions and the type list, which never change. It then calls UpdateDependViewComponent, which
 * rebuilds the delivery list, the trigger list, the recipient or URL field and the event tree from
 * the current type and delivery. That rebuild runs again whenever the view model reports a change
 * of TypeOfNotification or How, and after a new webhook is requested. Save validates before
 * handing over to the view model, and Delete removes the notification and closes the hosting form.
 */
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Localization;

using FenlaVio.Screens.NotificationReports.ViewModel;
using BranoMex.Entities.Db.System;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using BranoMex.Entities.NotificationReportSettings;
using FenlaVio.Screens.NotificationReports.Service;
using System.Linq;
using BranoMex.Common;
using System.ComponentModel;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using System.Windows.Forms;
using FenlaVio.Screens.NotificationReports.Model;
using FenlaVio.Helpers;

using FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls;
using BranoMex.Localization;

namespace FenlaVio.Screens.NotificationReports.View
{
    internal partial class NewNotificationView : XtraUserControl, ISaveUserControl
    {
        /// <summary>
        /// Supplies localized strings for the tree nodes and the owner for the warning dialog shown
        /// by Save.
        /// </summary>
        private readonly IGuiContext _context;
        /// <summary>
        /// Created once in the constructor and never replaced, so every binding added later points
        /// at this same instance.
        /// </summary>
        private readonly NewNotificationViewModel _notificationViewModel;
        public NewNotificationView(IGuiContext context, Notification notification,
                                        INotificationDialogService dialogService)
        {
            // Only context and notification are passed to the check; dialogService is not among
            // them.
            BranoMex.Common.Contract.NotNull(new { context, notification });
            _context = context;
            // Must run before the view model is created and handlers are attached, because leUrl
            // and the other controls only exist after it.
            InitializeComponent();
            _notificationViewModel = new NewNotificationViewModel(context, dialogService,
                                                            ServiceContainer.Default.GetService<INotificationServerProxy>(),
                                                            notification);
            // Subscribed after the view model is constructed, so property changes raised inside
            // its constructor do not reach this handler.
            _notificationViewModel.PropertyChanged += NewNotificationViewModel_PropertyChanged;
            // The designer gives leUrl a Combo button and a Plus button; only Plus is handled
            // here, while the editor itself handles the drop-down.
            leUrl.ButtonClick += (sender, argv) =>
            {
                if (argv.Button.Kind == ButtonPredefines.Plus)
                {
                    _notificationViewModel.AskNewHook();
                    // The rebuild refills leUrl from WebHookAddresses when How is Webhook, so an
                    // address added by AskNewHook shows up in the list.
                    UpdateDependViewComponent(_notificationViewModel);
                }
            };
        }

        /// <summary>
        /// Reacts to only two properties; any other name falls through the switch and does nothing.
        /// </summary>
        private void NewNotificationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(NewNotificationViewModel.TypeOfNotification):
                    // A new type changes which delivery kinds, triggers and events apply, so the
                    // view model is invalidated before the dependent controls are rebuilt from it.
                    _notificationViewModel.Invalidate();
                    UpdateDependViewComponent(_notificationViewModel);
                    break;

                case nameof(NewNotificationViewModel.How):
                    // A new delivery kind decides whether the Recipients text box or the Url list
                    // is shown, so the rebuild follows HowChanged.
                    _notificationViewModel.HowChanged();
                    UpdateDependViewComponent(_notificationViewModel);
                    break;
            }
        }

        /// <summary>
        /// Binds the Text property of a layout item, or of the delete button, to a string property
        /// of the view model, so captions follow the view model's localized text.
        /// </summary>
        private void AddDataBindingsLayoutControlItem(System.Windows.Forms.IBindableComponent bindable, string propertyName)
        {
            bindable.AddDataBindings(nameof(DevExpress.XtraLayout.LayoutControlItem.Text),
                                            _notificationViewModel, propertyName);
        }

        /// <summary>
        /// Binds EditValue. Besides the lookups, it also binds teDelivery and leUrl, since each of
        /// them has an EditValue too.
        /// </summary>
        private void AddDataBindingsLookUpEdit(IBindableComponent bindable, string propertyName)
        {
            bindable.AddDataBindings(nameof(LookUpEdit.EditValue),
                                                        _notificationViewModel, propertyName);
        }

        /// <summary>
        /// Binds what does not depend on the notification type: the six captions and the type list.
        /// </summary>
        private void FillIndependentViewComponent()
        {
            // WinForms refuses a second binding to the same property, so the existing binding is
            // cleared before the EditValue binding is added again below.
            cboNotificationType.DataBindings.Clear();
            AddDataBindingsLayoutControlItem(lciNotificationType, nameof(NewNotificationViewModel.NotificationTypeText));
            AddDataBindingsLayoutControlItem(lciEvents, nameof(NewNotificationViewModel.EventsText));
            AddDataBindingsLayoutControlItem(lciWhen, nameof(NewNotificationViewModel.WhenText));
            AddDataBindingsLayoutControlItem(lciHow, nameof(NewNotificationViewModel.HowText));
            AddDataBindingsLayoutControlItem(lciDelivery, nameof(NewNotificationViewModel.DeliveryText));
            AddDataBindingsLayoutControlItem(bDeleteNotification, nameof(NewNotificationViewModel.DeleteNotificationText));
            // The data source is set before EditValue is bound, so the bound key can find its row
            // when the binding first reads the value.
            cboNotificationType.SetUpDataSourceAndDropDownRows(_notificationViewModel.LocalizedNotificationDictionary);
            AddDataBindingsLookUpEdit(cboNotificationType, nameof(NewNotificationViewModel.TypeOfNotification));
        }

        /// <summary>
        /// Order matters: LoadLanguage comes first because the captions and dictionaries bound next
        /// come from it, and the dependent part reads the type chosen by the independent part.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _notificationViewModel.LoadLanguage();
            FillIndependentViewComponent();
            UpdateDependViewComponent(_notificationViewModel);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The null-conditional guards a resize that arrives before InitializeComponent has
            // assigned lcMain.
            lcMain?.CentreInParent();
        }

        /// <summary>
        /// Adds alertType's bit to currentNotification only when a choice with that AlertType
        /// exists and is checked true. For example, current PupHosts with a checked MalwareHosts
        /// choice gives PupHosts | MalwareHosts. A missing or unchecked choice returns the value
        /// unchanged, so this method never clears a bit.
        /// </summary>
        NotificationInfectionAlertType CheckInfectionAlertChoice(IEnumerable<InfectionAlertChoice> actionAlertChoices,
                                                                    NotificationInfectionAlertType alertType,
                                                                    NotificationInfectionAlertType currentNotification)
        {
            var actionAlertChoice = actionAlertChoices.FirstOrDefault(entry => entry.AlertType == alertType);

            if (actionAlertChoice != null && actionAlertChoice.CheckedStateIsTrue)
            {
                return currentNotification | alertType;
            }
            return currentNotification;
        }

        /// <summary>
        /// Folds CheckInfectionAlertChoice over alertTypes, starting from currentNotification. With
        /// types {MalwareHosts, PupHosts} where only PupHosts is checked, the result is
        /// currentNotification | PupHosts. An empty alertTypes returns currentNotification as it
        /// is.
        /// </summary>
        NotificationInfectionAlertType CheckStatesOfInfectionAlertChoices(InfectionAlertChoice[] actionAlertChoices,
                                                                    NotificationInfectionAlertType currentNotification,
                                                                    params NotificationInfectionAlertType[] alertTypes)
        {
            return alertTypes.Aggregate(currentNotification,
                                        (notification, alertType) =>
                                        CheckInfectionAlertChoice(actionAlertChoices,
                                                                    alertType, notification));
        }

        private void DeleteNotification_Click(object sender, EventArgs e)
        {
            // Without a hosting form nothing is deleted, so deleting and closing stay together.
            if (ParentForm == null) return;
            _notificationViewModel.Delete();

            ParentForm.Close();
        }
        /// <summary>
        /// id is passed by ref and post-incremented, so the caller's node counter moves on to the
        /// next free ID. The checked state is whether infectionAlertType holds alertType's bit.
        /// </summary>
        InfectionAlertChoice CreateInfectionAlertChoice(int parentId, ref int id, LocalString localString,
                                                NotificationInfectionAlertType infectionAlertType,
                                                NotificationInfectionAlertType alertType)
        {
            return new InfectionAlertChoice(_notificationViewModel, id++, parentId,
                                           _context.Tools.GetString(localString), infectionAlertType.HasFlag(alertType),
                                           alertType);
        }

        /// <summary>
        /// Runs at load and again after every type change, delivery change or new webhook. At each
        /// call in this file the argument is _notificationViewModel itself, so the parameter and
        /// the field refer to the same object.
        /// </summary>
        private void UpdateDependViewComponent(NewNotificationViewModel filterConditionViewModel)
        {
            // Bindings are cleared first because this method runs repeatedly, and adding a binding
            // to an already bound property would fail.
            tlEvents.DataBindings.Clear();
            cboHow.DataBindings.Clear();
            // A fresh dictionary is built on each rebuild. It maps each delivery kind offered for
            // the current type to its localized text.
            Dictionary<NotificationDeliveryType, string> howCollection = new Dictionary<NotificationDeliveryType, string>();

            // Alert types can be delivered by email or webhook; the reports only as an e-mailed PDF.
            if (filterConditionViewModel.TypeOfNotification == NotificationType.ActionAlert ||
                    filterConditionViewModel.TypeOfNotification == NotificationType.InfectionAlert)
            {
                howCollection.Add(NotificationDeliveryType.Email, _notificationViewModel.LocalizedNotificationDeliveryType[NotificationDeliveryType.Email]);
                howCollection.Add(NotificationDeliveryType.Webhook, _notificationViewModel.LocalizedNotificationDeliveryType[NotificationDeliveryType.Webhook]);
            }
            else
            {
                howCollection.Add(NotificationDeliveryType.EmailPdf, _notificationViewModel.LocalizedNotificationDeliveryType[NotificationDeliveryType.EmailPdf]);
            }
            // The list is set before the binding for the same reason as the type combo: the bound
            // key needs its row to exist.
            cboHow.SetUpDataSourceAndDropDownRows(howCollection);
            AddDataBindingsLookUpEdit(cboHow, nameof(NewNotificationViewModel.How));

            // A report offers only the e-mailed PDF, so that single entry is selected. The
            // combo is then not left on a value its list no longer holds.
            if (howCollection.Count == 1)
            {
                cboHow.EditValue = howCollection.First().Key;
            }

            // This reads How from the view model, not from the combo, and decides which of the two
            // target editors is visible.
            if (_notificationViewModel.How != NotificationDeliveryType.Webhook)
            {
                lciUrl.Visibility = LayoutVisibility.Never;
                lciDelivery.Visibility = LayoutVisibility.Always;
                // Recipients and Url share the single Targets property. Only one of the two
                // editors is visible and bound at a time.
                AddDataBindingsLookUpEdit(teDelivery, nameof(NewNotificationViewModel.Targets));
            }
            else
            {
                // The items are cleared before AddRange, so repeated rebuilds do not list the same
                // address twice.
                leUrl.Properties.Items.Clear();
                lciUrl.Visibility = LayoutVisibility.Always;
                lciDelivery.Visibility = LayoutVisibility.Never;
                // The designer disables the text editor on leUrl, so only listed addresses can be
                // chosen. New ones come through the Plus button.
                leUrl.Properties.Items.AddRange(_notificationViewModel.WebHookAddresses);
                AddDataBindingsLookUpEdit(leUrl, nameof(NewNotificationViewModel.Targets));
            }

            // Alerts and reports have separate trigger lists, following the same split as the
            // delivery kinds above.
            if (filterConditionViewModel.TypeOfNotification == NotificationType.ActionAlert ||
                filterConditionViewModel.TypeOfNotification == NotificationType.InfectionAlert)
            {

                cboWhen.SetUpDataSourceAndDropDownRows(_notificationViewModel.LocalizedNotificationAlertTrigger);
            }
            else
            {
                cboWhen.SetUpDataSourceAndDropDownRows(_notificationViewModel.LocalizedNotificationReportTrigger);
            }

            cboWhen.AddDataBindings(nameof(LookUpEdit.EditValue),
                                                        filterConditionViewModel, nameof(NewNotificationViewModel.When));

            // The tree is built as a flat list linked by ID and ParentID. The capacity of 10 is
            // only a starting size; the infection branch adds twelve entries and the list grows.
            List<AbstractAlertChoice> alertChoices = new List<AbstractAlertChoice>(10);
            tlEvents.DataBindings.Clear();
            // These field names must be set before DataSource is assigned at the end, so the tree
            // can build its hierarchy and read the check boxes from the entries.
            tlEvents.KeyFieldName = nameof(AbstractAlertChoice.ID);
            tlEvents.ParentFieldName = nameof(AbstractAlertChoice.ParentID);
            tlEvents.CheckBoxFieldName = nameof(AbstractAlertChoice.CheckedState);
            // CheckedState is a nullable bool, and null is shown as indeterminate. Recursive
            // checking lets a group's check apply to its children.
            tlEvents.OptionsBehavior.AllowIndeterminateCheckState = true;
            tlEvents.OptionsBehavior.PopulateServiceColumns = false;
            tlEvents.OptionsBehavior.AllowRecursiveNodeChecking = true;
            // The root node gets ID 0 and parent -1. No entry uses -1 as an ID, so the root sits
            // at the top level.
            int nodeId = 0;
            switch (filterConditionViewModel.TypeOfNotification)
            {
                case NotificationType.ActionAlert:
                    lciEvents.Visibility = LayoutVisibility.Always;
                    // NotificationEvents holds the stored event bits. Here they are read as
                    // action-alert flags.
                    NotificationActionAlertType actionNotification = (NotificationActionAlertType)filterConditionViewModel.
                                            NotificationEvents;

                    // The root starts as true only when the All flag is present, otherwise as
                    // null. Its final state is recomputed from its children once they are in the
                    // list.
                    var rootEntry = new ActionAlertChoice(_notificationViewModel, nodeId++, -1,
                                                            _context.Tools.GetString(NotificationControls.AllEvents),
                                                            actionNotification.HasFlag(NotificationActionAlertType.All) ? true : (bool?)null,
                                                            NotificationActionAlertType.All);

                    alertChoices.Add(rootEntry);
                    alertChoices.Add(new ActionAlertChoice(_notificationViewModel, nodeId++, rootEntry.ID,
                                            _context.Tools.GetString(NotificationControls.FinishedScanEvent),
                                            actionNotification.HasFlag(NotificationActionAlertType.FinishedScan), NotificationActionAlertType.FinishedScan));
                    alertChoices.Add(new ActionAlertChoice(_notificationViewModel, nodeId++, rootEntry.ID,
                                            _context.Tools.GetString(NotificationControls.FinishedDeploymentEvent),
                                            actionNotification.HasFlag(NotificationActionAlertType.FinishedDeployment), NotificationActionAlertType.FinishedDeployment));

                    // This is the last action node, so nodeId is used without incrementing. IDs
                    // here run 0 to 3.
                    alertChoices.Add(new ActionAlertChoice(_notificationViewModel, nodeId, rootEntry.ID,
                                            _context.Tools.GetString(NotificationControls.ChangedLicenseEvent),
                                            actionNotification.HasFlag(NotificationActionAlertType.ChangedLicense), NotificationActionAlertType.ChangedLicense));
                    // IsAnyChildTrue runs after every child has been added, because it looks up
                    // the root's children in alertChoices.
                    rootEntry.CheckedState = alertChoices.IsAnyChildTrue(rootEntry.ID, rootEntry.CheckedState);
                    break;

                case NotificationType.InfectionAlert:
                    lciEvents.Visibility = LayoutVisibility.Always;
                    // The same event bits, read here as infection-alert flags.
                    NotificationInfectionAlertType notification = (NotificationInfectionAlertType)filterConditionViewModel.
                                            NotificationEvents;

                    var rootInfectionEntry = new InfectionAlertChoice(_notificationViewModel, nodeId++, -1,
                                                            _context.Tools.GetString(NotificationControls.AllEvents),
                                                            notification.HasFlag(NotificationInfectionAlertType.All) ? true : (bool?)null,
                                                            NotificationInfectionAlertType.All);

                    alertChoices.Add(rootInfectionEntry);
                    // A group node: it starts true or null, like the root, and is recomputed after
                    // its five children are added. IDs here: root 0, this group 1, its children 2
                    // to 6.
                    var collectOrUpdateStatisticsEvent = new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            rootInfectionEntry.ID,
                                                                            _context.Tools.GetString(NotificationControls.SurfProtectionEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.SurfProtection) ? true : (bool?)null,
                                                                            NotificationInfectionAlertType.SurfProtection);

                    alertChoices.Add(collectOrUpdateStatisticsEvent);
                    alertChoices.Add(new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            collectOrUpdateStatisticsEvent.ID,
                                                                            _context.Tools.GetString(NotificationControls.MalwareHostsEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.MalwareHosts),
                                                                            NotificationInfectionAlertType.MalwareHosts));

                    alertChoices.Add(new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            collectOrUpdateStatisticsEvent.ID,
                                                                            _context.Tools.GetString(NotificationControls.PhishingHostsEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.PhishingHosts),
                                                                            NotificationInfectionAlertType.PhishingHosts));

                    alertChoices.Add(new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            collectOrUpdateStatisticsEvent.ID,
                                                                            _context.Tools.GetString(NotificationControls.PupHostsEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.PupHosts),
                                                                            NotificationInfectionAlertType.PupHosts));

                    alertChoices.Add(new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            collectOrUpdateStatisticsEvent.ID,
                                                                            _context.Tools.GetString(NotificationControls.PrivacyRisksEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.PrivacyRisks),
                                                                            NotificationInfectionAlertType.PrivacyRisks));

                    alertChoices.Add(new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            collectOrUpdateStatisticsEvent.ID,
                                                                            _context.Tools.GetString(NotificationControls.UserOwnEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.UserOwn),
                                                                            NotificationInfectionAlertType.UserOwn));
                    // Each group is recomputed before the root, so the root's own recomputation
                    // sees the final state of its groups.
                    collectOrUpdateStatisticsEvent.CheckedState = alertChoices.IsAnyChildTrue(collectOrUpdateStatisticsEvent.ID, collectOrUpdateStatisticsEvent.CheckedState);
                    // The second group, with ID 7; its two children take IDs 8 and 9.
                    var triggerDetectionEvent = new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            rootInfectionEntry.ID,
                                                                            _context.Tools.GetString(NotificationControls.FileGuardEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.FileGuard) ? true : (bool?)null,
                                                                            NotificationInfectionAlertType.FileGuard);

                    alertChoices.Add(triggerDetectionEvent);
                    alertChoices.Add(new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            triggerDetectionEvent.ID,
                                                                            _context.Tools.GetString(NotificationControls.MalwareDetectionsEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.MalwareDetections),
                                                                            NotificationInfectionAlertType.MalwareDetections));

                    alertChoices.Add(new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            triggerDetectionEvent.ID,
                                                                            _context.Tools.GetString(NotificationControls.PupDetectionsEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.PupDetections),
                                                                            NotificationInfectionAlertType.PupDetections));
                    triggerDetectionEvent.CheckedState = alertChoices.IsAnyChildTrue(triggerDetectionEvent.ID, triggerDetectionEvent.CheckedState);

                    // A leaf directly under the root, with ID 10. As a leaf, it takes a plain bool
                    // from its flag and not null.
                    var behaviorBlockerDetectionEvent = new InfectionAlertChoice(_notificationViewModel, nodeId++,
                                                                            rootInfectionEntry.ID,
                                                                            _context.Tools.GetString(NotificationControls.BehaviorBlockerEvent),
                                                                            notification.HasFlag(
                                                                                NotificationInfectionAlertType.BehaviorBlocker),
                                                                            NotificationInfectionAlertType.BehaviorBlocker);

                    alertChoices.Add(behaviorBlockerDetectionEvent);

                    // The ref counter gives this node ID 11 and leaves nodeId at 12.
                    alertChoices.Add(CreateInfectionAlertChoice(rootInfectionEntry.ID, ref nodeId,
                                                                NotificationControls.AntiRansomware, notification,
                                                                NotificationInfectionAlertType.AntiRansomware));
                    rootInfectionEntry.CheckedState = alertChoices.IsAnyChildTrue(rootInfectionEntry.ID, rootInfectionEntry.CheckedState);
                    break;
                // Admin and management reports have no event tree; the tree is bound to an empty
                // list.
                case NotificationType.AdminReport:
                    // The tree is hidden, and alertChoices stays empty, so the tree is bound to no
                    // entries.
                    lciEvents.Visibility = LayoutVisibility.Never;

                    break;

                case NotificationType.ManagementReport:
                    lciEvents.Visibility = LayoutVisibility.Never;

                    break;
            }

            // Assigned last, after the key, parent and check field names; ExpandAll follows
            // because the nodes only exist once the data source is set.
            tlEvents.DataSource = alertChoices;
            tlEvents.ExpandAll();
        }

        /// <summary>
        /// Called by the OK button of the dialog: an invalid entry is shown and keeps the dialog
        /// open; a valid one is stored on the server.
        /// </summary>
        public bool Save()
        {
            // Validate reports its reason through validateMessage, which is shown as a warning
            // with a localized title.
            if (!_notificationViewModel.Validate(out var validateMessage))
            {
                MessageDialogHelper.Warn(_context, this, validateMessage, _context.Tools.GetString(FenlaVio.Localization.Common.Warning));
                // Returning false keeps the dialog open, so the user can correct the entry.
                return false;
            }
            _notificationViewModel.Save();
            return true;
        }

        /// <summary>
        /// Clicking never sets the indeterminate state. If a click would produce it, the node
        /// becomes Checked when it was Unchecked before. It becomes Unchecked when it was Checked
        /// or Indeterminate before. For example, clicking a node shown as indeterminate leaves it
        /// Unchecked.
        /// </summary>
        private void Events_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            if (e.State == CheckState.Indeterminate)
            {
                e.State = e.PrevState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked;
            }
        }
    }
}
