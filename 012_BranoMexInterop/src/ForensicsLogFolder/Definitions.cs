/*
 * Defines the fixed code sets that forensics log entries are written and read with: an icon kind,
 * a group kind, the component that produced an entry, the action it records, and a communication
 * error code. Every member carries an XmlEnum string equal to its implicit ordinal, so
 * XmlSerializer writes and reads these values as decimal text such as "41" instead of member
 * names, and that text matches the value obtained by casting the member to int. The component and
 * action sets also carry DataContract and EnumMember without explicit values, so a
 * DataContractSerializer exchanges those same members by their names. The numbering is therefore
 * part of the stored format, and new members can only be appended with the next unused number.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BranoMex.Interop.Scan;

namespace BranoMex.Interop.ForensicsLogFolder
{
    /// <summary>
    /// Kind of icon for a log group, stored as "0" to "4" in XML.
    /// </summary>
    public enum ForensicsGroupImage
    {
        /// <summary>
        /// None is the default value of the enum, so a group whose image was never assigned is
        /// written as "0".
        /// </summary>
        [XmlEnum("0")]
        None,
        [XmlEnum("1")]
        Error,
        [XmlEnum("2")]
        Info,
        [XmlEnum("3")]
        Malware,
        [XmlEnum("4")]
        Warning
    };

    /// <summary>
    /// Kind of a log group, numbered 0 to 10 without gaps. The detection kinds 6 to 9 share the FG,
    /// BB, SP and FW prefixes with members of the component and action sets, but nothing in these
    /// definitions ties them together; each enum is converted on its own.
    /// </summary>
    public enum ForensicsGroupType
    {
        [XmlEnum("0")]
        None,
        [XmlEnum("1")]
        ScanStart,
        [XmlEnum("2")]
        ScanInfections,
        [XmlEnum("3")]
        ScanProgress,
        [XmlEnum("4")]
        Update,
        [XmlEnum("5")]
        Misc,
        [XmlEnum("6")]
        FGDetection,
        [XmlEnum("7")]
        BBDetection,
        [XmlEnum("8")]
        SPDetection,
        [XmlEnum("9")]
        FWDetection,
        /// <summary>
        /// Single is the last member; a new group kind goes after it as "11" so its implicit value
        /// and XML text stay equal.
        /// </summary>
        [XmlEnum("10")]
        Single
    };

    /// <summary>
    /// Source component of an entry, numbered 0 to 11. Because EnumMember has no Value, a
    /// DataContractSerializer writes the member name, e.g. Scanner, while XmlSerializer writes "8"
    /// for the same member. Renaming a member therefore changes data contract payloads but not XML,
    /// and renumbering does the reverse.
    /// </summary>
    [DataContract]
    public enum ForensicsComponent
    {
        /// <summary>
        /// None comes first so that default(ForensicsComponent) is a real member whose XML text is
        /// "0".
        /// </summary>
        [XmlEnum("0")]
        [EnumMember]
        None,
        [XmlEnum("1")]
        [EnumMember]
        Core,
        [XmlEnum("2")]
        [EnumMember]
        User,
        [XmlEnum("3")]
        [EnumMember]
        OS,
        [XmlEnum("4")]
        [EnumMember]
        FG,
        [XmlEnum("5")]
        [EnumMember]
        SP,
        [XmlEnum("6")]
        [EnumMember]
        BB,
        [XmlEnum("7")]
        [EnumMember]
        FW,
        [XmlEnum("8")]
        [EnumMember]
        Scanner,
        [XmlEnum("9")]
        [EnumMember]
        Updater,
        [XmlEnum("10")]
        [EnumMember]
        Scheduler,
        /// <summary>
        /// TraceRemover closes the list at 11; a new component goes after it.
        /// </summary>
        [XmlEnum("11")]
        [EnumMember]
        TraceRemover,
    }

    /// <summary>
    /// Action recorded by a log entry, with 152 members numbered 0 to 151 without gaps. Each
    /// XmlEnum string repeats the member's implicit value, e.g. ScanFinished is both (int)41 and
    /// "41" in XML. Reading XML text that names no member, such as "152", makes XmlSerializer
    /// throw, so codes added by a newer writer cannot be read by a build that lacks them.
    /// </summary>
    [DataContract]
    public enum ForensicsAction
    {
        /// <summary>
        /// None is 0 and the default, so an entry whose action was never set is written as "0".
        /// </summary>
        [XmlEnum("0")]
        [EnumMember]
        None,

        [XmlEnum("1")]
        [EnumMember]
        RTPStart,

        [XmlEnum("2")]
        [EnumMember]
        RTPStop,

        [XmlEnum("3")]
        [EnumMember]
        FGEnabled,

        [XmlEnum("4")]
        [EnumMember]
        FGEvent,

        [XmlEnum("5")]
        [EnumMember]
        FGDisabled,

        [XmlEnum("6")]
        [EnumMember]
        BBEnabled,

        [XmlEnum("7")]
        [EnumMember]
        BBEvent,

        [XmlEnum("8")]
        [EnumMember]
        BBDisabled,

        [XmlEnum("9")]
        [EnumMember]
        SPEnabled,

        [XmlEnum("10")]
        [EnumMember]
        SPEvent,

        [XmlEnum("11")]
        [EnumMember]
        SPDisabled,

        [XmlEnum("12")]
        [EnumMember]
        FWEnabled,

        [XmlEnum("13")]
        [EnumMember]
        FWEvent,

        [XmlEnum("14")]
        [EnumMember]
        FWDisabled,

        [XmlEnum("15")]
        [EnumMember]
        GameModeStart,

        [XmlEnum("16")]
        [EnumMember]
        GameModeStop,

        [XmlEnum("17")]
        [EnumMember]
        OfflineModeStart,

        [XmlEnum("18")]
        [EnumMember]
        OfflineModeStop,

        [XmlEnum("19")]
        [EnumMember]
        AdminModeStart,

        [XmlEnum("20")]
        [EnumMember]
        AdminModeStop,

        [XmlEnum("21")]
        [EnumMember]
        SettingModified,

        [XmlEnum("22")]
        [EnumMember]
        SettingsResetToDefault,

        [XmlEnum("23")]
        [EnumMember]
        SettingsImported,

        [XmlEnum("24")]
        [EnumMember]
        SmPermMasterKey,

        [XmlEnum("25")]
        [EnumMember]
        AppRuleCreated,

        [XmlEnum("26")]
        [EnumMember]
        AppRuleModified,

        [XmlEnum("27")]
        [EnumMember]
        AppRuleRemoved,

        [XmlEnum("28")]
        [EnumMember]
        HostRuleCreated,

        [XmlEnum("29")]
        [EnumMember]
        HostRuleModified,

        [XmlEnum("30")]
        [EnumMember]
        HostRuleRemoved,

        [XmlEnum("31")]
        [EnumMember]
        FWRuleCreated,

        [XmlEnum("32")]
        [EnumMember]
        FWRuleModified,

        [XmlEnum("33")]
        [EnumMember]
        FWRuleRemoved,

        [XmlEnum("34")]
        [EnumMember]
        UserMadeDecision,

        [XmlEnum("35")]
        [EnumMember]
        InfectionDetected,

        /// <summary>
        /// This name, spelled exactly as it is, is what DataContractSerializer writes and expects
        /// for this member, so changing its spelling changes the wire value.
        /// </summary>
        [XmlEnum("36")]
        [EnumMember]
        InfectionQurantined,

        [XmlEnum("37")]
        [EnumMember]
        InfectionDeleted,

        [XmlEnum("38")]
        [EnumMember]
        InfectionRestored,

        [XmlEnum("39")]
        [EnumMember]
        InfectionSubmitted,

        [XmlEnum("40")]
        [EnumMember]
        ScanInitiated,

        [XmlEnum("41")]
        [EnumMember]
        ScanFinished,

        [XmlEnum("42")]
        [EnumMember]
        AppRestartInitiated,

        [XmlEnum("43")]
        [EnumMember]
        RebootInitiated,

        [XmlEnum("44")]
        [EnumMember]
        ShutdownInitiated,

        [XmlEnum("45")]
        [EnumMember]
        UpdateInitiated,

        [XmlEnum("46")]
        [EnumMember]
        UpdateFileDownloaded,

        [XmlEnum("47")]
        [EnumMember]
        UpdateFileInstalled,

        [XmlEnum("48")]
        [EnumMember]
        UpdateFinished,

        [XmlEnum("49")]
        [EnumMember]
        NotificationShown,

        [XmlEnum("50")]
        [EnumMember]
        NotificationEmailSent,

        /// <summary>
        /// ScanPaused and ScanResumed are 51 and 52, away from ScanInitiated (40) and ScanFinished
        /// (41); scan-related actions do not form one numeric range.
        /// </summary>
        [XmlEnum("51")]
        [EnumMember]
        ScanPaused,

        [XmlEnum("52")]
        [EnumMember]
        ScanResumed,

        [XmlEnum("53")]
        [EnumMember]
        ScanProcessingMBR,

        [XmlEnum("54")]
        [EnumMember]
        ScanProcessingSystemFolder,

        [XmlEnum("55")]
        [EnumMember]
        ScanProcessingMemory,

        [XmlEnum("56")]
        [EnumMember]
        ScanProcessingSmart,

        [XmlEnum("57")]
        [EnumMember]
        ScanProcessingTraces,

        [XmlEnum("58")]
        [EnumMember]
        ScanProcessingFile,

        [XmlEnum("59")]
        [EnumMember]
        ScanProcessingFolder,

        /// <summary>
        /// Members 60 to 66 stay in the list even though their names mark them obsolete. Removing
        /// them would lower the implicit value of every later member by seven while the XmlEnum
        /// text stayed the same, so from ScanCanceled onward a cast to int and the XML text would
        /// disagree, e.g. ScanCanceled would become (int)60 but still be written as "67".
        /// </summary>
        [XmlEnum("60")]
        [EnumMember]
        GroupScanObsolete,

        [XmlEnum("61")]
        [EnumMember]
        GroupUpdateObsolete,

        [XmlEnum("62")]
        [EnumMember]
        GroupMiscObsolete,

        [XmlEnum("63")]
        [EnumMember]
        GroupFGDetectionObsolete,

        [XmlEnum("64")]
        [EnumMember]
        GroupBBDetectionObsolete,

        [XmlEnum("65")]
        [EnumMember]
        GroupSPDetectionObsolete,

        [XmlEnum("66")]
        [EnumMember]
        GroupFWDetectionObsolete,

        /// <summary>
        /// ScanCanceled sits at 67, after the group entries, not beside the other scan actions;
        /// code that treats scan actions as a numeric range would miss it.
        /// </summary>
        [XmlEnum("67")]
        [EnumMember]
        ScanCanceled,

        [XmlEnum("68")]
        [EnumMember]
        AREnabled,

        [XmlEnum("69")]
        [EnumMember]
        AREvent,

        [XmlEnum("70")]
        [EnumMember]
        ARDisabled,

        [XmlEnum("71")]
        [EnumMember]
        SmRTPonStartup,

        [XmlEnum("72")]
        [EnumMember]
        SmSelfProt,

        [XmlEnum("73")]
        [EnumMember]
        SmCaptchaProt,

        [XmlEnum("74")]
        [EnumMember]
        SmMemOptimization,

        [XmlEnum("75")]
        [EnumMember]
        SmExplorerIntegration,

        [XmlEnum("76")]
        [EnumMember]
        SmEnableLogging,

        [XmlEnum("77")]
        [EnumMember]
        SmLoggingSize,

        [XmlEnum("78")]
        [EnumMember]
        SmReScanQuarantine,

        [XmlEnum("79")]
        [EnumMember]
        SmUseSSL,

        [XmlEnum("80")]
        [EnumMember]
        SmSubmitReports,

        [XmlEnum("81")]
        [EnumMember]
        SmSubmitMalwareStat,

        [XmlEnum("82")]
        [EnumMember]
        SmSubmitRules,

        [XmlEnum("83")]
        [EnumMember]
        SmLookupAMN,

        [XmlEnum("84")]
        [EnumMember]
        SmAllowByAMN,

        [XmlEnum("85")]
        [EnumMember]
        SmQuarantineByAMN,

        /// <summary>
        /// SmAutoUpdatesObsolete keeps number 86 for the same reason as 60 to 66: removing it would
        /// shift every later implicit value.
        /// </summary>
        [XmlEnum("86")]
        [EnumMember]
        SmAutoUpdatesObsolete,

        [XmlEnum("87")]
        [EnumMember]
        SmBlockUpdatesInGM,

        [XmlEnum("88")]
        [EnumMember]
        SmUpdateFeed,

        [XmlEnum("89")]
        [EnumMember]
        SmProxy,

        [XmlEnum("90")]
        [EnumMember]
        SmNotifyNews,

        [XmlEnum("91")]
        [EnumMember]
        SmNotifyDevices,

        [XmlEnum("92")]
        [EnumMember]
        SmNotifyAppUpdates,

        [XmlEnum("93")]
        [EnumMember]
        SmNotifySigUpdates,

        [XmlEnum("94")]
        [EnumMember]
        SmNotifyAppRestart,

        [XmlEnum("95")]
        [EnumMember]
        SmNotifySysRestart,

        [XmlEnum("96")]
        [EnumMember]
        SmNotifyBlockInGM,

        [XmlEnum("97")]
        [EnumMember]
        SmNotifyPosition,

        [XmlEnum("98")]
        [EnumMember]
        SmNotifyByEmail,

        [XmlEnum("99")]
        [EnumMember]
        SmNotifyByEmailTypes,

        [XmlEnum("100")]
        [EnumMember]
        SmScanExclusionAdded,

        [XmlEnum("101")]
        [EnumMember]
        SmScanExclusionRemoved,

        [XmlEnum("102")]
        [EnumMember]
        SmMonitorExclusionAdded,

        [XmlEnum("103")]
        [EnumMember]
        SmMonitorExclusionRemoved,

        [XmlEnum("104")]
        [EnumMember]
        SmPermAdmins,

        [XmlEnum("105")]
        [EnumMember]
        SmPermUsers,

        [XmlEnum("106")]
        [EnumMember]
        SmPermUser,

        [XmlEnum("107")]
        [EnumMember]
        SmLicenseKeyApplied,

        [XmlEnum("108")]
        [EnumMember]
        QuarantineAll,

        [XmlEnum("109")]
        [EnumMember]
        DeleteAll,

        [XmlEnum("110")]
        [EnumMember]
        SmSpAutoEMD,

        [XmlEnum("111")]
        [EnumMember]
        SmSpAutoATS,

        [XmlEnum("112")]
        [EnumMember]
        SmSpAutoPSH,

        [XmlEnum("113")]
        [EnumMember]
        SmSpAutoPUP,

        [XmlEnum("114")]
        [EnumMember]
        SmFgDefault,

        [XmlEnum("115")]
        [EnumMember]
        SmFgDefaultPUP,

        [XmlEnum("116")]
        [EnumMember]
        SmFgScanLevel,

        [XmlEnum("117")]
        [EnumMember]
        SmFgProtectPC,

        [XmlEnum("118")]
        [EnumMember]
        SmFgScanExtension,

        [XmlEnum("119")]
        [EnumMember]
        SmOnAccesExtensions,

        [XmlEnum("120")]
        [EnumMember]
        SupportRequestSent,

        [XmlEnum("121")]
        [EnumMember]
        SmDsDetectPUP,

        [XmlEnum("122")]
        [EnumMember]
        SmDsOnScanFinish,

        [XmlEnum("123")]
        [EnumMember]
        SmDsThreadsToUse,

        [XmlEnum("124")]
        [EnumMember]
        SmDsThreadPriority,

        [XmlEnum("125")]
        [EnumMember]
        SmDsThreadAffinity,

        [XmlEnum("126")]
        [EnumMember]
        SmBbAutoAction,

        [XmlEnum("127")]
        [EnumMember]
        SmScheduledUpdateModified,

        [XmlEnum("128")]
        [EnumMember]
        SmScheduledScanCreated,

        [XmlEnum("129")]
        [EnumMember]
        SmScheduledScanModified,

        [XmlEnum("130")]
        [EnumMember]
        SmScheduledScanRemoved,

        [XmlEnum("131")]
        [EnumMember]
        IdsEventResolved,

        [XmlEnum("132")]
        [EnumMember]
        FalseAlertReported,

        [XmlEnum("133")]
        [EnumMember]
        AlertShown,

        [XmlEnum("134")]
        [EnumMember]
        AlertSkippedNoPermission,

        [XmlEnum("135")]
        [EnumMember]
        ServiceStarted,

        [XmlEnum("136")]
        [EnumMember]
        ServiceStopped,

        [XmlEnum("137")]
        [EnumMember]
        Shutdown,

        [XmlEnum("138")]
        [EnumMember]
        ProtectionState,

        [XmlEnum("139")]
        [EnumMember]
        FaAppBlockedByRule,

        [XmlEnum("140")]
        [EnumMember]
        FaRemoteScanCompleted,

        [XmlEnum("141")]
        [EnumMember]
        FaSmDsScanPerformanceMode,

        [XmlEnum("142")]
        [EnumMember]
        FaCommConnected,

        [XmlEnum("143")]
        [EnumMember]
        FaCommFailed,

        [XmlEnum("144")]
        [EnumMember]
        FaCommInstalled,

        [XmlEnum("145")]
        [EnumMember]
        FaCommUninstalled,

        [XmlEnum("146")]
        [EnumMember]
        FaCommDisconnected,

        [XmlEnum("147")]
        [EnumMember]
        FaSmWscIntegration,

        [XmlEnum("148")]
        [EnumMember]
        FaTaskRunSkippedDueGameMode,

        [XmlEnum("149")]
        [EnumMember]
        FaThirdPartyAVWarning,

        [XmlEnum("150")]
        [EnumMember]
        FaAutoGameMode,

        /// <summary>
        /// FaLicenseAutoReactivated is the last member; a new action goes after it as "152",
        /// matching its implicit value.
        /// </summary>
        [XmlEnum("151")]
        [EnumMember]
        FaLicenseAutoReactivated
    }

    /// <summary>
    /// Communication error codes 0 to 7 whose member names end in the same digit as their XmlEnum
    /// text, e.g. MsgForensicsCommError3 is "3" in XML and 3 as an int. Unlike the component and
    /// action sets, this enum carries no DataContract or EnumMember attributes.
    /// </summary>
    public enum ForensicsCommError
    {
        /// <summary>
        /// The first code is 0 and also the default value, so an unset error field is written as
        /// "0".
        /// </summary>
        [XmlEnum("0")]
        MsgForensicsCommError0,

        [XmlEnum("1")]
        MsgForensicsCommError1,

        [XmlEnum("2")]
        MsgForensicsCommError2,

        [XmlEnum("3")]
        MsgForensicsCommError3,

        [XmlEnum("4")]
        MsgForensicsCommError4,

        [XmlEnum("5")]
        MsgForensicsCommError5,

        [XmlEnum("6")]
        MsgForensicsCommError6,

        [XmlEnum("7")]
        MsgForensicsCommError7,
    }
}
