/*
 * Builder that starts from a new ManagementReportNotification and applies the report input rules
 * to it.
 */
namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
	public class ManagementReportNotificationBuilder : ReportNotificationBuilder
	{
		public ManagementReportNotificationBuilder() : base(new ManagementReportNotification())
		{
		}
	}
}
