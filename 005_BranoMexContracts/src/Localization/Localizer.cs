/*
 * Declares shared static LocalString entries for scan-result labels, alert-setting names and email
 * report text. Each entry pairs a lookup Key with an English DefaultValue and a Section taken from
 * the class's own simple name, so every entry here falls in the "Localizer" section. The first
 * block names detection categories, host-block reasons, behavior-blocker categories, protection
 * modules and performed actions. Two trios then label the immediate, daily and weekly alert
 * settings, and the last block holds email lines and templates whose numbered placeholders a
 * caller fills in. The fields hold no logic and are built by the class's static initializer.
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Localization
{
    public static class Localizer
    {
        #region Tasks results

        /// <summary>
        /// Infection categories. Section is computed with typeof(Localizer).Name, which yields
        /// "Localizer", so renaming the class changes the section string of every entry here.
        /// Renaming a field alone leaves its Key string, and so its lookup, unchanged.
        /// </summary>
        public static readonly LocalString InfectionMalware = new LocalString()
            { Key = "InfectionMalware", DefaultValue = "Malware", Section = typeof(Localizer).Name };
        public static readonly LocalString InfectionPrivacyRisk = new LocalString()
            { Key = "InfectionPrivacyRisk", DefaultValue = "Privacy Risk", Section = typeof(Localizer).Name };
        /// <summary>
        /// The Key keeps the short form Pup while the default text spells the phrase out, so the
        /// display wording can change without touching the key.
        /// </summary>
        public static readonly LocalString InfectionPup = new LocalString()
            { Key = "InfectionPup", DefaultValue = "Potentially Unwanted Program", Section = typeof(Localizer).Name };
        public static readonly LocalString InfectionUnwantedModification = new LocalString()
            { Key = "InfectionUnwantedModification", DefaultValue = "Potentially Unwanted Modification", Section = typeof(Localizer).Name };
        public static readonly LocalString InfectionHeuristic = new LocalString()
            { Key = "InfectionHeuristic", DefaultValue = "Heuristic", Section = typeof(Localizer).Name };

        /// <summary>
        /// Reasons a host was blocked. These keys use a different prefix from the Infection entries
        /// above, so BlockedHostPup and InfectionPup are separate entries that can be worded
        /// differently.
        /// </summary>
        public static readonly LocalString BlockedHostMalware = new LocalString()
            { Key = "BlockedHostMalware", DefaultValue = "Malware Host", Section = typeof(Localizer).Name };
        public static readonly LocalString BlockedHostPhishing = new LocalString()
            { Key = "BlockedHostPhishing", DefaultValue = "Phishing Host", Section = typeof(Localizer).Name };
        public static readonly LocalString BlockedHostPup = new LocalString()
            { Key = "BlockedHostPup", DefaultValue = "PUP Host", Section = typeof(Localizer).Name };
        public static readonly LocalString BlockedHostPrivacyRisks = new LocalString()
            { Key = "BlockedHostPrivacyRisks", DefaultValue = "Privacy Risks", Section = typeof(Localizer).Name };
        public static readonly LocalString BlockedHostUserOwn = new LocalString()
            { Key = "BlockedHostUserOwn", DefaultValue = "User's Own", Section = typeof(Localizer).Name };

        /// <summary>
        /// Behavior-blocker categories. None of these defaults contains a placeholder, so nothing
        /// has to be supplied to display them.
        /// </summary>
        public static readonly LocalString BehaviorBlockerWorm = new LocalString()
            { Key = "BehaviorBlockerWorm", DefaultValue = "Worm", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerDialer = new LocalString()
            { Key = "BehaviorBlockerDialer", DefaultValue = "Dialer", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerBackdoor = new LocalString()
            { Key = "BehaviorBlockerBackdoor", DefaultValue = "Backdoor", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerHijacker = new LocalString()
            { Key = "BehaviorBlockerHijacker", DefaultValue = "Hijacker", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerInject = new LocalString()
            { Key = "BehaviorBlockerInject", DefaultValue = "Inject", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerDownloader = new LocalString()
            { Key = "BehaviorBlockerDownloader", DefaultValue = "Downloader", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerSpyware = new LocalString()
            { Key = "BehaviorBlockerSpyware", DefaultValue = "Spyware", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerService = new LocalString()
            { Key = "BehaviorBlockerService", DefaultValue = "Service", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerKeylogger = new LocalString()
            { Key = "BehaviorBlockerKeylogger", DefaultValue = "Keylogger", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerStartup = new LocalString()
            { Key = "BehaviorBlockerStartup", DefaultValue = "Startup", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerHiddenInstall = new LocalString()
            { Key = "BehaviorBlockerHiddenInstall", DefaultValue = "Hidden install", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerVirus = new LocalString()
            { Key = "BehaviorBlockerVirus", DefaultValue = "Virus", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerHosts = new LocalString()
            { Key = "BehaviorBlockerHosts", DefaultValue = "Hosts", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerRootkit = new LocalString()
            { Key = "BehaviorBlockerRootkit", DefaultValue = "Rootkit", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerBrowserSettings = new LocalString()
            { Key = "BehaviorBlockerBrowserSettings", DefaultValue = "Browser settings", Section = typeof(Localizer).Name };
        /// <summary>
        /// The Key and field name are spelled Debbuger while the default text reads Debugger. A
        /// lookup uses the key exactly as written, so changing that string would stop translations
        /// keyed by the current spelling from matching.
        /// </summary>
        public static readonly LocalString BehaviorBlockerDebbuger = new LocalString()
            { Key = "BehaviorBlockerDebbuger", DefaultValue = "Debugger", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerRemoteControl = new LocalString()
            { Key = "BehaviorBlockerRemoteControl", DefaultValue = "Remote control", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerDirectDiskAccess = new LocalString()
            { Key = "BehaviorBlockerDirectDiskAccess", DefaultValue = "Direct disk access", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerSystemPolices = new LocalString()
            { Key = "BehaviorBlockerSystemPolices", DefaultValue = "System polices", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerExploit = new LocalString()
            { Key = "BehaviorBlockerExploit", DefaultValue = "Exploit", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerCryptoMalware = new LocalString()
            { Key = "BehaviorBlockerCryptoMalware", DefaultValue = "Crypto malware", Section = typeof(Localizer).Name };
        public static readonly LocalString BehaviorBlockerHardeningFirewall = new LocalString()
            { Key = "BehaviorBlockerHardeningFirewall", DefaultValue = "Hardening firewall", Section = typeof(Localizer).Name };

        /// <summary>
        /// Names of the three protection modules, as opposed to the action labels that follow.
        /// </summary>
        public static readonly LocalString AntimalwareModuleFileGuard = new LocalString()
            { Key = "AntimalwareModuleFileGuard", DefaultValue = "File Guard", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareModuleSurfProtection = new LocalString()
            { Key = "AntimalwareModuleSurfProtection", DefaultValue = "Surf Protection", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareModuleBehaviorBlocker = new LocalString()
            { Key = "AntimalwareModuleBehaviorBlocker", DefaultValue = "Behavior Blocker", Section = typeof(Localizer).Name };

        /// <summary>
        /// Actions performed on a finding. AntimalwareActionNone has the same default "N/A" as
        /// NotAvailable further down, but the keys differ, so each can be translated on its own.
        /// </summary>
        public static readonly LocalString AntimalwareActionNone = new LocalString()
            { Key = "AntimalwareActionNone", DefaultValue = "N/A", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareActionDetected = new LocalString()
            { Key = "AntimalwareActionDetected", DefaultValue = "Detected", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareActionAllowed = new LocalString()
            { Key = "AntimalwareActionAllowed", DefaultValue = "Allowed", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareActionBlocked = new LocalString()
            { Key = "AntimalwareActionBlocked", DefaultValue = "Blocked", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareActionAllowedByRule = new LocalString()
            { Key = "AntimalwareActionAllowedByRule", DefaultValue = "Allowed by Rule", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareActionQuarantined = new LocalString()
            { Key = "AntimalwareActionQuarantined", DefaultValue = "Quarantined", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareActionDeleted = new LocalString()
            { Key = "AntimalwareActionDeleted", DefaultValue = "Deleted", Section = typeof(Localizer).Name };
        public static readonly LocalString AntimalwareActionExcludedFromProtection = new LocalString()
            { Key = "AntimalwareActionExcludedFromProtection", DefaultValue = "Excluded from Protection", Section = typeof(Localizer).Name };

        #endregion Tasks results

        // Quick Infection Settings Localization vars

        public static readonly LocalString InfectionImmediateEvent = new LocalString()
            { Key = "InfectionImmediateEvent", DefaultValue = "Immediate infection alert", Section = typeof(Localizer).Name };
        /// <summary>
        /// The infection trio and the action trio below differ only in the words infection and
        /// action. Their keys start with Infection and Action respectively, so the two sets never
        /// share a key.
        /// </summary>
        public static readonly LocalString InfectionDailyEvent = new LocalString()
            { Key = "InfectionDailyEvent", DefaultValue = "End of day infection alert", Section = typeof(Localizer).Name };
        public static readonly LocalString InfectionWeeklyEvent = new LocalString()
            { Key = "InfectionWeeklyEvent", DefaultValue = "End of week infection alert", Section = typeof(Localizer).Name };

        // Quick Action Settings Localization vars

        public static readonly LocalString ActionImmediateEvent = new LocalString()
            { Key = "ActionImmediateEvent", DefaultValue = "Immediate action alert", Section = typeof(Localizer).Name };
        /// <summary>
        /// These cover the same three schedules as the infection alerts. The email templates
        /// further down use the same daily and weekly split.
        /// </summary>
        public static readonly LocalString ActionDailyEvent = new LocalString()
            { Key = "ActionDailyEvent", DefaultValue = "End of day action alert", Section = typeof(Localizer).Name };
        public static readonly LocalString ActionWeeklyEvent = new LocalString()
            { Key = "ActionWeeklyEvent", DefaultValue = "End of week action alert", Section = typeof(Localizer).Name };

        #region Email Reporting Localization

        /// <summary>
        /// Sits in the email region but is independent of the action labels above, so changing its
        /// text affects only uses of NotAvailable.
        /// </summary>
        public static readonly LocalString NotAvailable = new LocalString()
            { Key = "NotAvailable", DefaultValue = "N/A", Section = typeof(Localizer).Name };


        /// <summary>
        /// Email templates use numbered placeholders in composite-format style; this one has three.
        /// With values A, B and C it becomes "A protection software alerted B [C] to the following
        /// finding:". If it is filled with string.Format, fewer than three arguments throws a
        /// FormatException.
        /// </summary>
        public static readonly LocalString ImmediateInfectionEmailTopic = new LocalString()
        {
            Key = "ImmediateInfectionEmailTopic",
            DefaultValue = "{0} protection software alerted {1} [{2}] to the following finding:",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Two slots, {0} before the colon and {1} after it, so X and Y yield "Infection Alert for
        /// X: Y". A translation may reorder the slots, so arguments must follow the numbering
        /// rather than word order.
        /// </summary>
        public static readonly LocalString ImmediateInfectionEmailTitle = new LocalString()
        {
            Key = "ImmediateInfectionEmailTitle",
            DefaultValue = "Infection Alert for {0}: {1}",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Here the Key is "DetectedObjectMail", which differs from the field name
        /// DetectedObjectEmailEntry. That key string is what a translation entry must match.
        /// </summary>
        public static readonly LocalString DetectedObjectEmailEntry = new LocalString()
        {
            Key = "DetectedObjectMail",
            DefaultValue = "Detected object: {0}",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Each EmailEntry template is a labelled line with one slot; given a path, this gives
        /// "Location: C:\temp\a.exe". The entries that follow share the same single-slot shape.
        /// </summary>
        public static readonly LocalString InfectionLocationEmailEntry = new LocalString()
        {
            Key = "InfectionLocationEmailEntry",
            DefaultValue = "Location: {0}",
            Section = typeof(Localizer).Name
        };

        public static readonly LocalString InfectionTypeEmailEntry = new LocalString()
        {
            Key = "InfectionTypeEmailEntry",
            DefaultValue = "Type: {0}",
            Section = typeof(Localizer).Name
        };

        public static readonly LocalString RiskEmailEntry = new LocalString()
        {
            Key = "RiskEmailEntry",
            DefaultValue = "Risk: {0}",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// The field and key repeat EmailEntry twice; the default still takes a single value after
        /// "Detected by:".
        /// </summary>
        public static readonly LocalString DetectedEmailEntryEmailEntry = new LocalString()
        {
            Key = "DetectedEmailEntryEmailEntry",
            DefaultValue = "Detected by: {0}",
            Section = typeof(Localizer).Name
        };

        public static readonly LocalString PerformedActionEmailEntry = new LocalString()
        {
            Key = "PerformedActionEmailEntry",
            DefaultValue = "Performed action: {0}",
            Section = typeof(Localizer).Name
        };

        public static readonly LocalString MachineEmailEntry = new LocalString()
        {
            Key = "MachineEmailEntry",
            DefaultValue = "Machine: {0}",
            Section = typeof(Localizer).Name
        };

        public static readonly LocalString UserEmailEntry = new LocalString()
        {
            Key = "UserEmailEntry",
            DefaultValue = "User: {0}",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// The template adds only the label, so how the timestamp is rendered as text is decided by
        /// whoever supplies {0}.
        /// </summary>
        public static readonly LocalString TimestampEmailEntry = new LocalString()
        {
            Key = "TimestampEmailEntry",
            DefaultValue = "Timestamp: {0}",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Takes the same three slots as the immediate topic and differs only in the plural
        /// "findings", so the two can be translated separately.
        /// </summary>
        public static readonly LocalString DailyInfectionEmailTopic = new LocalString()
        {
            Key = "DailyInfectionEmailTopic",
            DefaultValue = "{0} protection software alerted {1} [{2}] to the following findings:",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Five slots, with {3} and {4} bounding the period. Values A to E give "A protection
        /// software alerted B [C] between D and E to the following findings:", which is two more
        /// values than the daily topic needs.
        /// </summary>
        public static readonly LocalString WeeklyInfectionEmailTopic = new LocalString()
        {
            Key = "WeeklyInfectionEmailTopic",
            DefaultValue = "{0} protection software alerted {1} [{2}] between {3} and {4} to the following findings:",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// {0} is the leading word, so values P, B and C give "P Infection reports for B [C]".
        /// </summary>
        public static readonly LocalString PeriodInfectionEmailTitle = new LocalString()
        {
            Key = "PeriodInfectionEmailTitle",
            DefaultValue = "{0} Infection reports for {1} [{2}]",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Holds no placeholders and is used as written.
        /// </summary>
        public static readonly LocalString NoInfectionFound = new LocalString()
        {
            Key = "NoInfectionFound",
            DefaultValue = "No infection found",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Four slots, one more than the daily infection topic. {3} follows a dash, so A, B, C and
        /// D give "A protection software alerted to the following actions executed on B [C] - D:".
        /// </summary>
        public static readonly LocalString DailyActionEmailTopic = new LocalString()
        {
            Key = "DailyActionEmailTopic",
            DefaultValue = "{0} protection software alerted to the following actions executed on {1} [{2}] - {3}:",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Five slots like the weekly infection topic, but {1} [{2}] follows "executed on" and {3}
        /// and {4} close the sentence, giving "... executed on B [C] between D and E:".
        /// </summary>
        public static readonly LocalString WeeklyActionEmailTopic = new LocalString()
        {
            Key = "WeeklyActionEmailTopic",
            DefaultValue = "{0} protection software alerted to the following actions executed on {1} [{2}] between {3} and {4}:",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Same three-slot shape as PeriodInfectionEmailTitle, but this default writes "action" in
        /// lower case. Because the keys differ, each title is translated separately.
        /// </summary>
        public static readonly LocalString PeriodActionEmailTitle = new LocalString()
        {
            Key = "PeriodActionEmailTitle",
            DefaultValue = "{0} action reports for {1} [{2}]",
            Section = typeof(Localizer).Name
        };

        /// <summary>
        /// Like NoInfectionFound, it takes no values.
        /// </summary>
        public static readonly LocalString NoActionFound = new LocalString()
        {
            Key = "NoActionFound",
            DefaultValue = "No actions performed",
            Section = typeof(Localizer).Name
        };

        #endregion
    }
}
