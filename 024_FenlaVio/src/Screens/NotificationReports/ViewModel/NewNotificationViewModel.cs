/*
 * Edits one stored notification through bindable properties. The constructor deserializes the
 * stored notification into a typed object and copies its trigger, delivery type, target and alert
 * event flags into properties the view binds to. Invalidate rebuilds the typed object from the
 * current choices, for example after the user changes the notification type. Save writes the
 * properties back into the typed object, re-serializes it into the stored notification, and then
 * adds or updates it through the server proxy. LoadLanguage fills the captions and lookup
 * dictionaries separately, and the constructor does not call it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Screens.NotificationReports.Service;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.NotificationReportSettings.NotificationBuilder;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using DevExpress.Mvvm;
using FenlaVio.Localization;

namespace FenlaVio.Screens.NotificationReports.ViewModel
{
    public class NewNotificationViewModel : ViewModelBase
    {
        #region Public Properties
        public Notification OriginalNotification { get; private set; }
        /// <summary>
        /// Typed form of the stored notification, and the object that Save serializes. Invalidate
        /// replaces it with a freshly built instance.
        /// </summary>
        public AbstractNotification DeserializedNotification { get { return GetProperty(() => DeserializedNotification); }
            set { SetProperty(() => DeserializedNotification, value); } }
        public NotificationType TypeOfNotification
        {
            get { return GetProperty(() => TypeOfNotification); }
            set { SetProperty(() => TypeOfNotification, value); }
        }
        /// <summary>
        /// Integer value of the alert's event flags enum, either action types or infection types,
        /// so one bound control serves both alert kinds. Report notifications leave it unchanged.
        /// </summary>
        public int NotificationEvents
        {
            get { return GetProperty(() => NotificationEvents); }
            set { SetProperty(() => NotificationEvents, value); }
        }
        /// <summary>
        /// Typed as Enum because it holds a NotificationAlertTrigger for alerts and a
        /// NotificationReportTrigger for reports. SaveViewModelIntoModel unboxes it to the type
        /// that matches TypeOfNotification, so a mismatched value throws InvalidCastException
        /// there.
        /// </summary>
        public Enum When
        {
            get { return GetProperty(() => When); }
            set { SetProperty(() => When, value); }
        }
        public NotificationDeliveryType How
        {
            get { return GetProperty(() => How); }
            set
            {
                SetProperty(() => How, value);
                // Every assignment to How also switches the delivery caption between URL and
                // recipients. _guiContext must therefore be set before How is first assigned.
                DeliveryText = _guiContext.Tools.GetString(How == NotificationDeliveryType.Webhook
                    ? NotificationControls.NotificationUrlCaption
                    : NotificationControls.NotificationRecipientsCaption);
            }
        }
        /// <summary>
        /// Holds either the recipient e-mail addresses or the selected webhook's name, depending on
        /// How.
        /// </summary>
        public string Targets
        {
            get { return GetProperty(() => Targets); }
            set { SetProperty(() => Targets, value); }
        }
        /// <summary>
        /// Webhook names offered for selection. The list is filled only when the loaded
        /// notification is delivered by webhook.
        /// </summary>
        public BindingList<string> WebHookAddresses
        {
            get { return GetProperty(() => WebHookAddresses); }
            set { SetProperty(() => WebHookAddresses, value); }
        }

        #region Localization

        public string NotificationTypeText
        {
            get { return GetProperty(() => NotificationTypeText); }
            set { SetProperty(() => NotificationTypeText, value); }
        }
        public string EventsText
        {
            get { return GetProperty(() => EventsText); }
            set { SetProperty(() => EventsText, value); }
        }
        public string WhenText
        {
            get { return GetProperty(() => WhenText); }
            set { SetProperty(() => WhenText, value); }
        }
        public string HowText
        {
            get { return GetProperty(() => HowText); }
            set { SetProperty(() => HowText, value); }
        }
        public string DeleteNotificationText
        {
            get { return GetProperty(() => DeleteNotificationText); }
            set { SetProperty(() => DeleteNotificationText, value); }
        }
        public string DeliveryText
        {
            get { return GetProperty(() => DeliveryText); }
            set { SetProperty(() => DeliveryText, value); }
        }
        /// <summary>
        /// The four dictionaries stay empty until LoadLanguage fills them.
        /// </summary>
        public Dictionary<NotificationType, string> LocalizedNotificationDictionary { get; } = new Dictionary<NotificationType, string>();
        public Dictionary<NotificationAlertTrigger, string> LocalizedNotificationAlertTrigger { get; } = new Dictionary<NotificationAlertTrigger, string>();
        public Dictionary<NotificationReportTrigger, string> LocalizedNotificationReportTrigger { get; } = new Dictionary<NotificationReportTrigger, string>();
        public Dictionary<NotificationDeliveryType, string> LocalizedNotificationDeliveryType { get; } = new Dictionary<NotificationDeliveryType, string>();

        #endregion
        #endregion
        #region Fields

        private readonly INotificationDialogService _dialogService;
        private readonly INotificationServerProxy _serverProxy;
        private readonly IGuiContext _guiContext;

        #endregion

        #region Constructor

        public NewNotificationViewModel(IGuiContext context, INotificationDialogService dialogService, INotificationServerProxy serverProxy, Notification notification)
        {
            _dialogService = dialogService;
            // _guiContext must be assigned before LoadingNotificationIntoViewModel runs, because
            // setting How inside it calls _guiContext.Tools.GetString.
            _guiContext = context;
            _serverProxy = serverProxy;
            // The list is created before loading, because LoadAvailableWebhooks adds to it during
            // the load.
            WebHookAddresses = new BindingList<string>();

            LoadingNotificationIntoViewModel(notification);
        }

        #endregion

        #region Commands

        #region DeleteCommand Implementation

        public void Delete()
        {
            // Ids below zero mark notifications that were never stored (Save adds those), so there
            // is nothing on the server to delete.
            if (OriginalNotification.NotificationId >= 0)
            {
                // The proxy is resolved from ServiceContainer.Default, not from the constructor's
                // _serverProxy, so a proxy must be registered there for deletion to work.
                var service = ServiceContainer.Default.GetService<INotificationServerProxy>();
                service.DeleteNotification(OriginalNotification);
            }
        }

        #endregion

        #endregion

        #region Methods

        private void LoadingNotificationIntoViewModel(Notification notification)
        {
            // On the first call OriginalNotification is null and the check is skipped. Later calls
            // may only reload a notification with the same id.
            if (OriginalNotification != null)
            {
                if (OriginalNotification.NotificationId != notification.NotificationId)
                    throw new InvalidOperationException("View model shall be updated by appropriate notification model.");
            }

            OriginalNotification = notification;
            TypeOfNotification = notification.NotificationType;
            // The stored NotificationType is passed along with the serialized text, so the result
            // can be cast below to the matching alert or report class.
            DeserializedNotification = NotificationSerializer.Deserialize<AbstractNotification>(notification.SerializedNotification, notification.NotificationType);
            How = DeserializedNotification.DeliveryType;

            if (How == NotificationDeliveryType.Webhook)
            {
                LoadAvailableWebhooks();
            }

            // Alerts carry a trigger plus event flags. Reports carry only a trigger, so for
            // reports NotificationEvents keeps its previous value, which is 0 on a fresh instance.
            if (OriginalNotification.NotificationType == NotificationType.ActionAlert || OriginalNotification.NotificationType == NotificationType.InfectionAlert)
            {
                var alertNotification = DeserializedNotification as AbstractAlertNotification;
                if (alertNotification == null)
                    throw new InvalidOperationException("alertNotification == null");

                // When receives the alert trigger boxed as Enum.
                When = alertNotification.Trigger;
                var notificationNameNotification = DeserializedNotification as ActionAlertNotification;
                if (notificationNameNotification != null)
                {
                    // The flags enum is stored as its integer value. For example, two flags with
                    // values 1 and 2 both set give 3.
                    NotificationEvents = (int) notificationNameNotification.ActionTypes;
                }
                else
                {
                    var notificationInvectionNotification = DeserializedNotification as InfectionAlertNotification;
                    if (notificationInvectionNotification == null)
                        throw new InvalidOperationException("invectionNotification == null");

                    NotificationEvents = (int) notificationInvectionNotification.InfectionTypes;
                }
            }
            else
            {
                var reportNotification = DeserializedNotification as AbstractReportNotification;
                if (reportNotification == null)
                    throw new InvalidOperationException("reportNotification == null");
                // When receives the report trigger boxed as Enum.
                When = reportNotification.Trigger;
            }

            // The target is copied last, after the type-specific fields.
            Targets = DeserializedNotification.DeliveryTarget;
        }

        private void LoadAvailableWebhooks()
        {
            // Each webhook is listed by Name, the same value that AskNewHook later writes into
            // Targets.
            List<Webhook> hooks = _serverProxy.GetWebhooks();
            foreach (var hook in hooks)
            {
                WebHookAddresses.Add(hook.Name);
            }
        }

        private void SaveViewModelIntoModel()
        {
            // Properties are copied into the typed object first. Serialization runs only at the
            // end, so the XML reflects every edited field.
            DeserializedNotification.DeliveryTarget = Targets;
            DeserializedNotification.DeliveryType = How;

            if (TypeOfNotification == NotificationType.ActionAlert ||
                TypeOfNotification == NotificationType.InfectionAlert)
            {
                // Hard casts throw if DeserializedNotification does not match TypeOfNotification.
                // Invalidate rebuilds the object for the current type to keep the two in step.
                var alertNotification = (AbstractAlertNotification)DeserializedNotification;
                alertNotification.Trigger = (NotificationAlertTrigger) When;
                var notificationNameNotification = DeserializedNotification as ActionAlertNotification;
                if (notificationNameNotification != null)
                {
                    notificationNameNotification.ActionTypes = (NotificationActionAlertType) NotificationEvents;
                }
                else if (DeserializedNotification is InfectionAlertNotification)
                {
                    var notificationInvectionNotification = DeserializedNotification as InfectionAlertNotification;
                    notificationInvectionNotification.InfectionTypes = (NotificationInfectionAlertType)NotificationEvents;
                }
            }
            else
            {
                var reportNotification = (AbstractReportNotification)DeserializedNotification;
                reportNotification.Trigger = (NotificationReportTrigger)When;
            }

            // The type is copied back from the typed object because Invalidate may have built a
            // notification of a different type than the one originally loaded.
            OriginalNotification.NotificationType = DeserializedNotification.NotificationType;
            OriginalNotification.SerializedNotification = NotificationSerializer.ToXml(DeserializedNotification);
        }

        /// <summary>
        /// Call this only once per instance. Dictionary.Add throws ArgumentException on a duplicate
        /// key, so a second call fails at the first Add. DeliveryText is not set here, because the
        /// How setter maintains it.
        /// </summary>
        public void LoadLanguage()
        {
            NotificationTypeText = _guiContext.Tools.GetString(NotificationControls.NotificationTypeCaption);
            EventsText = _guiContext.Tools.GetString(NotificationControls.NotificationEventsCaption);
            WhenText = _guiContext.Tools.GetString(NotificationControls.NotificationWhenCaption);
            HowText = _guiContext.Tools.GetString(NotificationControls.NotificationHowCaption);
            DeleteNotificationText = _guiContext.Tools.GetString(NotificationControls.DeleteNotifications);

            #region Fill Dictionaries

            LocalizedNotificationDictionary.Add(NotificationType.ActionAlert, _guiContext.Tools.GetString(NotificationControls.ActionAlertCaption));
            LocalizedNotificationDictionary.Add(NotificationType.InfectionAlert, _guiContext.Tools.GetString(NotificationControls.InfectionAlertCaption));
            LocalizedNotificationDictionary.Add(NotificationType.AdminReport, _guiContext.Tools.GetString(NotificationControls.AdminReportCaption));
            LocalizedNotificationDictionary.Add(NotificationType.ManagementReport, _guiContext.Tools.GetString(NotificationControls.ManagementReportCaption));

            LocalizedNotificationAlertTrigger.Add(NotificationAlertTrigger.Immediatelly, _guiContext.Tools.GetString(NotificationControls.AlertImmediatelly));
            LocalizedNotificationAlertTrigger.Add(NotificationAlertTrigger.Dayly, _guiContext.Tools.GetString(NotificationControls.AlertDaily));
            LocalizedNotificationAlertTrigger.Add(NotificationAlertTrigger.Weekly, _guiContext.Tools.GetString(NotificationControls.AlertWeekly));

            LocalizedNotificationReportTrigger.Add(NotificationReportTrigger.Daily, _guiContext.Tools.GetString(NotificationControls.ReportDaily));
            LocalizedNotificationReportTrigger.Add(NotificationReportTrigger.Weekly, _guiContext.Tools.GetString(NotificationControls.ReportWeekly));
            LocalizedNotificationReportTrigger.Add(NotificationReportTrigger.Monthly, _guiContext.Tools.GetString(NotificationControls.ReportMonthly));
            LocalizedNotificationReportTrigger.Add(NotificationReportTrigger.Quarter, _guiContext.Tools.GetString(NotificationControls.ReportQuater));
            LocalizedNotificationReportTrigger.Add(NotificationReportTrigger.Year, _guiContext.Tools.GetString(NotificationControls.ReportYear));

            LocalizedNotificationDeliveryType.Add(NotificationDeliveryType.Email, _guiContext.Tools.GetString(NotificationControls.DeliveryEmail));
            LocalizedNotificationDeliveryType.Add(NotificationDeliveryType.EmailPdf, _guiContext.Tools.GetString(NotificationControls.DeliveryEmailPdf));
            LocalizedNotificationDeliveryType.Add(NotificationDeliveryType.Webhook, _guiContext.Tools.GetString(NotificationControls.DeliveryWebHook));

            #endregion
        }

        public void Invalidate()
        {
            // Builds a new notification of the current type from the current trigger, delivery
            // type and target. The chosen events are not passed to the builder.
            INotificationBuilder notificationBuilder = NotificationBuilderFactory.Create(TypeOfNotification)
                .AddTrigger(When)
                .AddDeliveryType(How)
                .AddDeliveryTarget(Targets);

            DeserializedNotification = notificationBuilder.Build();

            // Trigger, delivery type and alert events are read back from the built object, so the
            // bound properties match what Save will serialize. For reports NotificationEvents is
            // left as it was.
            When = DeserializedNotification.GetTrigger();
            How = DeserializedNotification.DeliveryType;
            var alertNotification = DeserializedNotification as AbstractAlertNotification;
            if (alertNotification != null)
                NotificationEvents = alertNotification.GetAlertTypesAsInt();
        }

        public void HowChanged()
        {
            // Nothing to clear when no target is entered.
            if (string.IsNullOrEmpty(Targets))
                return;

            // An e-mail style target is not a valid webhook, so it is cleared when switching to
            // Webhook. For example, with a target containing "@", choosing Webhook empties
            // Targets. Switching from Webhook to Email keeps the webhook name in place.
            if (Targets.Contains("@") && How == NotificationDeliveryType.Webhook)
                Targets = string.Empty;
        }

        public void Save()
        {
            // The model is refreshed before sending, so the proxy receives the latest serialized
            // XML.
            SaveViewModelIntoModel();

            // A negative id means the notification is not yet on the server, so it is added. Zero
            // or above is treated as existing and updated.
            if (OriginalNotification.NotificationId < 0)
                _serverProxy.AddNotification(OriginalNotification);
            else
                _serverProxy.UpdateNotification(OriginalNotification);
        }

        /// <summary>
        /// Returns true when no message was produced. validateMessage is null on success and
        /// otherwise holds the last failing check's text.
        /// </summary>
        public bool Validate(out string validateMessage)
        {
            string errorMessage = null;
            // Delivery
            if (How == NotificationDeliveryType.Email || How == NotificationDeliveryType.EmailPdf)
            {
                var emails = Targets;

                // Both e-mail delivery kinds need at least one address.
                if (String.IsNullOrEmpty(emails))
                    errorMessage = _guiContext.Tools.GetString(NotificationControls.SpecifyCorrectEmail);
                else
                {
                    // Every split address must pass EmailAddressValidator. For example, two
                    // addresses where only the second is malformed still fail.
                    var arrEmails = emails.SplitEmailAddresses();

                    if (arrEmails.Any(email => !EmailAddressValidator.IsValid(email)))
                    {
                        errorMessage = _guiContext.Tools.GetString(NotificationControls.SpecifyCorrectEmail);
                    }
                }
            }
            else
            {
                // Hook
                if (String.IsNullOrEmpty(Targets))
                    errorMessage = _guiContext.Tools.GetString(NotificationControls.SpecifyCorrectUrl);
            }

            // Events
            if (TypeOfNotification == NotificationType.ActionAlert
                || TypeOfNotification == NotificationType.InfectionAlert)
            {
                // This check runs after the delivery check and overwrites its message, so when
                // both fail only the event message is returned. A value of 0 means no event flag
                // is selected.
                if (NotificationEvents <= 0)
                    errorMessage = _guiContext.Tools.GetString(NotificationControls.SpecifyCorrectEvent);
            }


            validateMessage = errorMessage;
            return String.IsNullOrEmpty(errorMessage);
        }

        public void AskNewHook()
        {
            // The dialog returns null when nothing is chosen, and Targets is then left unchanged.
            Webhook newWebHook = _dialogService.GetWebhook(this);
            if (newWebHook != null)
            {
                Targets = newWebHook.Name;
            }
        }

        #endregion
    }
}
