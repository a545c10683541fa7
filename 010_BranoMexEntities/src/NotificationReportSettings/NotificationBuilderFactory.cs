/*
 * Extension methods that pick the builder for each NotificationType and convert triggers between
 * the alert and report enums; the two builder branches call the converters so each notification
 * receives its own trigger type.
 */
using System;

namespace BranoMex.Entities.NotificationReportSettings
{
	public static class NotificationBuilderFactory
	{
		public static NotificationBuilder.INotificationBuilder Create(this NotificationType type)
		{
			switch (type)
			{
				case NotificationType.AdminReport:
					return new NotificationBuilder.AdminReportNotificationBuilder();
				case NotificationType.ManagementReport:
					return new NotificationBuilder.ManagementReportNotificationBuilder();
				case NotificationType.InfectionAlert:
					return new NotificationBuilder.InfectionAlertNotificationBuilder();
				case NotificationType.ActionAlert:
					return new NotificationBuilder.ActionAlertNotificationBuilder();
				default:
					// An unknown type throws ArgumentOutOfRangeException rather than returning
					// null.
					throw new ArgumentOutOfRangeException("type", type, null);
			}
		}

		public static NotificationAlertTrigger GetNotificationAlertTrigger(this NotificationReportTrigger trigger)
		{
			switch (trigger)
			{
				case NotificationReportTrigger.Daily:
					return NotificationAlertTrigger.Dayly;
				case NotificationReportTrigger.Weekly:
					return NotificationAlertTrigger.Weekly;
				default:
					// Any report trigger other than Daily and Weekly falls back to Immediatelly.
					return NotificationAlertTrigger.Immediatelly;
			}
		}

		public static NotificationReportTrigger GetNotificationReportTrigger(this NotificationAlertTrigger trigger)
		{
			switch (trigger)
			{
				case NotificationAlertTrigger.Dayly:
					return NotificationReportTrigger.Daily;
				case NotificationAlertTrigger.Weekly:
					return NotificationReportTrigger.Weekly;
				// Immediatelly and any other unmatched alert trigger map to Daily, so a round trip
				// is lossy: Immediatelly goes to Daily, which maps back to Dayly.
				default:
					return NotificationReportTrigger.Daily;
			}
		}
	}
}
