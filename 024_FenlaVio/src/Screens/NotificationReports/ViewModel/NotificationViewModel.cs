/*
 * Turns a stored notification record into a row for display. The constructor passes the record to
 * Update, which deserializes its payload and fills bindable properties with a localized caption,
 * an icon, schedule text and delivery-target text. Update can be called again to refresh the row,
 * but only with a record that has the same NotificationId, so one view model stays bound to one
 * notification. Caption and icon come from the deserialized object's type, while the
 * alert-or-report split for the schedule text uses the raw record's type.
 */
using System;
using System.Drawing;
using BranoMex.Entities.NotificationReportSettings;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Properties;
using BranoMex.Entities.Db.System;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.NotificationReports.ViewModel
{
    public class NotificationViewModel : ViewModelBase
    {
        public NotificationViewModel(IGuiContext context, Notification notification)
        {
            this.GuiContext = context;
            // RawNotification is still null here, so the first call to Update skips the id check
            // and accepts any record.
            Update(notification);
        }

        public IGuiContext GuiContext { get; }

        /// <summary>
        /// The last record passed to Update, kept undeserialized; its NotificationId fixes which
        /// notification this row stands for.
        /// </summary>
        public Notification RawNotification { get; private set; }

        public string NotificationType
        {
            get { return GetProperty(() => NotificationType); }
            set { SetProperty(() => NotificationType, value); }
        }

        public AbstractNotification Notification
        {
            get { return GetProperty(() => Notification); }
            set { SetProperty(() => Notification, value); }
        }

        public string When
        {
            get { return GetProperty(() => When); }
            set { SetProperty(() => When, value); }
        }

        public string Targets
        {
            get { return GetProperty(() => Targets); }
            set { SetProperty(() => Targets, value); }
        }

        public Image Image
        {
            get { return GetProperty(() => Image); }
            set { SetProperty(() => Image, value); }
        }

        public string SendTime
        {
            get { return GetProperty(() => SendTime); }
            set { SetProperty(() => SendTime, value); }
        }

        public void Update(Notification notification)
        {
            // Refuses a record for a different notification: a row built from id 7 and updated
            // with id 9 throws, while a second record with id 7 refreshes every field.
            if (RawNotification != null && RawNotification.NotificationId != notification.NotificationId)
                throw new InvalidOperationException("View model shall be updated by appropriate notification model.");
            
            RawNotification = notification;
            // The payload is decoded according to the record's NotificationType, and every
            // displayed field below is read from this object.
            Notification = NotificationSerializer.Deserialize<AbstractNotification>(notification.SerializedNotification, notification.NotificationType);

            // The locals start empty or null and are assigned to the properties after the
            // switches. A type or trigger that no case matches therefore leaves an empty caption,
            // empty schedule text or no image.
            string when = string.Empty;
            string notificationType = string.Empty;
            Image image = null;
            switch (Notification.NotificationType)
            {
                case BranoMex.Entities.NotificationReportSettings.NotificationType.ActionAlert:
                    notificationType = GuiContext.Tools.GetString(NotificationControls.ActionAlertCaption);
                    image = Resources.lordemex_notifications_actionalert_32x32;
                    break;
                case BranoMex.Entities.NotificationReportSettings.NotificationType.InfectionAlert:
                    notificationType = GuiContext.Tools.GetString(NotificationControls.InfectionAlertCaption);
                    image = Resources.lordemex_notifications_infectionalert_32x32;
                    break;
                case BranoMex.Entities.NotificationReportSettings.NotificationType.AdminReport:
                    notificationType = GuiContext.Tools.GetString(NotificationControls.AdminReportCaption);
                    image = Resources.lordemex_notifications_adminreport_32x32;
                    break;
                case BranoMex.Entities.NotificationReportSettings.NotificationType.ManagementReport:
                    notificationType = GuiContext.Tools.GetString(NotificationControls.ManagementReportCaption);
                    image = Resources.lordemex_notifications_mgmtreport_32x32;
                    break;
            }

            NotificationType = notificationType;
            Image = image;
            // InfectionAlert and ActionAlert records must decode to an alert payload, and every
            // other type must decode to a report payload; a payload of the other kind fails the
            // cast and throws.
            if (RawNotification.NotificationType == BranoMex.Entities.NotificationReportSettings.NotificationType.InfectionAlert ||
                RawNotification.NotificationType == BranoMex.Entities.NotificationReportSettings.NotificationType.ActionAlert)
            {
                var alertNotification = Notification as AbstractAlertNotification;
                if (alertNotification == null)
                    throw new InvalidOperationException("alertNotification == null");
                
                // Alert triggers map to the Alert* resource strings; for example Weekly gives the
                // AlertWeekly text.
                switch (alertNotification.Trigger)
                {
                    case NotificationAlertTrigger.Immediatelly:
                        when = GuiContext.Tools.GetString(NotificationControls.AlertImmediatelly);
                        break;
                    case NotificationAlertTrigger.Dayly:
                        when = GuiContext.Tools.GetString(NotificationControls.AlertDaily);
                        break;
                    case NotificationAlertTrigger.Weekly:
                        when = GuiContext.Tools.GetString(NotificationControls.AlertWeekly);
                        break;
                }
            }
            else
            {
                var reportNotification = Notification as AbstractReportNotification;
                if (reportNotification == null)
                    throw new InvalidOperationException("reportNotification == null");
                
                // Report triggers use their own Report* resource strings, which are separate from
                // the alert strings even where the trigger names are alike.
                switch (reportNotification.Trigger)
                {
                    case NotificationReportTrigger.Daily:
                        when = GuiContext.Tools.GetString(NotificationControls.ReportDaily);
                        break;
                    case NotificationReportTrigger.Weekly:
                        when = GuiContext.Tools.GetString(NotificationControls.ReportWeekly);
                        break;
                    case NotificationReportTrigger.Monthly:
                        when = GuiContext.Tools.GetString(NotificationControls.ReportMonthly);
                        break;
                    case NotificationReportTrigger.Quarter:
                        when = GuiContext.Tools.GetString(NotificationControls.ReportQuater);
                        break;
                    case NotificationReportTrigger.Year:
                        when = GuiContext.Tools.GetString(NotificationControls.ReportYear);
                        break;
                }
            }

            // Webhook delivery formats the target into the PostToAddress text; every other
            // delivery type falls to the SendByEmail text with the same target.
            switch (Notification.DeliveryType)
            {
                case NotificationDeliveryType.Webhook:
                    Targets = GuiContext.Tools.GetString(NotificationControls.PostToAddress, Notification.DeliveryTarget);
                    break;
                default:
                    Targets = GuiContext.Tools.GetString(NotificationControls.SendByEmail, Notification.DeliveryTarget);
                    break;
            }

            // When is set only after both trigger branches have had the chance to choose its text.
            When = when;
        }
    }
}
