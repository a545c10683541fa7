/*
 * Infection alert flags with group masks. SurfProtection is bits 0 to 4, which is 31, and
 * FileGuard is 64 | 128 = 192. All is 31 | 192 | 512 | 1024 = 1759.
 */
using System;

namespace BranoMex.Entities.NotificationReportSettings
{
    [Flags]
    public enum NotificationInfectionAlertType
    {
        MalwareHosts = 1 << 0,  
        PhishingHosts = 1 << 1,
        PupHosts = 1 << 2,
        PrivacyRisks = 1 << 3,
        UserOwn = 1 << 4,

        SurfProtection = MalwareHosts | PhishingHosts | PupHosts | PrivacyRisks | UserOwn,

        MalwareDetections = 1 << 6,
        PupDetections = 1 << 7,

        FileGuard = MalwareDetections | PupDetections,

        BehaviorBlocker = 1 << 9,
        AntiRansomware = 1 << 10,

        All = SurfProtection | FileGuard | BehaviorBlocker | AntiRansomware,
    }
}
