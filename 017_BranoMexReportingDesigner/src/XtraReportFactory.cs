/*
 * Chooses the report designer from the notification's runtime type: admin notifications get the
 * admin report, and management notifications get the management report.
 */
using System;

using BranoMex.Entities.NotificationReportSettings;

namespace BranoMex.Reporting.Designer
{
    public static class XtraReportFactory
    {
        public static IReportDesigner CreateReportDesigner(AbstractNotification reportNotification)
        {
            if (reportNotification is AdminReportNotification)
            {
                return new LORDEMEXXtraAdminReport();
            }
            else if (reportNotification is ManagementReportNotification)
            {
                return new LORDEMEXXtraManageReport();
            }

            // Any other notification type, and null, ends up here, because the `is` checks are
            // false for null.
            throw new ArgumentOutOfRangeException(nameof(reportNotification));
        }
    }
}
