/*
 * Report notification of type ManagementReport; its report name is the
 * Localization.Reporting.ManagementReport entry, and it starts with EmailPdf delivery.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.NotificationReportSettings
{
    [DataContract]
    public class ManagementReportNotification : AbstractReportNotification
    {
        public ManagementReportNotification() : base(NotificationType.ManagementReport) { }

        public override BranoMex.Localization.LocalString GetReportName()
        {
            return Localization.Reporting.ManagementReport;
        }
    }
}
