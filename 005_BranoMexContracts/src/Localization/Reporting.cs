/*
 * Declares the report texts as static LocalString entries. Each entry pairs a lookup key with an
 * English default and uses the class name as its section, so renaming the class changes the
 * section of every entry. Fields are grouped by what they label: detection categories, blocked
 * host types, behavior blocker types, protection modules, actions taken, then license issues,
 * connection states and protection and risk levels.
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Localization
{
    public static class Reporting
    {
        /// <summary>
        /// Labels for the category of a detected infection; each key matches its field name, so the
        /// field and key can be searched for together.
        /// </summary>
        public static readonly LocalString InfectionMalware = new LocalString { Key = "InfectionMalware", DefaultValue = "Malware", Section = nameof(Reporting) };
        public static readonly LocalString InfectionPrivacyRisk = new LocalString { Key = "InfectionPrivacyRisk", DefaultValue = "Privacy Risk", Section = nameof(Reporting) };
        public static readonly LocalString InfectionPup = new LocalString { Key = "InfectionPup", DefaultValue = "Potentially Unwanted Program", Section = nameof(Reporting) };
        public static readonly LocalString InfectionUnwantedModification = new LocalString { Key = "InfectionUnwantedModification", DefaultValue = "Potentially Unwanted Modification", Section = nameof(Reporting) };
        public static readonly LocalString InfectionHeuristic = new LocalString { Key = "InfectionHeuristic", DefaultValue = "Heuristic", Section = nameof(Reporting) };
        /// <summary>
        /// Labels for the categories of blocked hosts; the last one labels a host the user added.
        /// </summary>
        public static readonly LocalString BlockedHostMalware = new LocalString { Key = "BlockedHostMalware", DefaultValue = "Malware Host", Section = nameof(Reporting) };
        public static readonly LocalString BlockedHostPhishing = new LocalString { Key = "BlockedHostPhishing", DefaultValue = "Phishing Host", Section = nameof(Reporting) };
        public static readonly LocalString BlockedHostPup = new LocalString { Key = "BlockedHostPup", DefaultValue = "PUP Host", Section = nameof(Reporting) };
        public static readonly LocalString BlockedHostPrivacyRisks = new LocalString { Key = "BlockedHostPrivacyRisks", DefaultValue = "Privacy Risks", Section = nameof(Reporting) };
        public static readonly LocalString BlockedHostUserOwn = new LocalString { Key = "BlockedHostUserOwn", DefaultValue = "User's Own", Section = nameof(Reporting) };
        /// <summary>
        /// Labels for the behavior types the behavior blocker reports. The keys are used exactly as
        /// written, spelling included, so changing a key here disconnects it from any translation
        /// already stored under the old key.
        /// </summary>
        public static readonly LocalString BehaviorBlockerWorm = new LocalString { Key = "BehaviorBlockerWorm", DefaultValue = "Worm", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerDialer = new LocalString { Key = "BehaviorBlockerDialer", DefaultValue = "Dialer", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerBackdoor = new LocalString { Key = "BehaviorBlockerBackdoor", DefaultValue = "Backdoor", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerHijacker = new LocalString { Key = "BehaviorBlockerHijacker", DefaultValue = "Hijacker", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerInject = new LocalString { Key = "BehaviorBlockerInject", DefaultValue = "Inject", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerDownloader = new LocalString { Key = "BehaviorBlockerDownloader", DefaultValue = "Downloader", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerSpyware = new LocalString { Key = "BehaviorBlockerSpyware", DefaultValue = "Spyware", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerService = new LocalString { Key = "BehaviorBlockerService", DefaultValue = "Service", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerKeylogger = new LocalString { Key = "BehaviorBlockerKeylogger", DefaultValue = "Keylogger", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerStartup = new LocalString { Key = "BehaviorBlockerStartup", DefaultValue = "Startup", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerHiddenInstall = new LocalString { Key = "BehaviorBlockerHiddenInstall", DefaultValue = "Hidden install", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerVirus = new LocalString { Key = "BehaviorBlockerVirus", DefaultValue = "Virus", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerHosts = new LocalString { Key = "BehaviorBlockerHosts", DefaultValue = "Hosts", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerRootkit = new LocalString { Key = "BehaviorBlockerRootkit", DefaultValue = "Rootkit", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerBrowserSettings = new LocalString { Key = "BehaviorBlockerBrowserSettings", DefaultValue = "Browser settings", Section = nameof(Reporting) };
        /// <summary>
        /// The key and field name here share their spelling with each other, not with the default
        /// text, so a lookup must use the key as written.
        /// </summary>
        public static readonly LocalString BehaviorBlockerDebbuger = new LocalString { Key = "BehaviorBlockerDebbuger", DefaultValue = "Debugger", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerRemoteControl = new LocalString { Key = "BehaviorBlockerRemoteControl", DefaultValue = "Remote control", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerDirectDiskAccess = new LocalString { Key = "BehaviorBlockerDirectDiskAccess", DefaultValue = "Direct disk access", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerSystemPolices = new LocalString { Key = "BehaviorBlockerSystemPolices", DefaultValue = "System polices", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerExploit = new LocalString { Key = "BehaviorBlockerExploit", DefaultValue = "Exploit", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerCryptoMalware = new LocalString { Key = "BehaviorBlockerCryptoMalware", DefaultValue = "Crypto malware", Section = nameof(Reporting) };
        public static readonly LocalString BehaviorBlockerHardeningFirewall = new LocalString { Key = "BehaviorBlockerHardeningFirewall", DefaultValue = "Hardening firewall", Section = nameof(Reporting) };
        /// <summary>
        /// Labels for the three protection modules that produce report entries.
        /// </summary>
        public static readonly LocalString AntimalwareModuleFileGuard = new LocalString { Key = "AntimalwareModuleFileGuard", DefaultValue = "File Guard", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareModuleSurfProtection = new LocalString { Key = "AntimalwareModuleSurfProtection", DefaultValue = "Surf Protection", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareModuleBehaviorBlocker = new LocalString { Key = "AntimalwareModuleBehaviorBlocker", DefaultValue = "Behavior Blocker", Section = nameof(Reporting) };
        /// <summary>
        /// Labels for the action taken on a detection. This entry and NotAvailable below share the
        /// default "N/A" but use different keys, so they can be translated differently.
        /// </summary>
        public static readonly LocalString AntimalwareActionNone = new LocalString { Key = "AntimalwareActionNone", DefaultValue = "N/A", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareActionDetected = new LocalString { Key = "AntimalwareActionDetected", DefaultValue = "Detected", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareActionAllowed = new LocalString { Key = "AntimalwareActionAllowed", DefaultValue = "Allowed", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareActionBlocked = new LocalString { Key = "AntimalwareActionBlocked", DefaultValue = "Blocked", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareActionAllowedByRule = new LocalString { Key = "AntimalwareActionAllowedByRule", DefaultValue = "Allowed by Rule", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareActionQuarantined = new LocalString { Key = "AntimalwareActionQuarantined", DefaultValue = "Quarantined", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareActionDeleted = new LocalString { Key = "AntimalwareActionDeleted", DefaultValue = "Deleted", Section = nameof(Reporting) };
        public static readonly LocalString AntimalwareActionExcludedFromProtection = new LocalString { Key = "AntimalwareActionExcludedFromProtection", DefaultValue = "Excluded from Protection", Section = nameof(Reporting) };
        /// <summary>
        /// General placeholder for a missing value, kept apart from the action-specific "N/A"
        /// above.
        /// </summary>
        public static readonly LocalString NotAvailable = new LocalString { Key = "NotAvailable", DefaultValue = "N/A", Section = nameof(Reporting) };
        /// <summary>
        /// From here some keys differ from their field names, such as the "Issue" suffix on these
        /// three, so look up translations by key, not by field name.
        /// </summary>
        public static readonly LocalString NotManaged = new LocalString { Key = "NotManagedIssue", DefaultValue = "Not managed", Section = nameof(Reporting) };
        public static readonly LocalString TrialLicense = new LocalString { Key = "TrialLicenseIssue", DefaultValue = "Trial license", Section = nameof(Reporting) };
        public static readonly LocalString ExpiredLicense = new LocalString { Key = "ExpiredLicenseIssue", DefaultValue = "Expired license", Section = nameof(Reporting) };
        /// <summary>
        /// The next two keys carry no "Issue" suffix, unlike the three license entries above them.
        /// </summary>
        public static readonly LocalString InvalidLicense = new LocalString { Key = "InvalidLicense", DefaultValue = "Invalid license", Section = nameof(Reporting) };
        public static readonly LocalString MapReachedLicense = new LocalString { Key = "MapReachedLicense", DefaultValue = "Mapping limit", Section = nameof(Reporting) };
        /// <summary>
        /// Labels for the action that fixes a disabled-protection issue; the second is used when
        /// the cause is a disabled policy rather than the component itself.
        /// </summary>
        public static readonly LocalString EnableProtection = new LocalString { Key = "EnableProtection", DefaultValue = "Enable protection", Section = nameof(Reporting) };
        public static readonly LocalString EnableProtectionPolicyDisabled = new LocalString { Key = "EnableProtectionPolicyDisabled", DefaultValue = "Enable policy", Section = nameof(Reporting) };
        /// <summary>
        /// Issue labels for a machine that has never been scanned or updated; the field name and
        /// default text differ here, so the key is what links the two.
        /// </summary>
        public static readonly LocalString ScanRequired = new LocalString { Key = "ScanRequired", DefaultValue = "Never scanned", Section = nameof(Reporting) };
        public static readonly LocalString NeverUpdated = new LocalString { Key = "NeverUpdated", DefaultValue = "Never updated", Section = nameof(Reporting) };
        /// <summary>
        /// Generic error label, distinct from the unsuccessful label further down.
        /// </summary>
        public static readonly LocalString Error = new LocalString { Key = "Error", DefaultValue = "Error", Section = nameof(Reporting) };

        /// <summary>
        /// Connection state labels; the key, field name and default text are independent values, so
        /// changing one does not change the others.
        /// </summary>
        public static readonly LocalString Online = new LocalString { Key = "Online", DefaultValue = "New", Section = nameof(Reporting) };
        public static readonly LocalString Connected = new LocalString { Key = "Connected", DefaultValue = "Connected", Section = nameof(Reporting) };
        public static readonly LocalString Offline = new LocalString { Key = "Offline", DefaultValue = "Offline", Section = nameof(Reporting) };
        public static readonly LocalString NeverStatus = new LocalString { Key = "NeverStatus", DefaultValue = "Never", Section = nameof(Reporting) };

        /// <summary>
        /// Outcome labels with keys equal to their field names.
        /// </summary>
        public static readonly LocalString Success = new LocalString { Key = "Success", DefaultValue = "Succeeded", Section = nameof(Reporting) };
        public static readonly LocalString NotSuccess = new LocalString { Key = "NotSuccess", DefaultValue = "Unsuccessful", Section = nameof(Reporting) };

        /// <summary>
        /// Component state and protection level labels; their keys add "Component" or "Status" to
        /// the field name, which keeps them from sharing a key with similar entries elsewhere in
        /// the same section.
        /// </summary>
        public static readonly LocalString Enabled = new LocalString { Key = "ComponentEnabled", DefaultValue = "Enabled", Section = nameof(Reporting) };
        public static readonly LocalString Disabled = new LocalString { Key = "ComponentDisabled", DefaultValue = "Disabled", Section = nameof(Reporting) };
        public static readonly LocalString Protected = new LocalString { Key = "ProtectedStatus", DefaultValue = "Protected", Section = nameof(Reporting) };
        public static readonly LocalString PartiallyProtected = new LocalString { Key = "PartiallyProtectedStatus", DefaultValue = "Partially protected", Section = nameof(Reporting) };
        public static readonly LocalString NotProtected = new LocalString { Key = "NotProtectedStatus", DefaultValue = "Not protected!", Section = nameof(Reporting) };
        /// <summary>
        /// Risk level labels; the key equals the field name for each, and the default text is
        /// always the level followed by "risk".
        /// </summary>
        public static readonly LocalString RiskLow = new LocalString { Key = "RiskLow", DefaultValue = "Low risk", Section = nameof(Reporting) };
        public static readonly LocalString RiskMedium = new LocalString { Key = "RiskMedium", DefaultValue = "Medium risk", Section = nameof(Reporting) };
        public static readonly LocalString RiskHigh = new LocalString { Key = "RiskHigh", DefaultValue = "High risk", Section = nameof(Reporting) };
        public static readonly LocalString RiskUnknown = new LocalString { Key = "RiskUnknown", DefaultValue = "Unknown risk", Section = nameof(Reporting) };
        public static readonly LocalString RiskHidden = new LocalString { Key = "RiskHidden", DefaultValue = "Hidden risk", Section = nameof(Reporting) };
        public static readonly LocalString RiskSigned = new LocalString { Key = "RiskSigned", DefaultValue = "Signed risk", Section = nameof(Reporting) };
        public static readonly LocalString RiskNotCategorized = new LocalString { Key = "RiskNotCategorized", DefaultValue = "Uncategorized risk", Section = nameof(Reporting) };
    }
}
