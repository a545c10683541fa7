/*
 * Notification categories as a data contract, each serialized by member name. InfectionAlert is
 * pinned at 0, and the rest follow as 1 to 7, ending with EnclaveNotification.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.NotificationReportSettings
{
    [DataContract(Name = "NotificationType")]
    public enum NotificationType
    {
        [EnumMember]
        InfectionAlert = 0,
        [EnumMember]
        ActionAlert,
        [EnumMember]
        AdminReport,
        [EnumMember]
        ManagementReport,
        [EnumMember]
        EventReport,
        [EnumMember]
        AntivirusScanReport,
        [EnumMember]
        EmailNotification,
        [EnumMember]
        EnclaveNotification
    }
}
