/*
 * Turns numeric codes, enum values, nullable statuses, dates and user names into display text
 * through the shared IApplicationTools, and turns that display text back into enum values for the
 * JSON report types. The constructor resolves a fixed set of status strings once into get-only
 * properties, while every other method calls _tools.GetString on each call and so gets whatever
 * the tools return at that moment. The grid and report methods read keys from Reporting, and the
 * JSON-type methods read keys from Localizer. Most forward lookups return an empty string for an
 * input they do not map, while the reverse lookups throw when no localized text matches.
 */
#region Imports

using System;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server.JsonReporting;

#endregion

namespace BranoMex.Contracts.Localization
{
    /// <summary>
    /// GeneralLocalizer
    /// </summary>
    public class GeneralLocalizer : IGridLocalizer, IReportJsonLocalizer, IReportLocalizer
    {
        /// <summary>
        /// The single dependency: every string in this class, cached or fetched per call, comes
        /// from its GetString, and the reflective overload also logs failures through it.
        /// </summary>
        private readonly IApplicationTools _tools;
        /// <summary>
        /// Private pair read only by GetSuccessLocalizedString, which picks one of them by its
        /// boolean argument.
        /// </summary>
        private string Succeeded { get; }
        private string NotSucceded { get; }
        /// <summary>
        /// These public status texts have only getters, so they can be set only in the constructor;
        /// each keeps the value GetString gave at construction for the lifetime of the object.
        /// </summary>
        public string NeverString { get; }
        public string ConnectedStatus { get; }
        public string OfflineStatus { get; }
        public string OnlineStatus { get; }
        public string ErrorStatus { get; }
        public string ComponentDisabled { get; }
        public string ComponentEnabled { get; }
        public string Protected { get; }
        public string PartlyProtected { get; }
        public string NotProtected { get; }

        /// <summary>
        /// Creates a new GeneralLocalizer that resolves its strings through the given application tools.
        /// </summary>
        public GeneralLocalizer(IApplicationTools tools)
        {
            // _tools is stored before anything else so the two lookups that follow can use it; the
            // later lookups go through the parameter tools, which is the same reference.
            _tools = tools;
            // Twelve lookups run here, once per instance; if any GetString call throws,
            // construction fails and no instance is produced.
            Succeeded = _tools.GetString(Reporting.Success);
            NotSucceded = _tools.GetString(Reporting.NotSuccess);

            ConnectedStatus = tools.GetString(Reporting.Connected);
            OnlineStatus = tools.GetString(Reporting.Online);
            OfflineStatus = tools.GetString(Reporting.Offline);
            ErrorStatus = tools.GetString(Reporting.Error);
            NeverString = tools.GetString(Reporting.NeverStatus);
            ComponentDisabled = tools.GetString(Reporting.Disabled);
            ComponentEnabled = tools.GetString(Reporting.Enabled);

            Protected = tools.GetString(Reporting.Protected);
            PartlyProtected = tools.GetString(Reporting.PartiallyProtected);
            NotProtected = tools.GetString(Reporting.NotProtected);
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the localized success string.
        /// </summary>
        public string GetSuccessLocalizedString(bool success)
        {
            // Example: true returns Succeeded and false returns NotSucceded; no lookup happens
            // here, so the result is the text fetched in the constructor.
            return !success ? NotSucceded : Succeeded;
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns localized infection type based on the infection type id.
        /// </summary>
        public string GetLocalizedInfectionType(int infectionType)
        {
            // Starts empty, so any code not listed below, such as 3 or 5, comes back as an empty
            // string instead of throwing.
            string type = string.Empty;

            switch (infectionType)
            {
                // int.MinValue is matched as its own case beside the small codes; only
                // int.MinValue, 0, 1, 2 and 4 produce text.
                case int.MinValue:
                    type = _tools.GetString(Reporting.InfectionHeuristic);
                    break;

                case 0:
                    type = _tools.GetString(Reporting.InfectionMalware);
                    break;

                case 1:
                    type = _tools.GetString(Reporting.InfectionPrivacyRisk);
                    break;

                case 2:
                    type = _tools.GetString(Reporting.InfectionPup);
                    break;

                case 4:
                    type = _tools.GetString(Reporting.InfectionUnwantedModification);
                    break;
            }

            return type;
        }

        /// <summary>
        /// Maps a blocked host code to text, with only 0 through 4 mapped, so for example -1 or 5
        /// returns an empty string. The JSON counterpart in GetLocalizedString(MalwareTypeJson)
        /// uses Localizer keys of matching names instead of these Reporting keys.
        /// </summary>
        public string GetLocalizedBlockedHostType(int blockedHostType)
        {
            string type = string.Empty;

            switch (blockedHostType)
            {
                case 0:
                    type = _tools.GetString(Reporting.BlockedHostMalware);
                    break;
                case 1:
                    type = _tools.GetString(Reporting.BlockedHostPhishing);
                    break;
                case 2:
                    type = _tools.GetString(Reporting.BlockedHostPup);
                    break;
                case 3:
                    type = _tools.GetString(Reporting.BlockedHostPrivacyRisks);
                    break;
                case 4:
                    type = _tools.GetString(Reporting.BlockedHostUserOwn);
                    break;

            }

            return type;
        }

        /// <summary>
        /// Maps behavior blocker codes 0 through 20 and 100. Any code in between, such as 21 or 99,
        /// or a negative code, falls through and returns the empty string set on the first line.
        /// </summary>
        public string GetLocalizedBehaviorBlockerType(int behaviorBlockerType)
        {
            string type = string.Empty;

            switch (behaviorBlockerType)
            {
                case 0:
                    type = _tools.GetString(Reporting.BehaviorBlockerWorm);
                    break;

                case 1:
                    type = _tools.GetString(Reporting.BehaviorBlockerDialer);
                    break;

                case 2:
                    type = _tools.GetString(Reporting.BehaviorBlockerBackdoor);
                    break;

                case 3:
                    type = _tools.GetString(Reporting.BehaviorBlockerHijacker);
                    break;

                case 4:
                    type = _tools.GetString(Reporting.BehaviorBlockerInject);
                    break;

                case 5:
                    type = _tools.GetString(Reporting.BehaviorBlockerDownloader);
                    break;

                case 6:
                    type = _tools.GetString(Reporting.BehaviorBlockerSpyware);
                    break;

                case 7:
                    type = _tools.GetString(Reporting.BehaviorBlockerService);
                    break;

                case 8:
                    type = _tools.GetString(Reporting.BehaviorBlockerKeylogger);
                    break;

                case 9:
                    type = _tools.GetString(Reporting.BehaviorBlockerStartup);
                    break;

                case 10:
                    type = _tools.GetString(Reporting.BehaviorBlockerHiddenInstall);
                    break;

                case 11:
                    type = _tools.GetString(Reporting.BehaviorBlockerVirus);
                    break;

                case 12:
                    type = _tools.GetString(Reporting.BehaviorBlockerHosts);
                    break;

                case 13:
                    type = _tools.GetString(Reporting.BehaviorBlockerRootkit);
                    break;

                case 14:
                    type = _tools.GetString(Reporting.BehaviorBlockerBrowserSettings);
                    break;

                case 15:
                    type = _tools.GetString(Reporting.BehaviorBlockerDebbuger);
                    break;

                case 16:
                    type = _tools.GetString(Reporting.BehaviorBlockerRemoteControl);
                    break;

                case 17:
                    type = _tools.GetString(Reporting.BehaviorBlockerDirectDiskAccess);
                    break;

                case 18:
                    type = _tools.GetString(Reporting.BehaviorBlockerSystemPolices);
                    break;

                case 19:
                    type = _tools.GetString(Reporting.BehaviorBlockerExploit);
                    break;

                case 20:
                    type = _tools.GetString(Reporting.BehaviorBlockerCryptoMalware);
                    break;

                // 100 is the only mapped code above 20, so the mapped range is not contiguous.
                case 100:
                    type = _tools.GetString(Reporting.BehaviorBlockerHardeningFirewall);
                    break;

            }

            return type;
        }

        /// <summary>
        /// Unlike the other code lookups, this switch has a default, so every code outside 0 to 6
        /// (for example 7 or -1) returns the Detected text rather than an empty string.
        /// </summary>
        public string GetLocalizedMalwareEvent(int malwareEvent)
        {
            switch (malwareEvent)
            {
                // The numbered cases run None, Allowed, Blocked, AllowedByRule, Quarantined,
                // Deleted and ExcludedFromProtection; Detected has no number of its own and is
                // reached only through the default.
                case 0:
                    return _tools.GetString(Reporting.AntimalwareActionNone);
                case 1:
                    return _tools.GetString(Reporting.AntimalwareActionAllowed);
                case 2:
                    return _tools.GetString(Reporting.AntimalwareActionBlocked);
                case 3:
                    return _tools.GetString(Reporting.AntimalwareActionAllowedByRule);
                case 4:
                    return _tools.GetString(Reporting.AntimalwareActionQuarantined);
                case 5:
                    return _tools.GetString(Reporting.AntimalwareActionDeleted);
                case 6:
                    return _tools.GetString(Reporting.AntimalwareActionExcludedFromProtection);
                default:
                    return _tools.GetString(Reporting.AntimalwareActionDetected);
            }
        }

        /// <summary>
        /// Risk codes are sparse: only 0, 1, 2, 9, 20, 21 and 22 are mapped, so a gap value such as
        /// 3 or 10 returns an empty string.
        /// </summary>
        public string GetLocalizedRiskLevel(int risk)
        {
            string riskMessage = string.Empty;

            switch (risk)
            {
                case 0:
                    riskMessage = _tools.GetString(Reporting.RiskLow);
                    break;

                case 1:
                    riskMessage = _tools.GetString(Reporting.RiskMedium);
                    break;

                case 2:
                    riskMessage = _tools.GetString(Reporting.RiskHigh);
                    break;

                case 9:
                    riskMessage = _tools.GetString(Reporting.RiskUnknown);
                    break;

                case 20:
                    riskMessage = _tools.GetString(Reporting.RiskHidden);
                    break;

                case 21:
                    riskMessage = _tools.GetString(Reporting.RiskSigned);
                    break;

                case 22:
                    riskMessage = _tools.GetString(Reporting.RiskNotCategorized);
                    break;

            }

            return riskMessage;
        }

        /// <summary>
        /// Deleted takes precedence over quarantined: (true, true) and (true, false) both give
        /// Deleted, (false, true) gives Quarantined, and (false, false) gives Detected. Each call
        /// makes exactly one GetString call.
        /// </summary>
        public string GetLocalizedString(bool isDeleted, bool isQuarantined)
        {
            return isDeleted
                ? _tools.GetString(Reporting.AntimalwareActionDeleted)
                : _tools.GetString(isQuarantined
                    ? Reporting.AntimalwareActionQuarantined
                    : Reporting.AntimalwareActionDetected);
        }

        /// <summary>
        /// Only the three module types listed are handled. Any other value, including an undefined
        /// integer cast to the enum, throws ArgumentOutOfRangeException carrying that value.
        /// </summary>
        public string GetLocalizedString(AntimalwareModuleType module)
        {
            switch (module)
            {
                case AntimalwareModuleType.FileGuard:
                    return _tools.GetString(Reporting.AntimalwareModuleFileGuard);
                case AntimalwareModuleType.SurfProtection:
                    return _tools.GetString(Reporting.AntimalwareModuleSurfProtection);
                case AntimalwareModuleType.BehaviorBlocker:
                    return _tools.GetString(Reporting.AntimalwareModuleBehaviorBlocker);
                default:
                    throw new ArgumentOutOfRangeException(nameof(module), module, null);
            }
        }

        /// <summary>
        /// Returns a localized modified by string based on the modified by value.
        /// </summary>
        public string GetUser(string user)
        {
            // A null user is first turned into an empty string, so the blank check below treats
            // null, empty and whitespace-only text the same way.
            string modifiedBy = user ?? string.Empty;

            // Example: null, "" or "   " all return the Reporting.NotAvailable text. Any value
            // with a visible character is returned unchanged, surrounding spaces included, since
            // nothing is trimmed.
            if (string.IsNullOrWhiteSpace(modifiedBy))
            {
                modifiedBy = _tools.GetString(Reporting.NotAvailable);
            }

            return modifiedBy;
        }

        /// <summary>
        /// Returns the localized value for notification's last modified date property.
        /// </summary>
        public string GetDate(DateTime? date)
        {
            // The not-available text is the default result and is replaced only when a usable date
            // is given.
            string localizedModifiedOnDate = _tools.GetString(Reporting.NotAvailable);

            // Both null and DateTime.MinValue count as no date; any other value, even one tick
            // after MinValue, is formatted.
            if (date != null && date != DateTime.MinValue)
            {
                // The format string is the Format property of what GetInstalledUICultureFormatInfo
                // returns for the standard "g" specifier. ToString gets no format provider, so the
                // current culture still supplies names and separators, and the value is not
                // shifted between time zones first.
                localizedModifiedOnDate = ((DateTime)date).ToString(DateTimeExtensions.GetInstalledUICultureFormatInfo("g").Format);
            }

            return localizedModifiedOnDate;
        }

        /// <summary>
        /// Converts a enum value into a localized string
        /// </summary>
        public string GetLocalizedString(IssueType issueType)
        {
            // Nine issue types are mapped, and any other value returns an empty string. Several
            // labels differ from the enum names: InitialScanRequired uses ScanRequired,
            // InitialUpdateRequired uses NeverUpdated, PolicyDisabled uses
            // EnableProtectionPolicyDisabled and UserDisabledPolicy uses EnableProtection.
            switch (issueType)
            {
                case IssueType.NotManaged:
                    return _tools.GetString(Reporting.NotManaged);
                case IssueType.ExpiredLicense:
                    return _tools.GetString(Reporting.ExpiredLicense);
                case IssueType.TrialLicense:
                    return _tools.GetString(Reporting.TrialLicense);
                case IssueType.InvalidLicense:
                    return _tools.GetString(Reporting.InvalidLicense);
                case IssueType.InitialScanRequired:
                    return _tools.GetString(Reporting.ScanRequired);
                case IssueType.InitialUpdateRequired:
                    return _tools.GetString(Reporting.NeverUpdated);
                case IssueType.MapReachedLicense:
                    return _tools.GetString(Reporting.MapReachedLicense);
                case IssueType.PolicyDisabled:
                    return _tools.GetString(Reporting.EnableProtectionPolicyDisabled);
                case IssueType.UserDisabledPolicy:
                    return _tools.GetString(Reporting.EnableProtection);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the localized string value for Connection Status based on the given status.
        /// </summary>
        public string GetTableString(ConnectionStatus? connectionStatus)
        {
            // A null status returns an empty string before the switch is reached.
            if (connectionStatus == null)
            {
                return string.Empty;
            }

            // Only Connected, Online and Offline are mapped, and any other value returns an empty
            // string. The texts are looked up again here rather than read from the cached
            // ConnectedStatus, OnlineStatus and OfflineStatus properties, so they reflect the
            // tools at call time.
            switch (connectionStatus)
            {
                case ConnectionStatus.Connected:
                    return _tools.GetString(Reporting.Connected);
                case ConnectionStatus.Online:
                    return _tools.GetString(Reporting.Online);
                case ConnectionStatus.Offline:
                    return _tools.GetString(Reporting.Offline);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the localized string value for Protection Status based on the given status.
        /// </summary>
        public string GetTableString(ProtectionStatus? protectionStatus)
        {
            if (protectionStatus == null)
            {
                return string.Empty;
            }

            // Follows the connection overload: three mapped values, with null or anything else
            // giving an empty string. The cached Protected, PartlyProtected and NotProtected
            // properties are not used here.
            switch (protectionStatus)
            {
                case ProtectionStatus.Protected:
                    return _tools.GetString(Reporting.Protected);
                case ProtectionStatus.PartiallyProtected:
                    return _tools.GetString(Reporting.PartiallyProtected);
                case ProtectionStatus.NotProtected:
                    return _tools.GetString(Reporting.NotProtected);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Converts a boolean into a localized string
        /// </summary>
        public string GetTableString(bool? state)
        {
            // Three outcomes: null gives an empty string, true gives the Enabled text and false
            // gives the Disabled text, each fetched from _tools on this call.
            string message = string.Empty;

            if (state != null)
            {
                message = state == true
                    ? _tools.GetString(Reporting.Enabled)
                    : _tools.GetString(Reporting.Disabled);
            }

            return message;
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns a localized string from a specific localization class based on the given property name.
        /// </summary>
        public string GetLocalizedString(Type localizationClass, string propertyName)
        {
            // The try covers both the reflective GetTypeStaticProperty lookup on localizationClass
            // and the GetString call. Any exception raised in either step is logged through
            // _tools, and the caller receives an empty string instead.
            try
            {
                return _tools.GetString(localizationClass.GetTypeStaticProperty<LocalString>(propertyName));
            }
            catch(Exception e)
            {
                // Logging comes before the empty return, so a failure leaves a trace in the log
                // even though the caller sees only an empty string.
                _tools.LogException(e);
                return string.Empty;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the localized antimalware action string based on the given action type.
        /// </summary>
        public string GetLocalizedString(MalwareActionType action)
        {
            // Uses the same Localizer keys that GetMalwareActionTypeFromString compares against.
            // Text produced here therefore converts back to the same MalwareActionType, provided
            // the eight localized texts differ from each other and GetString returns the same text
            // on both calls.
            string message = string.Empty;

            // A value not listed here, such as an out-of-range integer cast to the enum, leaves
            // the empty string.
            switch (action)
            {
                case MalwareActionType.None:
                    message = _tools.GetString(Localizer.AntimalwareActionNone);
                    break;
                case MalwareActionType.Detected:
                    message = _tools.GetString(Localizer.AntimalwareActionDetected);
                    break;
                case MalwareActionType.Allowed:
                    message = _tools.GetString(Localizer.AntimalwareActionAllowed);
                    break;
                case MalwareActionType.Blocked:
                    message = _tools.GetString(Localizer.AntimalwareActionBlocked);
                    break;
                case MalwareActionType.AllowedByRule:
                    message = _tools.GetString(Localizer.AntimalwareActionAllowedByRule);
                    break;
                case MalwareActionType.Quarantined:
                    message = _tools.GetString(Localizer.AntimalwareActionQuarantined);
                    break;
                case MalwareActionType.Deleted:
                    message = _tools.GetString(Localizer.AntimalwareActionDeleted);
                    break;
                case MalwareActionType.ExcludedFromProtection:
                    message = _tools.GetString(Localizer.AntimalwareActionExcludedFromProtection);
                    break;
            }

            return message;
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the localized malware type string value based on the given malware type.
        /// </summary>
        public string GetLocalizedString(MalwareTypeJson malwareType)
        {
            // One enum covers the infection, blocked host and behavior blocker texts, with keys
            // mirroring the numeric lookups above; for example,
            // InfectionPotentiallyUnwantedProgram uses InfectionPup and PupHost uses
            // BlockedHostPup. Unlisted values return an empty string.
            string message = string.Empty;

            switch (malwareType)
            {
                case MalwareTypeJson.InfectionMalware:
                    message = _tools.GetString(Localizer.InfectionMalware);
                    break;

                case MalwareTypeJson.InfectionPrivacyRisk:
                    message = _tools.GetString(Localizer.InfectionPrivacyRisk);
                    break;

                case MalwareTypeJson.InfectionPotentiallyUnwantedProgram:
                    message = _tools.GetString(Localizer.InfectionPup);
                    break;

                case MalwareTypeJson.InfectionPotentiallyUnwantedModification:
                    message = _tools.GetString(Localizer.InfectionUnwantedModification);
                    break;

                case MalwareTypeJson.InfectionHeuristic:
                    message = _tools.GetString(Localizer.InfectionHeuristic);
                    break;

                case MalwareTypeJson.MalwareHost:
                    message = _tools.GetString(Localizer.BlockedHostMalware);
                    break;

                case MalwareTypeJson.PhishingHost:
                    message = _tools.GetString(Localizer.BlockedHostPhishing);
                    break;

                case MalwareTypeJson.PupHost:
                    message = _tools.GetString(Localizer.BlockedHostPup);
                    break;

                case MalwareTypeJson.PrivacyRisks:
                    message = _tools.GetString(Localizer.BlockedHostPrivacyRisks);
                    break;

                case MalwareTypeJson.UserOwn:
                    message = _tools.GetString(Localizer.BlockedHostUserOwn);
                    break;

                case MalwareTypeJson.Worm:
                    message = _tools.GetString(Localizer.BehaviorBlockerWorm);
                    break;

                case MalwareTypeJson.Dialer:
                    message = _tools.GetString(Localizer.BehaviorBlockerDialer);
                    break;

                case MalwareTypeJson.Backdoor:
                    message = _tools.GetString(Localizer.BehaviorBlockerBackdoor);
                    break;

                case MalwareTypeJson.Hijacker:
                    message = _tools.GetString(Localizer.BehaviorBlockerHijacker);
                    break;

                case MalwareTypeJson.Inject:
                    message = _tools.GetString(Localizer.BehaviorBlockerInject);
                    break;

                case MalwareTypeJson.Downloader:
                    message = _tools.GetString(Localizer.BehaviorBlockerDownloader);
                    break;

                case MalwareTypeJson.Spyware:
                    message = _tools.GetString(Localizer.BehaviorBlockerSpyware);
                    break;

                case MalwareTypeJson.Service:
                    message = _tools.GetString(Localizer.BehaviorBlockerService);
                    break;

                case MalwareTypeJson.Keylogger:
                    message = _tools.GetString(Localizer.BehaviorBlockerKeylogger);
                    break;

                case MalwareTypeJson.Startup:
                    message = _tools.GetString(Localizer.BehaviorBlockerStartup);
                    break;

                case MalwareTypeJson.HiddenInstall:
                    message = _tools.GetString(Localizer.BehaviorBlockerHiddenInstall);
                    break;

                case MalwareTypeJson.Virus:
                    message = _tools.GetString(Localizer.BehaviorBlockerVirus);
                    break;

                case MalwareTypeJson.Hosts:
                    message = _tools.GetString(Localizer.BehaviorBlockerHosts);
                    break;

                case MalwareTypeJson.Rootkit:
                    message = _tools.GetString(Localizer.BehaviorBlockerRootkit);
                    break;

                case MalwareTypeJson.BrowserSettings:
                    message = _tools.GetString(Localizer.BehaviorBlockerBrowserSettings);
                    break;

                case MalwareTypeJson.Debbuger:
                    message = _tools.GetString(Localizer.BehaviorBlockerDebbuger);
                    break;

                case MalwareTypeJson.RemoteControl:
                    message = _tools.GetString(Localizer.BehaviorBlockerRemoteControl);
                    break;

                case MalwareTypeJson.DirectDiskAccess:
                    message = _tools.GetString(Localizer.BehaviorBlockerDirectDiskAccess);
                    break;

                case MalwareTypeJson.SystemPolices:
                    message = _tools.GetString(Localizer.BehaviorBlockerSystemPolices);
                    break;

                case MalwareTypeJson.Exploit:
                    message = _tools.GetString(Localizer.BehaviorBlockerExploit);
                    break;

                case MalwareTypeJson.CryptoMalware:
                    message = _tools.GetString(Localizer.BehaviorBlockerCryptoMalware);
                    break;

                case MalwareTypeJson.HardeningFirewall:
                    message = _tools.GetString(Localizer.BehaviorBlockerHardeningFirewall);
                    break;
            }

            return message;
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the localized notification type string value based on the given notification type.
        /// </summary>
        public string GetLocalizedString(NotificationJsonType notificationType)
        {
            // Six notification types map to event texts, and any other value returns an empty
            // string. GetNotificationJsonTypeFromString matches against the same six Localizer
            // keys.
            string message = string.Empty;

            switch (notificationType)
            {
                case NotificationJsonType.InfectionImmediately:
                    message = _tools.GetString(Localizer.InfectionImmediateEvent);
                    break;
                case NotificationJsonType.InfectionDaily:
                    message = _tools.GetString(Localizer.InfectionDailyEvent);
                    break;
                case NotificationJsonType.InfectionWeekly:
                    message = _tools.GetString(Localizer.InfectionWeeklyEvent);
                    break;
                case NotificationJsonType.ActionImmediately:
                    message = _tools.GetString(Localizer.ActionImmediateEvent);
                    break;
                case NotificationJsonType.ActionDaily:
                    message = _tools.GetString(Localizer.ActionDailyEvent);
                    break;
                case NotificationJsonType.ActionWeekly:
                    message = _tools.GetString(Localizer.ActionWeeklyEvent);
                    break;
            }

            return message;
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the localized 'not available' message.
        /// </summary>
        public string GetNotAvailableString()
        {
            // Reads Localizer.NotAvailable, whereas GetUser and GetDate fall back to
            // Reporting.NotAvailable.
            return _tools.GetString(Localizer.NotAvailable);
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the antimalware module type based on the given AntimalwareEventModule string value.
        /// </summary>
        public AntimalwareModuleType GetAntimalwareModuleTypeFromString(string module)
        {
            // Reverse of the module lookup: the input is compared with each localized module name
            // in turn using exact, case-sensitive string equality, and the first match wins. These
            // keys come from Localizer, while GetLocalizedString(AntimalwareModuleType) produces
            // text from Reporting keys, so its output matches here only where both keys resolve to
            // the same text.
            if (module == _tools.GetString(Localizer.AntimalwareModuleFileGuard))
            {
                return AntimalwareModuleType.FileGuard;
            }

            if (module == _tools.GetString(Localizer.AntimalwareModuleSurfProtection))
            {
                return AntimalwareModuleType.SurfProtection;
            }

            if (module == _tools.GetString(Localizer.AntimalwareModuleBehaviorBlocker))
            {
                return AntimalwareModuleType.BehaviorBlocker;
            }

            // Reached when no module text matches, including input that differs only in casing or
            // extra spaces; the caller gets a NotImplementedException rather than a default value.
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the malware action type based on the given AntimalwareMalwareAction string value.
        /// </summary>
        public MalwareActionType GetMalwareActionTypeFromString(string actionString)
        {
            // Every check calls GetString again, so a miss costs eight lookups before the throw.
            // If two actions resolved to identical text, the earlier check would win. Example: the
            // Quarantined text fails the first five comparisons and matches on the sixth.
            if (actionString == _tools.GetString(Localizer.AntimalwareActionNone))
            {
                return MalwareActionType.None;
            }

            if (actionString == _tools.GetString(Localizer.AntimalwareActionDetected))
            {
                return MalwareActionType.Detected;
            }

            if (actionString == _tools.GetString(Localizer.AntimalwareActionAllowed))
            {
                return MalwareActionType.Allowed;
            }

            if (actionString == _tools.GetString(Localizer.AntimalwareActionBlocked))
            {
                return MalwareActionType.Blocked;
            }

            if (actionString == _tools.GetString(Localizer.AntimalwareActionAllowedByRule))
            {
                return MalwareActionType.AllowedByRule;
            }

            if (actionString == _tools.GetString(Localizer.AntimalwareActionQuarantined))
            {
                return MalwareActionType.Quarantined;
            }

            if (actionString == _tools.GetString(Localizer.AntimalwareActionDeleted))
            {
                return MalwareActionType.Deleted;
            }

            if (actionString == _tools.GetString(Localizer.AntimalwareActionExcludedFromProtection))
            {
                return MalwareActionType.ExcludedFromProtection;
            }

            // Text that matches none of the eight action labels ends here with
            // NotImplementedException.
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the notification type based on the given NotificationType string value.
        /// </summary>
        public NotificationJsonType GetNotificationJsonTypeFromString(string notificationTypeString)
        {
            // Same first-match scan over the six event texts: infection immediate, daily and
            // weekly, then action immediate, daily and weekly. Each comparison makes a fresh
            // GetString call, and no match throws.
            if (notificationTypeString == _tools.GetString(Localizer.InfectionImmediateEvent))
            {
                return NotificationJsonType.InfectionImmediately;
            }

            if (notificationTypeString == _tools.GetString(Localizer.InfectionDailyEvent))
            {
                return NotificationJsonType.InfectionDaily;
            }

            if (notificationTypeString == _tools.GetString(Localizer.InfectionWeeklyEvent))
            {
                return NotificationJsonType.InfectionWeekly;
            }

            if (notificationTypeString == _tools.GetString(Localizer.ActionImmediateEvent))
            {
                return NotificationJsonType.ActionImmediately;
            }

            if (notificationTypeString == _tools.GetString(Localizer.ActionDailyEvent))
            {
                return NotificationJsonType.ActionDaily;
            }

            if (notificationTypeString == _tools.GetString(Localizer.ActionWeeklyEvent))
            {
                return NotificationJsonType.ActionWeekly;
            }

            throw new NotImplementedException();
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the malware type based on the given Malware string type value.
        /// </summary>
        public MalwareTypeJson GetMalwareTypeJsonFromString(string malwareTypeString)
        {
            // A linear scan over thirty-two malware type texts, in the same order as the forward
            // switch. A string near the end, such as the HardeningFirewall text, is compared
            // thirty-two times, each time with a fresh GetString call.
            if (malwareTypeString == _tools.GetString(Localizer.InfectionMalware))
            {
                return MalwareTypeJson.InfectionMalware;
            }

            if (malwareTypeString == _tools.GetString(Localizer.InfectionPrivacyRisk))
            {
                return MalwareTypeJson.InfectionPrivacyRisk;
            }

            if (malwareTypeString == _tools.GetString(Localizer.InfectionPup))
            {
                return MalwareTypeJson.InfectionPotentiallyUnwantedProgram;
            }

            if (malwareTypeString == _tools.GetString(Localizer.InfectionUnwantedModification))
            {
                return MalwareTypeJson.InfectionPotentiallyUnwantedModification;
            }

            if (malwareTypeString == _tools.GetString(Localizer.InfectionHeuristic))
            {
                return MalwareTypeJson.InfectionHeuristic;
            }

            // Blocked host texts are checked only after all five infection texts, so if an
            // infection label and a host label resolved to the same text, the infection type would
            // be returned.
            if (malwareTypeString == _tools.GetString(Localizer.BlockedHostMalware))
            {
                return MalwareTypeJson.MalwareHost;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BlockedHostPhishing))
            {
                return MalwareTypeJson.PhishingHost;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BlockedHostPup))
            {
                return MalwareTypeJson.PupHost;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BlockedHostPrivacyRisks))
            {
                return MalwareTypeJson.PrivacyRisks;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BlockedHostUserOwn))
            {
                return MalwareTypeJson.UserOwn;
            }

            // The twenty-two behavior blocker texts come last, in the same order as the numeric
            // codes 0 to 20 followed by 100 in GetLocalizedBehaviorBlockerType.
            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerWorm))
            {
                return MalwareTypeJson.Worm;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerDialer))
            {
                return MalwareTypeJson.Dialer;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerBackdoor))
            {
                return MalwareTypeJson.Backdoor;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerHijacker))
            {
                return MalwareTypeJson.Hijacker;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerInject))
            {
                return MalwareTypeJson.Inject;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerDownloader))
            {
                return MalwareTypeJson.Downloader;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerSpyware))
            {
                return MalwareTypeJson.Spyware;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerService))
            {
                return MalwareTypeJson.Service;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerKeylogger))
            {
                return MalwareTypeJson.Keylogger;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerStartup))
            {
                return MalwareTypeJson.Startup;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerHiddenInstall))
            {
                return MalwareTypeJson.HiddenInstall;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerVirus))
            {
                return MalwareTypeJson.Virus;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerHosts))
            {
                return MalwareTypeJson.Hosts;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerRootkit))
            {
                return MalwareTypeJson.Rootkit;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerBrowserSettings))
            {
                return MalwareTypeJson.BrowserSettings;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerDebbuger))
            {
                return MalwareTypeJson.Debbuger;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerRemoteControl))
            {
                return MalwareTypeJson.RemoteControl;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerDirectDiskAccess))
            {
                return MalwareTypeJson.DirectDiskAccess;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerSystemPolices))
            {
                return MalwareTypeJson.SystemPolices;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerExploit))
            {
                return MalwareTypeJson.Exploit;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerCryptoMalware))
            {
                return MalwareTypeJson.CryptoMalware;
            }

            if (malwareTypeString == _tools.GetString(Localizer.BehaviorBlockerHardeningFirewall))
            {
                return MalwareTypeJson.HardeningFirewall;
            }

            // When none of the thirty-two labels matches, this throws NotImplementedException, so
            // callers parsing report text must be ready for it on unknown or differently cased
            // input.
            throw new NotImplementedException();
        }
    }
}
