/*
 * Builds a fixed catalogue of localizable labels whose English default texts name protection,
 * scan, update, rule, setting and connection events. Each public field holds a LocalString that
 * pairs a Key and a Section with a DefaultValue. The fields are declared without initializers, and
 * the static constructor assigns every one of them, in the same order as the declarations. Each
 * entry gets the same Section, the class's simple name, and a Key that repeats its own field name.
 * Callers only read the shared instances; nothing here looks up, translates or formats text.
 */
using BranoMex.Localization;

namespace BranoMex.Interop.Localization
{
    /// <summary>
    /// Being static, the class cannot be instantiated or subclassed, so its entries are reached
    /// only as ForensicsAction.Name. The class's own name also becomes the Section of every entry
    /// below, so renaming the class changes the Section of all of them at once.
    /// </summary>
    public static class ForensicsAction
    {
        /// <summary>
        /// Declared without an initializer, like every field here, so it is null until the static
        /// constructor runs; the runtime guarantees that happens before any field of this class can
        /// be read. Because the fields are readonly, no code outside the static constructor can
        /// point them at another instance.
        /// </summary>
        public static readonly LocalString None;

        /// <summary>
        /// A start/stop pair for real-time protection, distinct from the ServiceStarted and
        /// ServiceStopped entries further down even though their default texts are close in
        /// wording.
        /// </summary>
        public static readonly LocalString RTPStart;
        public static readonly LocalString RTPStop;

        /// <summary>
        /// Four Enabled/Event/Disabled triples follow, each sharing one prefix; the Anti-Ransomware
        /// triple that matches this pattern is declared apart, further down, so code that walks
        /// these triples by prefix must include it separately.
        /// </summary>
        public static readonly LocalString FGEnabled; 
        public static readonly LocalString FGEvent;
        public static readonly LocalString FGDisabled;
        public static readonly LocalString BBEnabled;
        public static readonly LocalString BBEvent;
        public static readonly LocalString BBDisabled;
        public static readonly LocalString SPEnabled;
        public static readonly LocalString SPEvent;
        public static readonly LocalString SPDisabled;
        public static readonly LocalString FWEnabled;
        public static readonly LocalString FWEvent;
        public static readonly LocalString FWDisabled;

        /// <summary>
        /// The key says GameMode while the default text says Silent Mode; wording can be changed in
        /// DefaultValue alone without touching the Key.
        /// </summary>
        public static readonly LocalString GameModeStart;
        public static readonly LocalString GameModeStop;

        public static readonly LocalString OfflineModeStart;
        public static readonly LocalString OfflineModeStop;

        public static readonly LocalString AdminModeStart;
        public static readonly LocalString AdminModeStop;

        /// <summary>
        /// Three entries for whole-settings changes: a single setting modified, a reset to default
        /// and an import.
        /// </summary>
        public static readonly LocalString SettingModified;

        public static readonly LocalString SettingsResetToDefault;

        public static readonly LocalString SettingsImported;

        /// <summary>
        /// The key's wording and its default text differ; as with every entry, only the Key literal
        /// and the Section identify it, not the displayed wording.
        /// </summary>
        public static readonly LocalString SmPermMasterKey;

        /// <summary>
        /// Created/Modified/Removed triples for three kinds of rules: application, host and
        /// firewall.
        /// </summary>
        public static readonly LocalString AppRuleCreated;
        public static readonly LocalString AppRuleModified;
        public static readonly LocalString AppRuleRemoved;
        public static readonly LocalString HostRuleCreated;
        public static readonly LocalString HostRuleModified;
        public static readonly LocalString HostRuleRemoved;
        public static readonly LocalString FWRuleCreated;
        public static readonly LocalString FWRuleModified;
        public static readonly LocalString FWRuleRemoved;

        public static readonly LocalString UserMadeDecision;

        /// <summary>
        /// Infection lifecycle entries; the Key and field name are spelled InfectionQurantined and
        /// must be written that way by any code or translation data that refers to this entry.
        /// </summary>
        public static readonly LocalString InfectionDetected;
        public static readonly LocalString InfectionQurantined;
        public static readonly LocalString InfectionDeleted;
        public static readonly LocalString InfectionRestored;
        public static readonly LocalString InfectionSubmitted;

        /// <summary>
        /// Scan lifecycle entries are spread across the class: initiated and finished here, paused
        /// and resumed below, canceled after the group entries.
        /// </summary>
        public static readonly LocalString ScanInitiated;
        public static readonly LocalString ScanFinished;

        public static readonly LocalString AppRestartInitiated;

        public static readonly LocalString RebootInitiated;

        public static readonly LocalString ShutdownInitiated;

        public static readonly LocalString UpdateInitiated;
        public static readonly LocalString UpdateFileDownloaded;
        public static readonly LocalString UpdateFileInstalled;
        public static readonly LocalString UpdateFinished;

        public static readonly LocalString NotificationShown;
        public static readonly LocalString NotificationEmailSent;

        public static readonly LocalString ScanPaused;
        public static readonly LocalString ScanResumed;

        /// <summary>
        /// Progress-style entries whose default texts end in an ellipsis; none of them carries a
        /// format placeholder, so the texts are complete as written.
        /// </summary>
        public static readonly LocalString ScanProcessingMBR;
        public static readonly LocalString ScanProcessingSystemFolder;
        public static readonly LocalString ScanProcessingMemory;
        public static readonly LocalString ScanProcessingSmart;
        public static readonly LocalString ScanProcessingTraces;
        public static readonly LocalString ScanProcessingFile;
        public static readonly LocalString ScanProcessingFolder;

        /// <summary>
        /// Entries whose default texts are category names rather than events; the word Obsolete is
        /// part of each key as written, and the entries are still declared and assigned like any
        /// other.
        /// </summary>
        public static readonly LocalString GroupScanObsolete;
        public static readonly LocalString GroupUpdateObsolete;
        public static readonly LocalString GroupMiscObsolete;
        public static readonly LocalString GroupFGDetectionObsolete;
        public static readonly LocalString GroupBBDetectionObsolete;
        public static readonly LocalString GroupSPDetectionObsolete;
        public static readonly LocalString GroupFWDetectionObsolete;

        public static readonly LocalString ScanCanceled;

        /// <summary>
        /// Same Enabled/Event/Disabled shape as the four triples declared near the top of the
        /// class.
        /// </summary>
        public static readonly LocalString AREnabled;
        public static readonly LocalString AREvent;
        public static readonly LocalString ARDisabled;

        /// <summary>
        /// From here most entries carry an Sm prefix, and their default texts read as setting
        /// labels such as Enable self protection, unlike the event entries above, which read as
        /// things that happened.
        /// </summary>
        public static readonly LocalString SmRTPonStartup;
        public static readonly LocalString SmSelfProt;
        public static readonly LocalString SmCaptchaProt;
        public static readonly LocalString SmMemOptimization;
        public static readonly LocalString SmExplorerIntegration;

        /// <summary>
        /// Two logging settings: on/off and size.
        /// </summary>
        public static readonly LocalString SmEnableLogging;
        public static readonly LocalString SmLoggingSize;

        public static readonly LocalString SmReScanQuarantine;

        /// <summary>
        /// Settings for server communication, submissions, reputation lookup, updates and proxy;
        /// the one with Obsolete in its key is still declared and assigned like the rest.
        /// </summary>
        public static readonly LocalString SmUseSSL;
        public static readonly LocalString SmSubmitReports;
        public static readonly LocalString SmSubmitMalwareStat;
        public static readonly LocalString SmSubmitRules;
        public static readonly LocalString SmLookupAMN;
        public static readonly LocalString SmAllowByAMN;
        public static readonly LocalString SmQuarantineByAMN;
        public static readonly LocalString SmAutoUpdatesObsolete;
        public static readonly LocalString SmBlockUpdatesInGM;
        public static readonly LocalString SmUpdateFeed;
        public static readonly LocalString SmProxy;

        /// <summary>
        /// Notification settings: which kinds of notifications are shown, their position, and the
        /// e-mail options.
        /// </summary>
        public static readonly LocalString SmNotifyNews;
        public static readonly LocalString SmNotifyDevices;
        public static readonly LocalString SmNotifyAppUpdates;
        public static readonly LocalString SmNotifySigUpdates;
        public static readonly LocalString SmNotifyAppRestart;
        public static readonly LocalString SmNotifySysRestart;
        public static readonly LocalString SmNotifyBlockInGM;
        public static readonly LocalString SmNotifyPosition;
        public static readonly LocalString SmNotifyByEmail;
        public static readonly LocalString SmNotifyByEmailTypes;

        /// <summary>
        /// Added/Removed pairs for two separate exclusion lists: scanner and monitor.
        /// </summary>
        public static readonly LocalString SmScanExclusionAdded;
        public static readonly LocalString SmScanExclusionRemoved;
        public static readonly LocalString SmMonitorExclusionAdded;
        public static readonly LocalString SmMonitorExclusionRemoved;

        /// <summary>
        /// Plural admins/users entries describe default permission modes, while the singular
        /// SmPermUser describes the mode for one user; the keys differ by one letter, so a typo
        /// silently selects the other entry.
        /// </summary>
        public static readonly LocalString SmPermAdmins;
        public static readonly LocalString SmPermUsers;

        public static readonly LocalString SmPermUser;

        public static readonly LocalString SmLicenseKeyApplied;

        /// <summary>
        /// Bulk actions whose default texts say automatic quarantining or deletion was started.
        /// </summary>
        public static readonly LocalString QuarantineAll;
        public static readonly LocalString DeleteAll;

        /// <summary>
        /// Default-action settings for four host categories, named by the suffix of each key.
        /// </summary>
        public static readonly LocalString SmSpAutoEMD;
        public static readonly LocalString SmSpAutoATS;
        public static readonly LocalString SmSpAutoPSH;
        public static readonly LocalString SmSpAutoPUP;

        /// <summary>
        /// File Guard settings: default actions for malware and PUPs, scan level, protection with
        /// no user logged on, and extension filtering. SmOnAccesExtensions keeps that exact
        /// spelling in both field and Key.
        /// </summary>
        public static readonly LocalString SmFgDefault;
        public static readonly LocalString SmFgDefaultPUP;
        public static readonly LocalString SmFgScanLevel;
        public static readonly LocalString SmFgProtectPC;
        public static readonly LocalString SmFgScanExtension;
        public static readonly LocalString SmOnAccesExtensions;

        public static readonly LocalString SupportRequestSent;

        /// <summary>
        /// Scanner settings: PUP detection, the action on scan finish, and thread count, priority
        /// and affinity.
        /// </summary>
        public static readonly LocalString SmDsDetectPUP;
        public static readonly LocalString SmDsOnScanFinish;
        public static readonly LocalString SmDsThreadsToUse;
        public static readonly LocalString SmDsThreadPriority;
        public static readonly LocalString SmDsThreadAffinity;

        public static readonly LocalString SmBbAutoAction;

        /// <summary>
        /// Scheduled-task entries: only Modified exists for updates, while scans have Created,
        /// Modified and Removed.
        /// </summary>
        public static readonly LocalString SmScheduledUpdateModified;
        public static readonly LocalString SmScheduledScanCreated;
        public static readonly LocalString SmScheduledScanModified;
        public static readonly LocalString SmScheduledScanRemoved;

        public static readonly LocalString IdsEventResolved;

        /// <summary>
        /// Alert outcomes: a false alert reported, an alert shown, or an alert skipped, with the
        /// key naming the missing permission as the reason.
        /// </summary>
        public static readonly LocalString FalseAlertReported;
        public static readonly LocalString AlertShown;
        public static readonly LocalString AlertSkippedNoPermission;

        /// <summary>
        /// Service start and stop entries, followed by Shutdown, whose default text says a shutdown
        /// was received rather than initiated, unlike ShutdownInitiated above.
        /// </summary>
        public static readonly LocalString ServiceStarted;

        public static readonly LocalString ServiceStopped;

        public static readonly LocalString Shutdown;

        public static readonly LocalString ProtectionState;

        /// <summary>
        /// From here the keys carry an Fa prefix while the fields follow the same Key-equals-name
        /// rule as the rest.
        /// </summary>
        public static readonly LocalString FaAppBlockedByRule;

        public static readonly LocalString FaRemoteScanCompleted;

        public static readonly LocalString FaSmDsScanPerformanceMode;

        /// <summary>
        /// Connection-state entries whose default texts have no subject, such as Connected, so the
        /// thing that connected is not part of the text.
        /// </summary>
        public static readonly LocalString FaCommConnected;
        public static readonly LocalString FaCommFailed;
        public static readonly LocalString FaCommInstalled;
        public static readonly LocalString FaCommUninstalled;
        public static readonly LocalString FaCommDisconnected;

        public static readonly LocalString FaSmWscIntegration;

        public static readonly LocalString FaTaskRunSkippedDueGameMode;

        /// <summary>
        /// The last three entries; the constructor below assigns them last too, keeping declaration
        /// order and assignment order the same throughout.
        /// </summary>
        public static readonly LocalString FaThirdPartyAVWarning;
        public static readonly LocalString FaAutoGameMode;
        public static readonly LocalString FaLicenseAutoReactivated;

        /// <summary>
        /// The explicit static constructor runs exactly once, on first access to any member of the
        /// class, and the runtime serialises it so concurrent first readers all see fully assigned
        /// fields. If any LocalString creation here throws, the type initializer fails and every
        /// later access to ForensicsAction throws TypeInitializationException, not just access to
        /// the entry that failed.
        /// </summary>
        static ForensicsAction()
        {
            // Each assignment creates its own LocalString through an object initializer. Example:
            // for RTPStart, Key becomes RTPStart, DefaultValue becomes Real-time protection
            // started, and Section evaluates typeof(ForensicsAction).Name to ForensicsAction. Name
            // gives the simple name without the namespace, so every Section here is that same
            // string. Key is a string literal, not nameof, so renaming a field leaves its Key
            // unchanged unless the literal is edited too.
            None = new LocalString { Key = "None", DefaultValue = "None", Section = typeof(ForensicsAction).Name };

            // Real-time protection pair; the Key literals copy the field names exactly, including
            // capitalisation.
            RTPStart = new LocalString { Key = "RTPStart", DefaultValue = "Real-time protection started", Section = typeof(ForensicsAction).Name };
            RTPStop = new LocalString { Key = "RTPStop", DefaultValue = "Real-time protection stopped", Section = typeof(ForensicsAction).Name };

            // Each of the four triples uses its two-letter prefix in the key and the full
            // component name in the default text, for example FGEnabled with File Guard enabled.
            FGEnabled = new LocalString { Key = "FGEnabled", DefaultValue = "File Guard enabled", Section = typeof(ForensicsAction).Name };
            FGEvent = new LocalString { Key = "FGEvent", DefaultValue = "File Guard event", Section = typeof(ForensicsAction).Name };
            FGDisabled = new LocalString { Key = "FGDisabled", DefaultValue = "File Guard disabled", Section = typeof(ForensicsAction).Name };
            BBEnabled = new LocalString { Key = "BBEnabled", DefaultValue = "Behavior Blocker enabled", Section = typeof(ForensicsAction).Name };
            BBEvent = new LocalString { Key = "BBEvent", DefaultValue = "Behavior Blocker event", Section = typeof(ForensicsAction).Name };
            BBDisabled = new LocalString { Key = "BBDisabled", DefaultValue = "Behavior Blocker disabled", Section = typeof(ForensicsAction).Name };
            SPEnabled = new LocalString { Key = "SPEnabled", DefaultValue = "Surf Protection enabled", Section = typeof(ForensicsAction).Name };
            SPEvent = new LocalString { Key = "SPEvent", DefaultValue = "Surf Protection event", Section = typeof(ForensicsAction).Name };
            SPDisabled = new LocalString { Key = "SPDisabled", DefaultValue = "Surf Protection disabled", Section = typeof(ForensicsAction).Name };
            FWEnabled = new LocalString { Key = "FWEnabled", DefaultValue = "Firewall enabled", Section = typeof(ForensicsAction).Name };
            FWEvent = new LocalString { Key = "FWEvent", DefaultValue = "Firewall event", Section = typeof(ForensicsAction).Name };
            FWDisabled = new LocalString { Key = "FWDisabled", DefaultValue = "Firewall disabled", Section = typeof(ForensicsAction).Name };

            // Default texts say Silent Mode while the keys keep GameMode; changing the text here
            // does not change which entry a Key identifies.
            GameModeStart = new LocalString { Key = "GameModeStart", DefaultValue = "Silent Mode started", Section = typeof(ForensicsAction).Name };
            GameModeStop = new LocalString { Key = "GameModeStop", DefaultValue = "Silent Mode stopped", Section = typeof(ForensicsAction).Name};

            // Offline and Admin mode pairs follow the same Start/Stop shape as the Silent Mode
            // pair.
            OfflineModeStart = new LocalString { Key = "OfflineModeStart", DefaultValue = "Offline Mode started", Section = typeof(ForensicsAction).Name };
            OfflineModeStop = new LocalString { Key = "OfflineModeStop", DefaultValue = "Offline Mode stopped", Section = typeof(ForensicsAction).Name };

            AdminModeStart = new LocalString { Key = "AdminModeStart", DefaultValue = "Admin Mode started", Section = typeof(ForensicsAction).Name};
            AdminModeStop = new LocalString { Key = "AdminModeStop", DefaultValue = "Admin Mode stopped", Section = typeof(ForensicsAction).Name };

            // Singular Setting in this key, plural Settings in the next two; the keys are not
            // interchangeable.
            SettingModified = new LocalString { Key = "SettingModified", DefaultValue = "Setting modified", Section = typeof(ForensicsAction).Name};

            SettingsResetToDefault = new LocalString { Key = "SettingsResetToDefault", DefaultValue = "Settings reset to default", Section = typeof(ForensicsAction).Name };

            SettingsImported = new LocalString { Key = "SettingsImported", DefaultValue = "Settings imported", Section = typeof(ForensicsAction).Name };

            SmPermMasterKey = new LocalString { Key = "SmPermMasterKey", DefaultValue = "User Password changed", Section = typeof(ForensicsAction).Name};

            // Nine rule entries in three blocks; the firewall block keys start with FWRule,
            // distinct from the FWEnabled/FWEvent/FWDisabled triple above.
            AppRuleCreated = new LocalString { Key = "AppRuleCreated", DefaultValue = "Application Rule created", Section = typeof(ForensicsAction).Name };
            AppRuleModified = new LocalString { Key = "AppRuleModified", DefaultValue = "Application Rule modified", Section = typeof(ForensicsAction).Name };
            AppRuleRemoved = new LocalString { Key = "AppRuleRemoved", DefaultValue = "Application Rule removed", Section = typeof(ForensicsAction).Name };
            HostRuleCreated = new LocalString { Key = "HostRuleCreated", DefaultValue = "Host Rule created", Section = typeof(ForensicsAction).Name };
            HostRuleModified = new LocalString { Key = "HostRuleModified", DefaultValue = "Host Rule modified", Section = typeof(ForensicsAction).Name };
            HostRuleRemoved = new LocalString { Key = "HostRuleRemoved", DefaultValue = "Host Rule removed", Section = typeof(ForensicsAction).Name };
            FWRuleCreated = new LocalString { Key = "FWRuleCreated", DefaultValue = "Firewall Rule created", Section = typeof(ForensicsAction).Name };
            FWRuleModified = new LocalString { Key = "FWRuleModified", DefaultValue = "Firewall Rule modified", Section = typeof(ForensicsAction).Name };
            FWRuleRemoved = new LocalString { Key = "FWRuleRemoved", DefaultValue = "Firewall Rule removed", Section = typeof(ForensicsAction).Name };

            UserMadeDecision = new LocalString { Key = "UserMadeDecision", DefaultValue = "User made decision", Section = typeof(ForensicsAction).Name};

            // Five infection outcomes, all sharing the Infection prefix in key and default text.
            InfectionDetected = new LocalString { Key = "InfectionDetected", DefaultValue = "Infection detected", Section = typeof(ForensicsAction).Name };
            InfectionQurantined = new LocalString { Key = "InfectionQurantined", DefaultValue = "Infection quarantined", Section = typeof(ForensicsAction).Name };
            InfectionDeleted = new LocalString { Key = "InfectionDeleted", DefaultValue = "Infection deleted", Section = typeof(ForensicsAction).Name };
            InfectionRestored = new LocalString { Key = "InfectionRestored", DefaultValue = "Infection restored", Section = typeof(ForensicsAction).Name };
            InfectionSubmitted = new LocalString { Key = "InfectionSubmitted", DefaultValue = "Infection submitted", Section = typeof(ForensicsAction).Name };

            ScanInitiated = new LocalString { Key = "ScanInitiated", DefaultValue = "Scan initiated", Section = typeof(ForensicsAction).Name };
            ScanFinished = new LocalString { Key = "ScanFinished", DefaultValue = "Scan finished", Section = typeof(ForensicsAction).Name };

            // Three entries whose default texts all end in initiated: application restart, system
            // restart and shutdown.
            AppRestartInitiated = new LocalString { Key = "AppRestartInitiated", DefaultValue = "Application restart initiated", Section = typeof(ForensicsAction).Name };

            RebootInitiated = new LocalString { Key = "RebootInitiated", DefaultValue = "System restart initiated", Section = typeof(ForensicsAction).Name };

            ShutdownInitiated = new LocalString { Key = "ShutdownInitiated", DefaultValue = "Shutdown initiated", Section = typeof(ForensicsAction).Name };

            // Update lifecycle in four steps: initiated, file downloaded, file installed,
            // finished.
            UpdateInitiated = new LocalString { Key = "UpdateInitiated", DefaultValue = "Update initiated", Section = typeof(ForensicsAction).Name };
            UpdateFileDownloaded = new LocalString { Key = "UpdateFileDownloaded", DefaultValue = "Update file downloaded", Section = typeof(ForensicsAction).Name };
            UpdateFileInstalled = new LocalString { Key = "UpdateFileInstalled", DefaultValue = "Update file installed", Section = typeof(ForensicsAction).Name };
            UpdateFinished = new LocalString { Key = "UpdateFinished", DefaultValue = "Update finished", Section = typeof(ForensicsAction).Name };

            // NotificationShown's default text is just Notification, while the e-mail entry names
            // the sending.
            NotificationShown = new LocalString { Key = "NotificationShown", DefaultValue = "Notification", Section = typeof(ForensicsAction).Name };
            NotificationEmailSent = new LocalString { Key = "NotificationEmailSent", DefaultValue = "Notification e-mail sent", Section = typeof(ForensicsAction).Name };

            ScanPaused = new LocalString { Key = "ScanPaused", DefaultValue = "Scan paused", Section = typeof(ForensicsAction).Name };
            ScanResumed = new LocalString { Key = "ScanResumed", DefaultValue = "Scan resumed", Section = typeof(ForensicsAction).Name };

            // Every progress text here is a complete literal ending in an ellipsis with no
            // placeholder; the system-folder text embeds a fixed quoted identifier as part of the
            // literal.
            ScanProcessingMBR = new LocalString { Key = "ScanProcessingMBR", DefaultValue = "Scanning master boot record...", Section = typeof(ForensicsAction).Name };
            ScanProcessingSystemFolder = new LocalString { Key = "ScanProcessingSystemFolder", DefaultValue = "Scanning system folder 'CSIDL_DRIVERS'...", Section = typeof(ForensicsAction).Name };
            ScanProcessingMemory = new LocalString { Key = "ScanProcessingMemory", DefaultValue = "Scanning memory ...", Section = typeof(ForensicsAction).Name };
            ScanProcessingSmart = new LocalString { Key = "ScanProcessingSmart", DefaultValue = "Processing Smart Scan ...", Section = typeof(ForensicsAction).Name };
            ScanProcessingTraces = new LocalString { Key = "ScanProcessingTraces", DefaultValue = "Scanning traces ...", Section = typeof(ForensicsAction).Name };
            ScanProcessingFile = new LocalString { Key = "ScanProcessingFile", DefaultValue = "Scanning file ...", Section = typeof(ForensicsAction).Name };
            ScanProcessingFolder = new LocalString { Key = "ScanProcessingFolder", DefaultValue = "Scanning folder ...", Section = typeof(ForensicsAction).Name };

            // Group entries carry short category names as default texts; the Obsolete suffix
            // appears only in the keys, never in the texts.
            GroupScanObsolete = new LocalString { Key = "GroupScanObsolete", DefaultValue = "Scan", Section = typeof(ForensicsAction).Name };
            GroupUpdateObsolete = new LocalString { Key = "GroupUpdateObsolete", DefaultValue = "Update", Section = typeof(ForensicsAction).Name };
            GroupMiscObsolete = new LocalString { Key = "GroupMiscObsolete", DefaultValue = "Various events", Section = typeof(ForensicsAction).Name };
            GroupFGDetectionObsolete = new LocalString { Key = "GroupFGDetectionObsolete", DefaultValue = "File Guard detection", Section = typeof(ForensicsAction).Name };
            GroupBBDetectionObsolete = new LocalString { Key = "GroupBBDetectionObsolete", DefaultValue = "Behavior Blocker detection", Section = typeof(ForensicsAction).Name};
            GroupSPDetectionObsolete = new LocalString { Key = "GroupSPDetectionObsolete", DefaultValue = "Surf Protection detection", Section = typeof(ForensicsAction).Name };
            GroupFWDetectionObsolete = new LocalString { Key = "GroupFWDetectionObsolete", DefaultValue = "Firewall detection", Section = typeof(ForensicsAction).Name};

            ScanCanceled = new LocalString { Key = "ScanCanceled", DefaultValue = "Scan canceled", Section = typeof(ForensicsAction).Name };

            // Anti-Ransomware triple with the AR prefix, built exactly like the four component
            // triples above.
            AREnabled = new LocalString { Key = "AREnabled", DefaultValue = "Anti-Ransomware enabled", Section = typeof(ForensicsAction).Name };
            AREvent = new LocalString { Key = "AREvent", DefaultValue = "Anti-Ransomware event", Section = typeof(ForensicsAction).Name };
            ARDisabled = new LocalString { Key = "ARDisabled", DefaultValue = "Anti-Ransomware disabled", Section = typeof(ForensicsAction).Name };

            // Setting labels phrased as Enable or Activate; each stays a plain string, with no
            // value of the setting in it.
            SmRTPonStartup = new LocalString { Key = "SmRTPonStartup", DefaultValue = "Enable real-time protection on startup", Section = typeof(ForensicsAction).Name };
            SmSelfProt = new LocalString { Key = "SmSelfProt", DefaultValue = "Enable self protection", Section = typeof(ForensicsAction).Name };
            SmCaptchaProt = new LocalString { Key = "SmCaptchaProt", DefaultValue = "Enable captcha protection", Section = typeof(ForensicsAction).Name };
            SmMemOptimization = new LocalString { Key = "SmMemOptimization", DefaultValue = "Activate memory usage optimization", Section = typeof(ForensicsAction).Name };
            SmExplorerIntegration = new LocalString { Key = "SmExplorerIntegration", DefaultValue = "Activate Explorer integration", Section = typeof(ForensicsAction).Name};

            SmEnableLogging = new LocalString { Key = "SmEnableLogging", DefaultValue = "Enable logging", Section = typeof(ForensicsAction).Name };
            SmLoggingSize = new LocalString { Key = "SmLoggingSize", DefaultValue = "Logging size", Section = typeof(ForensicsAction).Name };

            SmReScanQuarantine = new LocalString { Key = "SmReScanQuarantine", DefaultValue = "Quarantine rescan", Section = typeof(ForensicsAction).Name };

            // Several keys here contain the letters AMN, while the default texts speak of program
            // reputation; the literals must stay as written.
            SmUseSSL = new LocalString { Key = "SmUseSSL", DefaultValue = "Use SSL encryption for all server communications", Section = typeof(ForensicsAction).Name };
            SmSubmitReports = new LocalString { Key = "SmSubmitReports", DefaultValue = "Submit crash and usage reports", Section = typeof(ForensicsAction).Name };
            SmSubmitMalwareStat = new LocalString { Key = "SmSubmitMalwareStat", DefaultValue = "Submit information about detected Malware", Section = typeof(ForensicsAction).Name };
            SmSubmitRules = new LocalString { Key = "SmSubmitRules", DefaultValue = "Submit application and host rules", Section = typeof(ForensicsAction).Name };
            SmLookupAMN = new LocalString { Key = "SmLookupAMN", DefaultValue = "Look up reputation of programs", Section = typeof(ForensicsAction).Name };
            SmAllowByAMN = new LocalString { Key = "SmAllowByAMN", DefaultValue = "Automatically allow programs with good reputation", Section = typeof(ForensicsAction).Name };
            SmQuarantineByAMN = new LocalString { Key = "SmQuarantineByAMN", DefaultValue = "Automatically quarantine programs with bad reputation", Section = typeof(ForensicsAction).Name };
            SmAutoUpdatesObsolete = new LocalString { Key = "SmAutoUpdatesObsolete", DefaultValue = "Update software and detection patterns automatically", Section = typeof(ForensicsAction).Name };
            SmBlockUpdatesInGM = new LocalString { Key = "SmBlockUpdatesInGM", DefaultValue = "Don't run automatic updates in Silent Mode", Section = typeof(ForensicsAction).Name };
            SmUpdateFeed = new LocalString { Key = "SmUpdateFeed", DefaultValue = "Update feed", Section = typeof(ForensicsAction).Name };
            SmProxy = new LocalString { Key = "SmProxy", DefaultValue = "Enable proxy", Section = typeof(ForensicsAction).Name };

            // Ten notification settings; the two that mention e-mail are separate entries, one for
            // the on/off choice and one for the event types.
            SmNotifyNews = new LocalString { Key = "SmNotifyNews", DefaultValue = "Recommended readings & news", Section = typeof(ForensicsAction).Name };
            SmNotifyDevices = new LocalString { Key = "SmNotifyDevices", DefaultValue = "Removable device connections", Section = typeof(ForensicsAction).Name };
            SmNotifyAppUpdates = new LocalString { Key = "SmNotifyAppUpdates", DefaultValue = "Software updates", Section = typeof(ForensicsAction).Name };
            SmNotifySigUpdates = new LocalString { Key = "SmNotifySigUpdates", DefaultValue = "Signature and pattern updates", Section = typeof(ForensicsAction).Name };
            SmNotifyAppRestart = new LocalString { Key = "SmNotifyAppRestart", DefaultValue = "Application restarts", Section = typeof(ForensicsAction).Name };
            SmNotifySysRestart = new LocalString { Key = "SmNotifySysRestart", DefaultValue = "Required computer restarts", Section = typeof(ForensicsAction).Name };
            SmNotifyBlockInGM = new LocalString { Key = "SmNotifyBlockInGM", DefaultValue = "Don't show notifications in Silent Mode", Section = typeof(ForensicsAction).Name };
            SmNotifyPosition = new LocalString { Key = "SmNotifyPosition", DefaultValue = "Notifications location", Section = typeof(ForensicsAction).Name };
            SmNotifyByEmail = new LocalString { Key = "SmNotifyByEmail", DefaultValue = "Send an email on selected events", Section = typeof(ForensicsAction).Name };
            SmNotifyByEmailTypes = new LocalString { Key = "SmNotifyByEmailTypes", DefaultValue = "Notification email's event types", Section = typeof(ForensicsAction).Name };

            // Default texts are phrased as Added to and Removed from, and they name no item.
            SmScanExclusionAdded = new LocalString { Key = "SmScanExclusionAdded", DefaultValue = "Added to scanner exclusions", Section = typeof(ForensicsAction).Name };
            SmScanExclusionRemoved = new LocalString { Key = "SmScanExclusionRemoved", DefaultValue = "Removed from scanner exclusions", Section = typeof(ForensicsAction).Name };
            SmMonitorExclusionAdded = new LocalString { Key = "SmMonitorExclusionAdded", DefaultValue = "Added to monitor exclusions", Section = typeof(ForensicsAction).Name };
            SmMonitorExclusionRemoved = new LocalString { Key = "SmMonitorExclusionRemoved", DefaultValue = "Removed from monitor exclusions", Section = typeof(ForensicsAction).Name };

            // Permission-mode entries; the plural keys mention admins or users in their default
            // texts, and the singular key says for user.
            SmPermAdmins = new LocalString { Key = "SmPermAdmins", DefaultValue = "Default permissions mode for admins", Section = typeof(ForensicsAction).Name };
            SmPermUsers = new LocalString { Key = "SmPermUsers", DefaultValue = "Default permissions mode for users", Section = typeof(ForensicsAction).Name };

            SmPermUser = new LocalString { Key = "SmPermUser", DefaultValue = "Permissions mode for user", Section = typeof(ForensicsAction).Name };

            SmLicenseKeyApplied = new LocalString { Key = "SmLicenseKeyApplied", DefaultValue = "Master key changed", Section = typeof(ForensicsAction).Name };

            // Both default texts begin with Started, marking the start of a bulk operation, not
            // its completion.
            QuarantineAll = new LocalString { Key = "QuarantineAll", DefaultValue = "Started automatic quarantining", Section = typeof(ForensicsAction).Name };
            DeleteAll = new LocalString { Key = "DeleteAll", DefaultValue = "Started automatic deletion", Section = typeof(ForensicsAction).Name };

            // Host default-action labels; the suffix of each key pairs with the host category in
            // its default text.
            SmSpAutoEMD = new LocalString { Key = "SmSpAutoEMD", DefaultValue = "Malware hosts default action", Section = typeof(ForensicsAction).Name };
            SmSpAutoATS = new LocalString { Key = "SmSpAutoATS", DefaultValue = "Privacy Risks default action", Section = typeof(ForensicsAction).Name };
            SmSpAutoPSH = new LocalString { Key = "SmSpAutoPSH", DefaultValue = "Phishing hosts default action", Section = typeof(ForensicsAction).Name };
            SmSpAutoPUP = new LocalString { Key = "SmSpAutoPUP", DefaultValue = "PUP hosts default action", Section = typeof(ForensicsAction).Name };

            // File Guard setting labels; SmFgScanExtension's text says only files with specific
            // extensions are scanned, and SmOnAccesExtensions names the list itself.
            SmFgDefault = new LocalString { Key = "SmFgDefault", DefaultValue = "Malware default action", Section = typeof(ForensicsAction).Name };
            SmFgDefaultPUP = new LocalString { Key = "SmFgDefaultPUP", DefaultValue = "PUP default action", Section = typeof(ForensicsAction).Name };
            SmFgScanLevel = new LocalString { Key = "SmFgScanLevel", DefaultValue = "File Guard scan level", Section = typeof(ForensicsAction).Name };
            SmFgProtectPC = new LocalString { Key = "SmFgProtectPC", DefaultValue = "Protect the computer even if no user is logged on", Section = typeof(ForensicsAction).Name};
            SmFgScanExtension = new LocalString { Key = "SmFgScanExtension", DefaultValue = "Only scan files with specific extensions", Section = typeof(ForensicsAction).Name };
            SmOnAccesExtensions = new LocalString { Key = "SmOnAccesExtensions", DefaultValue = "On access extensions list", Section = typeof(ForensicsAction).Name };

            // The default text is Support request, even though the key ends in Sent.
            SupportRequestSent = new LocalString { Key = "SupportRequestSent", DefaultValue = "Support request", Section = typeof(ForensicsAction).Name};

            // Scanner setting labels; SmDsThreadAffinity's default text is Scan processors.
            SmDsDetectPUP = new LocalString { Key = "SmDsDetectPUP", DefaultValue = "Detect PUPs", Section = typeof(ForensicsAction).Name };
            SmDsOnScanFinish = new LocalString { Key = "SmDsOnScanFinish", DefaultValue = "On scan finish", Section = typeof(ForensicsAction).Name };
            SmDsThreadsToUse = new LocalString { Key = "SmDsThreadsToUse", DefaultValue = "Number of scan threads", Section = typeof(ForensicsAction).Name };
            SmDsThreadPriority = new LocalString { Key = "SmDsThreadPriority", DefaultValue = "Scan thread priority", Section = typeof(ForensicsAction).Name };
            SmDsThreadAffinity = new LocalString { Key = "SmDsThreadAffinity", DefaultValue = "Scan processors", Section = typeof(ForensicsAction).Name };

            SmBbAutoAction = new LocalString { Key = "SmBbAutoAction", DefaultValue = "Behavior Blocker auto action", Section = typeof(ForensicsAction).Name };

            // Scheduled update has only a modified entry, so there are no create or remove texts
            // for it here.
            SmScheduledUpdateModified = new LocalString { Key = "SmScheduledUpdateModified", DefaultValue = "Scheduled update modified", Section = typeof(ForensicsAction).Name };
            SmScheduledScanCreated = new LocalString { Key = "SmScheduledScanCreated", DefaultValue = "Scheduled scan created", Section = typeof(ForensicsAction).Name };
            SmScheduledScanModified = new LocalString { Key = "SmScheduledScanModified", DefaultValue = "Scheduled scan modified", Section = typeof(ForensicsAction).Name};
            SmScheduledScanRemoved = new LocalString { Key = "SmScheduledScanRemoved", DefaultValue = "Scheduled scan removed", Section = typeof(ForensicsAction).Name};

            // The key begins with Ids while the default text is just Event resolved.
            IdsEventResolved = new LocalString { Key = "IdsEventResolved", DefaultValue = "Event resolved", Section = typeof(ForensicsAction).Name };

            // AlertSkippedNoPermission's default text is Alert skipped, with no reason in the
            // text.
            FalseAlertReported = new LocalString { Key = "FalseAlertReported", DefaultValue = "False alert reported", Section = typeof(ForensicsAction).Name };
            AlertShown = new LocalString { Key = "AlertShown", DefaultValue = "Alert shown", Section = typeof(ForensicsAction).Name};
            AlertSkippedNoPermission = new LocalString { Key = "AlertSkippedNoPermission", DefaultValue = "Alert skipped", Section = typeof(ForensicsAction).Name };

            // ServiceStarted and ServiceStopped use Protection started and stopped, close to but
            // separate from the RTPStart and RTPStop entries.
            ServiceStarted = new LocalString { Key = "ServiceStarted", DefaultValue = "Protection started", Section = typeof(ForensicsAction).Name };

            ServiceStopped= new LocalString { Key = "ServiceStopped", DefaultValue = "Protection stopped", Section = typeof(ForensicsAction).Name };

            // This Shutdown entry reads Shutdown received, distinct from ShutdownInitiated's
            // Shutdown initiated.
            Shutdown = new LocalString { Key = "Shutdown", DefaultValue = "Shutdown received", Section = typeof(ForensicsAction).Name };

            ProtectionState = new LocalString { Key = "ProtectionState", DefaultValue = "Settings modified", Section = typeof(ForensicsAction).Name };

            // Fa-prefixed entries start here; each default text is short and names the outcome
            // without its subject.
            FaAppBlockedByRule = new LocalString { Key = "FaAppBlockedByRule", DefaultValue = "Application blocked", Section = typeof(ForensicsAction).Name };

            FaRemoteScanCompleted = new LocalString { Key = "FaRemoteScanCompleted", DefaultValue = "Remote scan completed", Section = typeof(ForensicsAction).Name };

            FaSmDsScanPerformanceMode = new LocalString { Key = "FaSmDsScanPerformanceMode", DefaultValue = "Performance impact", Section = typeof(ForensicsAction).Name };

            // Five connection entries; Installed and Uninstalled mention a service, while the
            // others state only a connection result.
            FaCommConnected = new LocalString { Key = "FaCommConnected", DefaultValue = "Connected", Section = typeof(ForensicsAction).Name};
            FaCommFailed = new LocalString { Key = "FaCommFailed", DefaultValue = "Failed to connect", Section = typeof(ForensicsAction).Name };
            FaCommInstalled = new LocalString { Key = "FaCommInstalled", DefaultValue = "Service installed", Section = typeof(ForensicsAction).Name };
            FaCommUninstalled = new LocalString { Key = "FaCommUninstalled", DefaultValue = "Service uninstalled", Section = typeof(ForensicsAction).Name};
            FaCommDisconnected = new LocalString { Key = "FaCommDisconnected", DefaultValue = "Disconnected", Section = typeof(ForensicsAction).Name};

            // The key spells out WscIntegration, and the default text keeps the same capitalised
            // abbreviation.
            FaSmWscIntegration = new LocalString { Key = "FaSmWscIntegration", DefaultValue = "WSC integration", Section = typeof(ForensicsAction).Name };

            // The key names game mode as the reason, while the default text states only that a
            // task run was skipped.
            FaTaskRunSkippedDueGameMode = new LocalString { Key = "FaTaskRunSkippedDueGameMode", DefaultValue = "Task run skipped", Section = typeof(ForensicsAction).Name };

            // Last three assignments; after FaLicenseAutoReactivated every declared field has been
            // assigned, so no field of this class is still null once the constructor returns.
            FaThirdPartyAVWarning = new LocalString { Key = "FaThirdPartyAVWarning", DefaultValue = "Compatibility warning", Section = typeof(ForensicsAction).Name };
            FaAutoGameMode = new LocalString { Key = "FaAutoGameMode", DefaultValue = "Mode changed", Section = typeof(ForensicsAction).Name };
            FaLicenseAutoReactivated = new LocalString { Key = "FaLicenseAutoReactivated", DefaultValue = "License", Section = typeof(ForensicsAction).Name };
        }
    }
}
