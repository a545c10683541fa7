/*
 * Builder that starts from a new AdminReportNotification and applies the report input rules.
 */
namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
	public class AdminReportNotificationBuilder : ReportNotificationBuilder
	{
		public AdminReportNotificationBuilder() : base(new AdminReportNotification())
		{
		}
	}
}
