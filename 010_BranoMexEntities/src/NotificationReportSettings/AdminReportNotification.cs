/*
 * Report notification of type AdminReport whose report name is the
 * Localization.Reporting.AdminReport entry.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.NotificationReportSettings
{
	[DataContract]
	public class AdminReportNotification : AbstractReportNotification
	{
		public AdminReportNotification() : base(NotificationType.AdminReport){}

		public override BranoMex.Localization.LocalString GetReportName()
		{
			return Localization.Reporting.AdminReport;
		}
	}
}
