/*
 * Declares three enums used by messages: the kind of a log entry, the role a message plays
 * (request, answer, set-info or command) and what its content carries. Every member has EnumMember
 * with no Value, so data contract serialization writes the member name, and renaming one breaks
 * any peer that still expects the old name.
 */
using System.Runtime.Serialization;

namespace BranoMex.Messages
{
    /// <summary>
    /// Info comes first, so it is the value 0 and what an unassigned LogInfoTypes field holds.
    /// </summary>
    [DataContract]
    public enum LogInfoTypes
    {
        [EnumMember]
        Info,
        [EnumMember]
        Warning,
        [EnumMember]
        Error,
        [EnumMember]
        Infection,
        [EnumMember]
        UserActions,
        [EnumMember]
        UpdateInfo,
        [EnumMember]
        BlockedHostInfo,
        [EnumMember]
        BehaviorBlockerInfo,
        [EnumMember]
        AntitheftStartEvent,
        [EnumMember]
        AntitheftEndEvent,
        [EnumMember]
        ThreatDetected,
        [EnumMember]
        BackupPerform,
    }

    [DataContract]
    public enum MessageTypes
    {
        /// <summary>
        /// None is 0, so a default MessageTypes value means no role rather than Request.
        /// </summary>
        [EnumMember]
        None,
        [EnumMember]
        Request,
        [EnumMember]
        Answer,
        [EnumMember]
        SetInfo,
        [EnumMember]
        Command
    }

    /// <summary>
    /// Values are implicit by position: ClientInfo is 0 and DownloadQuarantineFilesResult is 25, so
    /// inserting a member shifts the number of every later one.
    /// </summary>
    [DataContract]
    public enum ContentTypes
    {
        [EnumMember]
        ClientInfo,
        [EnumMember]
        EAMInfo,
        [EnumMember]
        EAMSettingsInfo,
        [EnumMember]
        EAMPermissionsInfo,
        [EnumMember]
        Logs,
        [EnumMember]
        StatusInfo,
        [EnumMember]
        StartScanSettings,
        [EnumMember]
        StopScan,
        [EnumMember]
        EnterpriseKeyInfo,
        [EnumMember]
        TokenInfo,
        [EnumMember]
        StartChangeLicenseSettings,
        [EnumMember]
        ChangeLicenseResult,
        [EnumMember]
        QuickCommand,
        [EnumMember]
        QuickCommandResult,
        [EnumMember]
        QuarantineInfo,
        [EnumMember]
        RestoreQuarantineInfo,
        [EnumMember]
        RestoreQuarantineInfoResult,
        [EnumMember]
        DeleteQuarantineInfo,
        [EnumMember]
        DeleteQuarantineInfoResult,
        [EnumMember]
        FalseDetectionQuarantineInfo,
        [EnumMember]
        FalseDetectionQuarantineInfoResult,
        [EnumMember]
        RescanQuarantineInfo,
        [EnumMember]
        RescanQuarantineInfoResult,
        [EnumMember]
        ModifiedEAMSettingsResult,
        [EnumMember]
        MoveQuarantineFilesResult,
        [EnumMember]
        DownloadQuarantineFilesResult,
    }
}
