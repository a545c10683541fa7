/*
 * Converts between the enum values used in JSON reports and their localized display text, in both
 * directions, with every lookup going through the shared tools object's GetString. The
 * GetLocalizedString overloads switch on an enum, fetch the matching resource key, and return
 * String.Empty for any value they do not list. The FromString methods compare the input text
 * against each key's text in a fixed order using ordinal, case-sensitive string equality, return
 * the first match, and throw NotImplementedException when none matches. A string from a forward
 * method maps back to the same value only if GetString returns the same text for that key on both
 * calls and no earlier-tested key resolves to identical text.
 */
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server.Localization;
using System;

namespace BranoMex.Contracts.Server.JsonReporting
{
    using Reporting = BranoMex.Contracts.Server.Localization.Reporting;

    /// <summary>
    /// Adds JSON-report conversions on top of ReportLocalizer. The only state is the tools
    /// reference, so every result depends solely on what GetString returns at the moment of each
    /// call; nothing is cached.
    /// </summary>
    public class ReportJsonLocalizer : ReportLocalizer, IReportJsonLocalizer
    {
        /// <summary>
        /// Holds the same tools instance that is handed to the base constructor. All lookups in
        /// this class go through it.
        /// </summary>
        private readonly IApplicationTools _tools;

        #region Constructors

        /// <summary>
        /// No null check is made here. If the base constructor accepts a null argument, the failure
        /// shows up only when a method first calls GetString.
        /// </summary>
        public ReportJsonLocalizer(IApplicationTools tools)
            : base(tools)
        {
            _tools = tools;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Forward lookup for the eight actions listed below. Any other value, such as an integer
        /// cast to MalwareActionType, skips every case and yields String.Empty without an
        /// exception, unlike GetMalwareActionTypeFromString, which throws on unmatched input.
        /// </summary>
        public string GetLocalizedString(MalwareActionType action)
        {
            // Starting from String.Empty means an unlisted value returns an empty string rather
            // than null.
            String r = String.Empty;
            switch (action)
            {
                case MalwareActionType.None:
                    r = _tools.GetString(Reporting.AntimalwareActionNone);
                    break;

                case MalwareActionType.Detected:
                    r = _tools.GetString(Reporting.AntimalwareActionDetected);
                    break;

                case MalwareActionType.Allowed:
                    r = _tools.GetString(Reporting.AntimalwareActionAllowed);
                    break;

                case MalwareActionType.Blocked:
                    r = _tools.GetString(Reporting.AntimalwareActionBlocked);
                    break;

                case MalwareActionType.AllowedByRule:
                    r = _tools.GetString(Reporting.AntimalwareActionAllowedByRule);
                    break;

                case MalwareActionType.Quarantined:
                    r = _tools.GetString(Reporting.AntimalwareActionQuarantined);
                    break;

                case MalwareActionType.Deleted:
                    r = _tools.GetString(Reporting.AntimalwareActionDeleted);
                    break;

                case MalwareActionType.ExcludedFromProtection:
                    r = _tools.GetString(Reporting.AntimalwareActionExcludedFromProtection);
                    break;
            }

            return r;
        }

        /// <summary>
        /// Forward lookup for 32 malware kinds in three key groups: five Infection keys, five
        /// BlockedHost keys and 22 BehaviorBlocker keys. An unlisted value returns String.Empty.
        /// The case order here matches the test order in GetMalwareTypeJsonFromString, so a change
        /// to one switch needs the same change in the other.
        /// </summary>
        public string GetLocalizedString(MalwareTypeJson malwareType)
        {
            String r = String.Empty;
            switch (malwareType)
            {
                case MalwareTypeJson.InfectionMalware:
                    r = _tools.GetString(Reporting.InfectionMalware);
                    break;

                case MalwareTypeJson.InfectionPrivacyRisk:
                    r = _tools.GetString(Reporting.InfectionPrivacyRisk);
                    break;

                // The enum name and key name differ here, InfectionPotentiallyUnwantedProgram
                // against InfectionPup. The reverse method pairs the same key back to this value.
                case MalwareTypeJson.InfectionPotentiallyUnwantedProgram:
                    r = _tools.GetString(Reporting.InfectionPup);
                    break;

                // InfectionPotentiallyUnwantedModification reads the InfectionUnwantedModification
                // key. The reverse method relies on the same pairing.
                case MalwareTypeJson.InfectionPotentiallyUnwantedModification:
                    r = _tools.GetString(Reporting.InfectionUnwantedModification);
                    break;

                case MalwareTypeJson.InfectionHeuristic:
                    r = _tools.GetString(Reporting.InfectionHeuristic);
                    break;

                // Host-related values use BlockedHost keys rather than Infection keys, even where
                // the subject matches. For example, PupHost uses BlockedHostPup while
                // InfectionPotentiallyUnwantedProgram uses InfectionPup.
                case MalwareTypeJson.MalwareHost:
                    r = _tools.GetString(Reporting.BlockedHostMalware);
                    break;

                case MalwareTypeJson.PhishingHost:
                    r = _tools.GetString(Reporting.BlockedHostPhishing);
                    break;

                case MalwareTypeJson.PupHost:
                    r = _tools.GetString(Reporting.BlockedHostPup);
                    break;

                // PrivacyRisks uses the BlockedHost key, not the InfectionPrivacyRisk key above.
                // If both keys ever resolve to the same text, the reverse lookup returns
                // InfectionPrivacyRisk for it, because that key is tested first.
                case MalwareTypeJson.PrivacyRisks:
                    r = _tools.GetString(Reporting.BlockedHostPrivacyRisks);
                    break;

                case MalwareTypeJson.UserOwn:
                    r = _tools.GetString(Reporting.BlockedHostUserOwn);
                    break;

                case MalwareTypeJson.Worm:
                    r = _tools.GetString(Reporting.BehaviorBlockerWorm);
                    break;

                case MalwareTypeJson.Dialer:
                    r = _tools.GetString(Reporting.BehaviorBlockerDialer);
                    break;

                case MalwareTypeJson.Backdoor:
                    r = _tools.GetString(Reporting.BehaviorBlockerBackdoor);
                    break;

                case MalwareTypeJson.Hijacker:
                    r = _tools.GetString(Reporting.BehaviorBlockerHijacker);
                    break;

                case MalwareTypeJson.Inject:
                    r = _tools.GetString(Reporting.BehaviorBlockerInject);
                    break;

                case MalwareTypeJson.Downloader:
                    r = _tools.GetString(Reporting.BehaviorBlockerDownloader);
                    break;

                case MalwareTypeJson.Spyware:
                    r = _tools.GetString(Reporting.BehaviorBlockerSpyware);
                    break;

                case MalwareTypeJson.Service:
                    r = _tools.GetString(Reporting.BehaviorBlockerService);
                    break;

                case MalwareTypeJson.Keylogger:
                    r = _tools.GetString(Reporting.BehaviorBlockerKeylogger);
                    break;

                case MalwareTypeJson.Startup:
                    r = _tools.GetString(Reporting.BehaviorBlockerStartup);
                    break;

                case MalwareTypeJson.HiddenInstall:
                    r = _tools.GetString(Reporting.BehaviorBlockerHiddenInstall);
                    break;

                case MalwareTypeJson.Virus:
                    r = _tools.GetString(Reporting.BehaviorBlockerVirus);
                    break;

                // Hosts belongs to the behavior-blocker group and reads a BehaviorBlocker key. It
                // is separate from the five BlockedHost values above.
                case MalwareTypeJson.Hosts:
                    r = _tools.GetString(Reporting.BehaviorBlockerHosts);
                    break;

                case MalwareTypeJson.Rootkit:
                    r = _tools.GetString(Reporting.BehaviorBlockerRootkit);
                    break;

                case MalwareTypeJson.BrowserSettings:
                    r = _tools.GetString(Reporting.BehaviorBlockerBrowserSettings);
                    break;

                case MalwareTypeJson.Debbuger:
                    r = _tools.GetString(Reporting.BehaviorBlockerDebbuger);
                    break;

                case MalwareTypeJson.RemoteControl:
                    r = _tools.GetString(Reporting.BehaviorBlockerRemoteControl);
                    break;

                case MalwareTypeJson.DirectDiskAccess:
                    r = _tools.GetString(Reporting.BehaviorBlockerDirectDiskAccess);
                    break;

                case MalwareTypeJson.SystemPolices:
                    r = _tools.GetString(Reporting.BehaviorBlockerSystemPolices);
                    break;

                case MalwareTypeJson.Exploit:
                    r = _tools.GetString(Reporting.BehaviorBlockerExploit);
                    break;

                case MalwareTypeJson.CryptoMalware:
                    r = _tools.GetString(Reporting.BehaviorBlockerCryptoMalware);
                    break;

                case MalwareTypeJson.HardeningFirewall:
                    r = _tools.GetString(Reporting.BehaviorBlockerHardeningFirewall);
                    break;
            }

            return r;
        }

        /// <summary>
        /// Forward lookup for six notification kinds: infection or action events, each at
        /// immediate, daily or weekly frequency. Any other value returns String.Empty.
        /// </summary>
        public string GetLocalizedString(NotificationJsonType notificationType)
        {
            String r = String.Empty;
            switch (notificationType)
            {
                case NotificationJsonType.InfectionImmediately:
                    r = _tools.GetString(Reporting.InfectionImmediateEvent);
                    break;

                case NotificationJsonType.InfectionDaily:
                    r = _tools.GetString(Reporting.InfectionDailyEvent);
                    break;

                case NotificationJsonType.InfectionWeekly:
                    r = _tools.GetString(Reporting.InfectionWeeklyEvent);
                    break;

                case NotificationJsonType.ActionImmediately:
                    r = _tools.GetString(Reporting.ActionImmediateEvent);
                    break;

                case NotificationJsonType.ActionDaily:
                    r = _tools.GetString(Reporting.ActionDailyEvent);
                    break;

                case NotificationJsonType.ActionWeekly:
                    r = _tools.GetString(Reporting.ActionWeeklyEvent);
                    break;
            }

            return r;
        }

        /// <summary>
        /// Reads the NotAvailable key anew on each call. The result therefore follows whatever
        /// GetString currently returns and is never stored.
        /// </summary>
        public String GetNotAvailableString()
        {
            return _tools.GetString(Reporting.NotAvailable);
        }

        /// <summary>
        /// Reverse lookup that recognizes only three modules, and this class has no matching
        /// forward method. For example, if module equals the SurfProtection text, the FileGuard
        /// test fails, the second test matches, and SurfProtection is returned after two GetString
        /// calls.
        /// </summary>
        public AntimalwareModuleType GetAntimalwareModuleTypeFromString(String module)
        {
            AntimalwareModuleType r;
            // GetString runs again for every branch tested, so input matching the last branch
            // costs three lookups. Comparison uses ordinal, case-sensitive equality, so text
            // differing only in case or whitespace does not match.
            if (module == _tools.GetString(Reporting.AntimalwareModuleFileGuard))
            {
                r = AntimalwareModuleType.FileGuard;
            }
            else if (module == _tools.GetString(Reporting.AntimalwareModuleSurfProtection))
            {
                r = AntimalwareModuleType.SurfProtection;
            }
            else if (module == _tools.GetString(Reporting.AntimalwareModuleBehaviorBlocker))
            {
                r = AntimalwareModuleType.BehaviorBlocker;
            }
            else
            {
                // Unmatched input ends here with an exception rather than a default value. This
                // includes null, unless GetString returns null for one of these keys, and text
                // localized differently from what GetString currently returns. Callers reading
                // stored or external text must handle it.
                throw new NotImplementedException();
            }

            return r;
        }

        /// <summary>
        /// Inverse of GetLocalizedString(MalwareActionType), testing the same eight keys in the
        /// same order. For example, input equal to the Blocked text fails the None, Detected and
        /// Allowed tests, then matches on the fourth lookup and returns Blocked.
        /// </summary>
        public MalwareActionType GetMalwareActionTypeFromString(String actionString)
        {
            MalwareActionType r;
            // Ties go to the earliest branch. If two action keys resolved to identical text, that
            // text would always come back as the first of them, and the later value could never be
            // recovered.
            if (actionString == _tools.GetString(Reporting.AntimalwareActionNone))
            {
                r = MalwareActionType.None;
            }
            else if (actionString == _tools.GetString(Reporting.AntimalwareActionDetected))
            {
                r = MalwareActionType.Detected;
            }
            else if (actionString == _tools.GetString(Reporting.AntimalwareActionAllowed))
            {
                r = MalwareActionType.Allowed;
            }
            else if (actionString == _tools.GetString(Reporting.AntimalwareActionBlocked))
            {
                r = MalwareActionType.Blocked;
            }
            else if (actionString == _tools.GetString(Reporting.AntimalwareActionAllowedByRule))
            {
                r = MalwareActionType.AllowedByRule;
            }
            else if (actionString == _tools.GetString(Reporting.AntimalwareActionQuarantined))
            {
                r = MalwareActionType.Quarantined;
            }
            else if (actionString == _tools.GetString(Reporting.AntimalwareActionDeleted))
            {
                r = MalwareActionType.Deleted;
            }
            else if (actionString == _tools.GetString(Reporting.AntimalwareActionExcludedFromProtection))
            {
                r = MalwareActionType.ExcludedFromProtection;
            }
            else
            {
                // Reached after all eight comparisons fail. An unrecognized string never quietly
                // becomes None.
                throw new NotImplementedException();
            }

            return r;
        }

        /// <summary>
        /// Inverse of GetLocalizedString(NotificationJsonType) over the same six keys and order.
        /// Infection kinds are tested before action kinds, so input matching the ActionWeekly text
        /// performs six lookups before returning.
        /// </summary>
        public NotificationJsonType GetNotificationJsonTypeFromString(String notificationTypeString)
        {
            NotificationJsonType r;
            // Equality is ordinal and case-sensitive, so the input must be exactly the text
            // GetString gives for the key, with no trimming or case folding.
            if (notificationTypeString == _tools.GetString(Reporting.InfectionImmediateEvent))
            {
                r = NotificationJsonType.InfectionImmediately;
            }
            else if (notificationTypeString == _tools.GetString(Reporting.InfectionDailyEvent))
            {
                r = NotificationJsonType.InfectionDaily;
            }
            else if (notificationTypeString == _tools.GetString(Reporting.InfectionWeeklyEvent))
            {
                r = NotificationJsonType.InfectionWeekly;
            }
            else if (notificationTypeString == _tools.GetString(Reporting.ActionImmediateEvent))
            {
                r = NotificationJsonType.ActionImmediately;
            }
            else if (notificationTypeString == _tools.GetString(Reporting.ActionDailyEvent))
            {
                r = NotificationJsonType.ActionDaily;
            }
            else if (notificationTypeString == _tools.GetString(Reporting.ActionWeeklyEvent))
            {
                r = NotificationJsonType.ActionWeekly;
            }
            else
            {
                // Any string other than the six localized notification texts throws here, so this
                // method cannot be used to test whether a string is valid.
                throw new NotImplementedException();
            }

            return r;
        }

        /// <summary>
        /// Inverse of GetLocalizedString(MalwareTypeJson), testing the 32 keys in the same order as
        /// that switch. GetString is called once per failed branch, so input matching
        /// HardeningFirewall costs 32 lookups, and unmatched input costs 32 lookups before it
        /// throws.
        /// </summary>
        public MalwareTypeJson GetMalwareTypeJsonFromString(String malwareTypeString)
        {
            MalwareTypeJson r;
            if (malwareTypeString == _tools.GetString(Reporting.InfectionMalware))
            {
                // Infection keys are checked first, so if an Infection key and a later BlockedHost
                // or BehaviorBlocker key resolved to the same text, the Infection value would win.
                r = MalwareTypeJson.InfectionMalware;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.InfectionPrivacyRisk))
            {
                r = MalwareTypeJson.InfectionPrivacyRisk;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.InfectionPup))
            {
                // InfectionPup text maps back to InfectionPotentiallyUnwantedProgram, mirroring
                // the forward switch's pairing.
                r = MalwareTypeJson.InfectionPotentiallyUnwantedProgram;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.InfectionUnwantedModification))
            {
                r = MalwareTypeJson.InfectionPotentiallyUnwantedModification;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.InfectionHeuristic))
            {
                r = MalwareTypeJson.InfectionHeuristic;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BlockedHostMalware))
            {
                // The BlockedHost group starts here. Each host value is recovered only from its
                // BlockedHost key, never from the Infection key with the related name.
                r = MalwareTypeJson.MalwareHost;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BlockedHostPhishing))
            {
                r = MalwareTypeJson.PhishingHost;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BlockedHostPup))
            {
                r = MalwareTypeJson.PupHost;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BlockedHostPrivacyRisks))
            {
                // PrivacyRisks is recovered from the BlockedHost key, distinct from
                // InfectionPrivacyRisk, which was tested earlier.
                r = MalwareTypeJson.PrivacyRisks;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BlockedHostUserOwn))
            {
                r = MalwareTypeJson.UserOwn;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerWorm))
            {
                // The behavior-blocker group starts here and runs through HardeningFirewall in the
                // same order as the forward switch.
                r = MalwareTypeJson.Worm;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerDialer))
            {
                r = MalwareTypeJson.Dialer;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerBackdoor))
            {
                r = MalwareTypeJson.Backdoor;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerHijacker))
            {
                r = MalwareTypeJson.Hijacker;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerInject))
            {
                r = MalwareTypeJson.Inject;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerDownloader))
            {
                r = MalwareTypeJson.Downloader;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerSpyware))
            {
                r = MalwareTypeJson.Spyware;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerService))
            {
                r = MalwareTypeJson.Service;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerKeylogger))
            {
                r = MalwareTypeJson.Keylogger;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerStartup))
            {
                r = MalwareTypeJson.Startup;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerHiddenInstall))
            {
                r = MalwareTypeJson.HiddenInstall;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerVirus))
            {
                r = MalwareTypeJson.Virus;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerHosts))
            {
                // Hosts is matched only by its BehaviorBlocker key. It is unrelated to the
                // BlockedHost comparisons above.
                r = MalwareTypeJson.Hosts;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerRootkit))
            {
                r = MalwareTypeJson.Rootkit;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerBrowserSettings))
            {
                r = MalwareTypeJson.BrowserSettings;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerDebbuger))
            {
                r = MalwareTypeJson.Debbuger;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerRemoteControl))
            {
                r = MalwareTypeJson.RemoteControl;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerDirectDiskAccess))
            {
                r = MalwareTypeJson.DirectDiskAccess;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerSystemPolices))
            {
                r = MalwareTypeJson.SystemPolices;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerExploit))
            {
                r = MalwareTypeJson.Exploit;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerCryptoMalware))
            {
                r = MalwareTypeJson.CryptoMalware;
            }
            else if (malwareTypeString == _tools.GetString(Reporting.BehaviorBlockerHardeningFirewall))
            {
                r = MalwareTypeJson.HardeningFirewall;
            }
            else
            {
                // Thrown after all 32 comparisons fail, including for null input unless some key
                // resolves to null. The caller gets no partial or default result.
                throw new NotImplementedException();
            }

            // r is always assigned before this point, because every path that does not set it
            // throws instead.
            return r;
        }

        #endregion
    }
}
