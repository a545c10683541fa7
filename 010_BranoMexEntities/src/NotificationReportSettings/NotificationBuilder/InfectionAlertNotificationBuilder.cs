/*
 * Builder that starts from a new InfectionAlertNotification and applies the alert input rules to
 * it.
 */
namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
	public class InfectionAlertNotificationBuilder : AlertNotificationBuilder
	{
		public InfectionAlertNotificationBuilder()
			: base(new InfectionAlertNotification())

		{
		}
	}
}
