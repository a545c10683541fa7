/*
 * Defines the fixed set of localizable text entries used for reporting: threat categories,
 * blocked-host kinds, behavior-blocker kinds, protection modules, actions taken, alert schedules,
 * license and protection issues, connection and component states, risk levels, and the lines and
 * headings of alert emails. Each entry is a LocalString whose Key, DefaultValue and Section are
 * set once when the class is first used. Section is always nameof(Reporting), so all entries share
 * one section, and renaming the class changes that section for every entry. Most keys come from
 * nameof of the field, so renaming such a field also renames its key. A few keys are literal
 * strings and stay the same when their field is renamed. The email templates hold composite-format
 * placeholders that callers fill in.
 */
using BranoMex.Localization;
using System;
using System.Linq;

namespace BranoMex.Contracts.Server.Localization
{
    /// <summary>
    /// Holds only static readonly LocalString fields and no methods. Because the fields are
    /// readonly they cannot be reassigned after the type initializer runs. The object initializers
    /// need Key, DefaultValue and Section to have accessible setters or init accessors.
    /// </summary>
    public static class Reporting
    {
        /// <summary>
        /// Starts the detection-category labels. Key is nameof(InfectionMalware), which evaluates
        /// to "InfectionMalware" at compile time, so the key always matches the field name as it is
        /// spelled.
        /// </summary>
        public static readonly LocalString InfectionMalware = new LocalString()
        {
            Key = nameof(InfectionMalware),
            DefaultValue = "Malware",
            Section = nameof(Reporting)
        };

        public static readonly LocalString InfectionPrivacyRisk = new LocalString()
        {
            Key = nameof(InfectionPrivacyRisk),
            DefaultValue = "Privacy Risk",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is the short field name, while the default spells the phrase out in full, so
        /// only the displayed text is long.
        /// </summary>
        public static readonly LocalString InfectionPup = new LocalString()
        {
            Key = nameof(InfectionPup),
            DefaultValue = "Potentially Unwanted Program",
            Section = nameof(Reporting)
        };

        public static readonly LocalString InfectionUnwantedModification = new LocalString()
        {
            Key = nameof(InfectionUnwantedModification),
            DefaultValue = "Potentially Unwanted Modification",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The last of the five detection-category labels. The blocked-host labels that follow are
        /// separate entries even where the words overlap, for example "Malware" here and "Malware
        /// Host" below.
        /// </summary>
        public static readonly LocalString InfectionHeuristic = new LocalString()
        {
            Key = nameof(InfectionHeuristic),
            DefaultValue = "Heuristic",
            Section = nameof(Reporting)
        };



        /// <summary>
        /// Starts the five labels for kinds of blocked host. Each key is nameof of its field, so it
        /// follows any rename.
        /// </summary>
        public static readonly LocalString BlockedHostMalware = new LocalString()
        {
            Key = nameof(BlockedHostMalware),
            DefaultValue = "Malware Host",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BlockedHostPhishing = new LocalString()
        {
            Key = nameof(BlockedHostPhishing),
            DefaultValue = "Phishing Host",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BlockedHostPup = new LocalString()
        {
            Key = nameof(BlockedHostPup),
            DefaultValue = "PUP Host",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key ends in the plural "PrivacyRisks", while InfectionPrivacyRisk uses the singular.
        /// They are two separate keys and are translated independently.
        /// </summary>
        public static readonly LocalString BlockedHostPrivacyRisks = new LocalString()
        {
            Key = nameof(BlockedHostPrivacyRisks),
            DefaultValue = "Privacy Risks",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is "BlockedHostUserOwn". The apostrophe in the default value is ordinary text
        /// and takes no escaping in a C# string literal.
        /// </summary>
        public static readonly LocalString BlockedHostUserOwn = new LocalString()
        {
            Key = nameof(BlockedHostUserOwn),
            DefaultValue = "User's Own",
            Section = nameof(Reporting)
        };



        /// <summary>
        /// Starts the behavior-blocker category labels, which run through
        /// BehaviorBlockerHardeningFirewall. Every key is nameof of its field, so renaming any
        /// field in this group changes the key used for lookup.
        /// </summary>
        public static readonly LocalString BehaviorBlockerWorm = new LocalString()
        {
            Key = nameof(BehaviorBlockerWorm),
            DefaultValue = "Worm",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerDialer = new LocalString()
        {
            Key = nameof(BehaviorBlockerDialer),
            DefaultValue = "Dialer",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerBackdoor = new LocalString()
        {
            Key = nameof(BehaviorBlockerBackdoor),
            DefaultValue = "Backdoor",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerHijacker = new LocalString()
        {
            Key = nameof(BehaviorBlockerHijacker),
            DefaultValue = "Hijacker",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Like its neighbours, the default text is one word taken from the field name's suffix.
        /// </summary>
        public static readonly LocalString BehaviorBlockerInject = new LocalString()
        {
            Key = nameof(BehaviorBlockerInject),
            DefaultValue = "Inject",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerDownloader = new LocalString()
        {
            Key = nameof(BehaviorBlockerDownloader),
            DefaultValue = "Downloader",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerSpyware = new LocalString()
        {
            Key = nameof(BehaviorBlockerSpyware),
            DefaultValue = "Spyware",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerService = new LocalString()
        {
            Key = nameof(BehaviorBlockerService),
            DefaultValue = "Service",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerKeylogger = new LocalString()
        {
            Key = nameof(BehaviorBlockerKeylogger),
            DefaultValue = "Keylogger",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// "Startup" and "Service" are entries in this group, not general UI words. They live in
        /// the Reporting section under keys with the BehaviorBlocker prefix.
        /// </summary>
        public static readonly LocalString BehaviorBlockerStartup = new LocalString()
        {
            Key = nameof(BehaviorBlockerStartup),
            DefaultValue = "Startup",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerHiddenInstall = new LocalString()
        {
            Key = nameof(BehaviorBlockerHiddenInstall),
            DefaultValue = "Hidden install",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerVirus = new LocalString()
        {
            Key = nameof(BehaviorBlockerVirus),
            DefaultValue = "Virus",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerHosts = new LocalString()
        {
            Key = nameof(BehaviorBlockerHosts),
            DefaultValue = "Hosts",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerRootkit = new LocalString()
        {
            Key = nameof(BehaviorBlockerRootkit),
            DefaultValue = "Rootkit",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerBrowserSettings = new LocalString()
        {
            Key = nameof(BehaviorBlockerBrowserSettings),
            DefaultValue = "Browser settings",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is the field name exactly as written, "BehaviorBlockerDebbuger", while the
        /// default reads "Debugger". Renaming the field gives a new key, and translations stored
        /// under the old key would then no longer match.
        /// </summary>
        public static readonly LocalString BehaviorBlockerDebbuger = new LocalString()
        {
            Key = nameof(BehaviorBlockerDebbuger),
            DefaultValue = "Debugger",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerRemoteControl = new LocalString()
        {
            Key = nameof(BehaviorBlockerRemoteControl),
            DefaultValue = "Remote control",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerDirectDiskAccess = new LocalString()
        {
            Key = nameof(BehaviorBlockerDirectDiskAccess),
            DefaultValue = "Direct disk access",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Key and default both follow the spelling used in the field name. Changing either one
        /// changes what is looked up or what is shown.
        /// </summary>
        public static readonly LocalString BehaviorBlockerSystemPolices = new LocalString()
        {
            Key = nameof(BehaviorBlockerSystemPolices),
            DefaultValue = "System polices",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerExploit = new LocalString()
        {
            Key = nameof(BehaviorBlockerExploit),
            DefaultValue = "Exploit",
            Section = nameof(Reporting)
        };

        public static readonly LocalString BehaviorBlockerCryptoMalware = new LocalString()
        {
            Key = nameof(BehaviorBlockerCryptoMalware),
            DefaultValue = "Crypto malware",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The last behavior-blocker label. The two words of the suffix become the lower-case
        /// phrase "Hardening firewall".
        /// </summary>
        public static readonly LocalString BehaviorBlockerHardeningFirewall = new LocalString()
        {
            Key = nameof(BehaviorBlockerHardeningFirewall),
            DefaultValue = "Hardening firewall",
            Section = nameof(Reporting)
        };



        /// <summary>
        /// Starts the three protection-module labels. The key prefix AntimalwareModule keeps them
        /// apart from the behavior-blocker category that shares the words "Behavior Blocker".
        /// </summary>
        public static readonly LocalString AntimalwareModuleFileGuard = new LocalString()
        {
            Key = nameof(AntimalwareModuleFileGuard),
            DefaultValue = "File Guard",
            Section = nameof(Reporting)
        };

        public static readonly LocalString AntimalwareModuleSurfProtection = new LocalString()
        {
            Key = nameof(AntimalwareModuleSurfProtection),
            DefaultValue = "Surf Protection",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The same words appear in the key of BehaviorBlocker entries, but this entry has its own
        /// key, AntimalwareModuleBehaviorBlocker, and its own translation.
        /// </summary>
        public static readonly LocalString AntimalwareModuleBehaviorBlocker = new LocalString()
        {
            Key = nameof(AntimalwareModuleBehaviorBlocker),
            DefaultValue = "Behavior Blocker",
            Section = nameof(Reporting)
        };



        /// <summary>
        /// Starts the labels for actions taken. This one has the default "N/A", the same text as
        /// NotAvailable. Because its key is different, the two can be translated differently.
        /// </summary>
        public static readonly LocalString AntimalwareActionNone = new LocalString()
        {
            Key = nameof(AntimalwareActionNone),
            DefaultValue = "N/A",
            Section = nameof(Reporting)
        };

        public static readonly LocalString AntimalwareActionDetected = new LocalString()
        {
            Key = nameof(AntimalwareActionDetected),
            DefaultValue = "Detected",
            Section = nameof(Reporting)
        };

        public static readonly LocalString AntimalwareActionAllowed = new LocalString()
        {
            Key = nameof(AntimalwareActionAllowed),
            DefaultValue = "Allowed",
            Section = nameof(Reporting)
        };

        public static readonly LocalString AntimalwareActionBlocked = new LocalString()
        {
            Key = nameof(AntimalwareActionBlocked),
            DefaultValue = "Blocked",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is "AntimalwareActionAllowedByRule", which is separate from
        /// AntimalwareActionAllowed, so the two allowed outcomes can carry different wording.
        /// </summary>
        public static readonly LocalString AntimalwareActionAllowedByRule = new LocalString()
        {
            Key = nameof(AntimalwareActionAllowedByRule),
            DefaultValue = "Allowed by Rule",
            Section = nameof(Reporting)
        };

        public static readonly LocalString AntimalwareActionQuarantined = new LocalString()
        {
            Key = nameof(AntimalwareActionQuarantined),
            DefaultValue = "Quarantined",
            Section = nameof(Reporting)
        };

        public static readonly LocalString AntimalwareActionDeleted = new LocalString()
        {
            Key = nameof(AntimalwareActionDeleted),
            DefaultValue = "Deleted",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The last action label. Its default is the longest in the group.
        /// </summary>
        public static readonly LocalString AntimalwareActionExcludedFromProtection = new LocalString()
        {
            Key = nameof(AntimalwareActionExcludedFromProtection),
            DefaultValue = "Excluded from Protection",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Starts six alert-schedule labels: infection and action alerts, each immediate,
        /// end-of-day and end-of-week. The field names follow the pattern kind, then period, then
        /// "Event".
        /// </summary>
        public static readonly LocalString InfectionImmediateEvent = new LocalString()
        {
            Key = nameof(InfectionImmediateEvent),
            DefaultValue = "Immediate infection alert",
            Section = nameof(Reporting)
        };

        public static readonly LocalString InfectionDailyEvent = new LocalString()
        {
            Key = nameof(InfectionDailyEvent),
            DefaultValue = "End of day infection alert",
            Section = nameof(Reporting)
        };

        public static readonly LocalString InfectionWeeklyEvent = new LocalString()
        {
            Key = nameof(InfectionWeeklyEvent),
            DefaultValue = "End of week infection alert",
            Section = nameof(Reporting)
        };

        public static readonly LocalString ActionImmediateEvent = new LocalString()
        {
            Key = nameof(ActionImmediateEvent),
            DefaultValue = "Immediate action alert",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// After this entry comes ActionWeeklyEvent, which completes the three action-alert
        /// schedules.
        /// </summary>
        public static readonly LocalString ActionDailyEvent = new LocalString()
        {
            Key = nameof(ActionDailyEvent),
            DefaultValue = "End of day action alert",
            Section = nameof(Reporting)
        };
        public static readonly LocalString ActionWeeklyEvent = new LocalString()
        {
            Key = nameof(ActionWeeklyEvent),
            DefaultValue = "End of week action alert",
            Section = nameof(Reporting)
        };



        /// <summary>
        /// A general "N/A" entry with key "NotAvailable". It shares its default text with
        /// AntimalwareActionNone but has its own key.
        /// </summary>
        public static readonly LocalString NotAvailable = new LocalString()
        {
            Key = nameof(NotAvailable),
            DefaultValue = "N/A",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The template has three placeholders: {0} before "protection software", {1} after
        /// "alerted", and {2} in square brackets. Formatted with string.Format, fewer than three
        /// arguments throw a FormatException, while extra arguments are ignored.
        /// </summary>
        public static readonly LocalString ImmediateInfectionEmailTopic = new LocalString()
        {
            Key = nameof(ImmediateInfectionEmailTopic),
            DefaultValue = "{0} protection software alerted {1} [{2}] to the following finding:",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// A two-placeholder title: {0} after "for" and {1} after the colon. For example, passing
        /// "A" and "B" gives "Infection Alert for A: B".
        /// </summary>
        public static readonly LocalString ImmediateInfectionEmailTitle = new LocalString()
        {
            Key = nameof(ImmediateInfectionEmailTitle),
            DefaultValue = "Infection Alert for {0}: {1}",
            Section = nameof(Reporting)
        };


        /// <summary>
        /// The key is the literal "NotManagedIssue", not nameof, so renaming this field leaves the
        /// key unchanged. A lookup must use "NotManagedIssue", not the field name.
        /// </summary>
        public static readonly LocalString NotManaged = new LocalString()
        {
            Key = "NotManagedIssue",
            DefaultValue = "Not managed",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The literal key adds the "Issue" suffix, as NotManaged and ExpiredLicense do.
        /// </summary>
        public static readonly LocalString TrialLicense = new LocalString()
        {
            Key = "TrialLicenseIssue",
            DefaultValue = "Trial license",
            Section = nameof(Reporting)
        };

        public static readonly LocalString ExpiredLicense = new LocalString()
        {
            Key = "ExpiredLicenseIssue",
            DefaultValue = "Expired license",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The literal key equals the field name without the suffix. Because it is not nameof, a
        /// rename of the field does not update it.
        /// </summary>
        public static readonly LocalString InvalidLicense = new LocalString()
        {
            Key = "InvalidLicense",
            DefaultValue = "Invalid license",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Key "MapReachedLicense" with the default "Mapping limit". Both are literals, so neither
        /// follows a rename.
        /// </summary>
        public static readonly LocalString MapReachedLicense = new LocalString()
        {
            Key = "MapReachedLicense",
            DefaultValue = "Mapping limit",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// From here the defaults read as instructions, "Enable protection" and "Enable policy",
        /// not as state names. Both keys are literals matching their field names.
        /// </summary>
        public static readonly LocalString EnableProtection = new LocalString()
        {
            Key = "EnableProtection",
            DefaultValue = "Enable protection",
            Section = nameof(Reporting)
        };

        public static readonly LocalString EnableProtectionPolicyDisabled = new LocalString()
        {
            Key = "EnableProtectionPolicyDisabled",
            DefaultValue = "Enable policy",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is "ScanRequired", while the shown text is "Never scanned". Only the key ties
        /// this entry to its translations.
        /// </summary>
        public static readonly LocalString ScanRequired = new LocalString()
        {
            Key = "ScanRequired",
            DefaultValue = "Never scanned",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// A literal key "NeverUpdated". It sits alongside ScanRequired as a never-done entry.
        /// </summary>
        public static readonly LocalString NeverUpdated = new LocalString()
        {
            Key = "NeverUpdated",
            DefaultValue = "Never updated",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// A generic "Error" entry. It is keyed by nameof, so its key is "Error" inside the
        /// Reporting section.
        /// </summary>
        public static readonly LocalString Error = new LocalString()
        {
            Key = nameof(Error),
            DefaultValue = "Error",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is "Online", but the default text shown is "New". Code that compares displayed
        /// text would see "New", not "Online".
        /// </summary>
        public static readonly LocalString Online = new LocalString()
        {
            Key = nameof(Online),
            DefaultValue = "New",
            Section = nameof(Reporting)
        };

        

        /// <summary>
        /// Starts the connection-state labels Connected, Offline and NeverStatus. Each is keyed by
        /// nameof.
        /// </summary>
        public static readonly LocalString Connected = new LocalString()
        {
            Key = nameof(Connected),
            DefaultValue = "Connected",
            Section = nameof(Reporting)
        };

        public static readonly LocalString Offline = new LocalString()
        {
            Key = nameof(Offline),
            DefaultValue = "Offline",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is "NeverStatus", while the default is just "Never". The suffix keeps this key
        /// apart from other "Never" keys such as NeverUpdated.
        /// </summary>
        public static readonly LocalString NeverStatus = new LocalString()
        {
            Key = nameof(NeverStatus),
            DefaultValue = "Never",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key "Success" shows the past-tense "Succeeded". Its counterpart NotSuccess shows
        /// "Unsuccessful".
        /// </summary>
        public static readonly LocalString Success = new LocalString()
        {
            Key = nameof(Success),
            DefaultValue = "Succeeded",
            Section = nameof(Reporting)
        };

        public static readonly LocalString NotSuccess = new LocalString()
        {
            Key = nameof(NotSuccess),
            DefaultValue = "Unsuccessful",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The literal key "ComponentEnabled" differs from the field name Enabled. A rename of the
        /// field keeps the key, and lookups must use "ComponentEnabled".
        /// </summary>
        public static readonly LocalString Enabled = new LocalString()
        {
            Key = "ComponentEnabled",
            DefaultValue = "Enabled",
            Section = nameof(Reporting)
        };
        /// <summary>
        /// Paired with Enabled. The key "ComponentDisabled" is a literal, not nameof.
        /// </summary>
        public static readonly LocalString Disabled = new LocalString()
        {
            Key = "ComponentDisabled",
            DefaultValue = "Disabled",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Starts the three protection-status labels. The literal keys add a "Status" suffix to the
        /// field names.
        /// </summary>
        public static readonly LocalString Protected = new LocalString()
        {
            Key = "ProtectedStatus",
            DefaultValue = "Protected",
            Section = nameof(Reporting)
        };

        public static readonly LocalString PartiallyProtected = new LocalString()
        {
            Key = "PartiallyProtectedStatus",
            DefaultValue = "Partially protected",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The default text includes an exclamation mark, which the other two status defaults lack.
        /// </summary>
        public static readonly LocalString NotProtected = new LocalString()
        {
            Key = "NotProtectedStatus",
            DefaultValue = "Not protected!",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Starts the email detail lines, each with a single {0} placeholder. This key is the
        /// literal "DetectedObjectMail", not the field name.
        /// </summary>
        public static readonly LocalString DetectedObjectEmailEntry = new LocalString()
        {
            Key = "DetectedObjectMail",
            DefaultValue = "Detected object: {0}",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// One {0} placeholder after "Location:". Later detail lines use nameof keys, so their keys
        /// match their field names.
        /// </summary>
        public static readonly LocalString InfectionLocationEmailEntry = new LocalString()
        {
            Key = nameof(InfectionLocationEmailEntry),
            DefaultValue = "Location: {0}",
            Section = nameof(Reporting)
        };

        public static readonly LocalString InfectionTypeEmailEntry = new LocalString()
        {
            Key = nameof(InfectionTypeEmailEntry),
            DefaultValue = "Type: {0}",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Formats one value after "Risk:". The RiskLow to RiskNotCategorized entries are separate
        /// labels that a caller could pass in here.
        /// </summary>
        public static readonly LocalString RiskEmailEntry = new LocalString()
        {
            Key = nameof(RiskEmailEntry),
            DefaultValue = "Risk: {0}",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The key is the field name as written, "DetectedEmailEntryEmailEntry". The default
        /// formats one value after "Detected by:".
        /// </summary>
        public static readonly LocalString DetectedEmailEntryEmailEntry = new LocalString()
        {
            Key = nameof(DetectedEmailEntryEmailEntry),
            DefaultValue = "Detected by: {0}",
            Section = nameof(Reporting)
        };

        public static readonly LocalString PerformedActionEmailEntry = new LocalString()
        {
            Key = nameof(PerformedActionEmailEntry),
            DefaultValue = "Performed action: {0}",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Machine and user lines each take one value. The timestamp line below also takes one, and
        /// its formatting is left to the caller.
        /// </summary>
        public static readonly LocalString MachineEmailEntry = new LocalString()
        {
            Key = nameof(MachineEmailEntry),
            DefaultValue = "Machine: {0}",
            Section = nameof(Reporting)
        };

        public static readonly LocalString UserEmailEntry = new LocalString()
        {
            Key = nameof(UserEmailEntry),
            DefaultValue = "User: {0}",
            Section = nameof(Reporting)
        };

        public static readonly LocalString TimestampEmailEntry = new LocalString()
        {
            Key = nameof(TimestampEmailEntry),
            DefaultValue = "Timestamp: {0}",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Three placeholders arranged as in ImmediateInfectionEmailTopic. Only the ending differs,
        /// with the plural "findings".
        /// </summary>
        public static readonly LocalString DailyInfectionEmailTopic = new LocalString()
        {
            Key = nameof(DailyInfectionEmailTopic),
            DefaultValue = "{0} protection software alerted {1} [{2}] to the following findings:",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Five placeholders. {3} and {4} bound the period in "between {3} and {4}", so a
        /// string.Format call needs at least five arguments.
        /// </summary>
        public static readonly LocalString WeeklyInfectionEmailTopic = new LocalString()
        {
            Key = nameof(WeeklyInfectionEmailTopic),
            DefaultValue = "{0} protection software alerted {1} [{2}] between {3} and {4} to the following findings:",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Three placeholders: {0} before "Infection reports", {1} after "for", and {2} in
        /// brackets.
        /// </summary>
        public static readonly LocalString PeriodInfectionEmailTitle = new LocalString()
        {
            Key = nameof(PeriodInfectionEmailTitle),
            DefaultValue = "{0} Infection reports for {1} [{2}]",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Plain text with no placeholders, keyed "NoInfectionFound".
        /// </summary>
        public static readonly LocalString NoInfectionFound = new LocalString()
        {
            Key = nameof(NoInfectionFound),
            DefaultValue = "No infection found",
            Section = nameof(Reporting)
        };


        /// <summary>
        /// Four placeholders. The first three sit as in the infection topics, and {3} follows the
        /// dash before the colon, so formatting needs at least four arguments.
        /// </summary>
        public static readonly LocalString DailyActionEmailTopic = new LocalString()
        {
            Key = nameof(DailyActionEmailTopic),
            DefaultValue = "{0} protection software alerted to the following actions executed on {1} [{2}] - {3}:",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Five placeholders. {3} and {4} bound the period in "between {3} and {4}".
        /// </summary>
        public static readonly LocalString WeeklyActionEmailTopic = new LocalString()
        {
            Key = nameof(WeeklyActionEmailTopic),
            DefaultValue = "{0} protection software alerted to the following actions executed on {1} [{2}] between {3} and {4}:",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Three placeholders, as in PeriodInfectionEmailTitle, but the text uses lower-case
        /// "action reports".
        /// </summary>
        public static readonly LocalString PeriodActionEmailTitle = new LocalString()
        {
            Key = nameof(PeriodActionEmailTitle),
            DefaultValue = "{0} action reports for {1} [{2}]",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Has no placeholders. It is the action counterpart of NoInfectionFound.
        /// </summary>
        public static readonly LocalString NoActionFound = new LocalString()
        {
            Key = nameof(NoActionFound),
            DefaultValue = "No actions performed",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Starts the seven risk-level labels, each keyed by nameof of its field and ending in the
        /// word "risk".
        /// </summary>
        public static readonly LocalString RiskLow = new LocalString()
        {
            Key = nameof(RiskLow),
            DefaultValue = "Low risk",
            Section = nameof(Reporting)
        };

        public static readonly LocalString RiskMedium = new LocalString()
        {
            Key = nameof(RiskMedium),
            DefaultValue = "Medium risk",
            Section = nameof(Reporting)
        };

        public static readonly LocalString RiskHigh = new LocalString()
        {
            Key = nameof(RiskHigh),
            DefaultValue = "High risk",
            Section = nameof(Reporting)
        };

        public static readonly LocalString RiskUnknown = new LocalString()
        {
            Key = nameof(RiskUnknown),
            DefaultValue = "Unknown risk",
            Section = nameof(Reporting)
        };

        public static readonly LocalString RiskHidden = new LocalString()
        {
            Key = nameof(RiskHidden),
            DefaultValue = "Hidden risk",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// Key "RiskSigned" with the default "Signed risk". Like the other risk keys, it follows
        /// any rename of the field.
        /// </summary>
        public static readonly LocalString RiskSigned = new LocalString()
        {
            Key = nameof(RiskSigned),
            DefaultValue = "Signed risk",
            Section = nameof(Reporting)
        };

        /// <summary>
        /// The last entry. The key is "RiskNotCategorized", while the default reads "Uncategorized
        /// risk".
        /// </summary>
        public static readonly LocalString RiskNotCategorized = new LocalString()
        {
            Key = nameof(RiskNotCategorized),
            DefaultValue = "Uncategorized risk",
            Section = nameof(Reporting)
        };
    }
}
