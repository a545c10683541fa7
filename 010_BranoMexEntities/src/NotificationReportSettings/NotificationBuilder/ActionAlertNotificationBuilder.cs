/*
 * Builder that starts from a new ActionAlertNotification and applies the alert input rules.
 */
namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
	public class ActionAlertNotificationBuilder : AlertNotificationBuilder
	{
		public ActionAlertNotificationBuilder()
			: base(new ActionAlertNotification())
		{
		}
	}
}
