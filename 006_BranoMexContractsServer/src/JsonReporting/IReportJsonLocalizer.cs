/*
 * Localizes the json reporting enums to display strings and parses strings back into those enums,
 * extending the general report localizer. Most enum types have both directions: a
 * GetLocalizedString overload and a matching FromString method. AntimalwareModuleType only has
 * parsing here. GetNotAvailableString supplies the text for a missing value.
 */
using BranoMex.Contracts.Localization;

namespace BranoMex.Contracts.Server.JsonReporting
{
    /// <summary>
    /// Internal - json reporting
    /// </summary>
    public interface IReportJsonLocalizer : IReportLocalizer
    {
        string GetLocalizedString(MalwareActionType action);
        string GetLocalizedString(MalwareTypeJson malwareType);
        string GetLocalizedString(NotificationJsonType notificationType);
        string GetNotAvailableString();
        MalwareTypeJson GetMalwareTypeJsonFromString(string malwareTypeString);
        NotificationJsonType GetNotificationJsonTypeFromString(string notificationTypeString);
        MalwareActionType GetMalwareActionTypeFromString(string actionString);
        /// <summary>
        /// Unlike the three enums below, this type has only a from-string conversion and no
        /// localizing overload.
        /// </summary>
        AntimalwareModuleType GetAntimalwareModuleTypeFromString(string module);
    }

    /// <summary>
    /// Internal - json reporting
    /// </summary>
    public enum MalwareTypeJson
    {
        /// <summary>
        /// No member has an explicit value, so each takes its position starting at zero. Inserting
        /// or reordering a member shifts the number of every later one.
        /// </summary>
        InfectionMalware,
        InfectionPrivacyRisk,
        InfectionPotentiallyUnwantedProgram,
        InfectionPotentiallyUnwantedModification,
        InfectionHeuristic,
        MalwareHost,
        PhishingHost,
        PupHost,
        PrivacyRisks,
        UserOwn,
        Worm,
        Dialer,
        Backdoor,
        Hijacker,
        Inject,
        Downloader,
        Spyware,
        Service,
        Keylogger,
        Startup,
        HiddenInstall,
        Virus,
        Hosts,
        Rootkit,
        BrowserSettings,
        Debbuger,
        RemoteControl,
        DirectDiskAccess,
        SystemPolices,
        Exploit,
        CryptoMalware,
        HardeningFirewall,
    }

    /// <summary>
    /// Internal - json reporting
    /// </summary>
    public enum NotificationJsonType
    {
        /// <summary>
        /// The values are again implicit, from 0 for InfectionImmediately up to 5 for ActionWeekly.
        /// </summary>
        InfectionImmediately,
        InfectionDaily,
        InfectionWeekly,
        ActionImmediately,
        ActionDaily,
        ActionWeekly,
    }

    /// <summary>
    /// Internal - json reporting
    /// </summary>
    public enum MalwareActionType
    {
        /// <summary>
        /// None is first, so it is 0 and is the value of any MalwareActionType that was never
        /// assigned.
        /// </summary>
        None,
        Detected,
        Allowed,
        Blocked,
        AllowedByRule,
        Quarantined,
        Deleted,
        ExcludedFromProtection,
    }
}
