/*
 * Flags for action alerts. All = 1 | 2 | 4 = 7 covers the three alerts.
 */
using System;

namespace BranoMex.Entities.NotificationReportSettings
{
    [Flags]
    public enum NotificationActionAlertType
    {
        FinishedScan = 1 << 0,
        FinishedDeployment = 1 << 1,
        ChangedLicense = 1 << 2, 
       
        All = FinishedScan | FinishedDeployment | ChangedLicense
    }
}
