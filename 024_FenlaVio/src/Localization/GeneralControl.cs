/*
 * Holds the texts of a general settings page as static read-only LocalString fields, grouped in
 * declaration order into online update, appearance, console password, email, update proxy,
 * database, log and scan behaviour blocks. Each entry sets Key to its field name, an English
 * DefaultValue and a Section. All but the last seven take their Section from
 * typeof(GeneralControl).Name ("GeneralControl"); those seven use
 * typeof(ScheduledScanScreen).Name. A few texts hold composite-format placeholders that need
 * arguments when formatted, and several repeat another entry's English wording under a different
 * key.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
  public static class GeneralControl {
    /// <summary>
    /// The online update block runs from here to BetaFeed: a header, labels, a tooltip, check
    /// frequencies, expiry choices, feed names and the texts of an update button.
    /// </summary>
    public static readonly LocalString OnlineUpdateHeader = new LocalString {
      Key = "OnlineUpdateHeader",
      DefaultValue = "Online Update",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// CheckOnlineUpdate and OnlineUpdateFrequencyLabel carry identical English text under separate
    /// keys, so they remain two distinct entries whose wording can diverge without affecting each
    /// other.
    /// </summary>
    public static readonly LocalString CheckOnlineUpdate = new LocalString {
      Key = "CheckOnlineUpdate",
      DefaultValue = "Check for online updates:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// {0} is a composite-format placeholder. Formatting with one argument X gives "Check how often
    /// updates of X should be checked."; used without formatting, the braces appear literally in
    /// the text.
    /// </summary>
    public static readonly LocalString OnlineUpdateTooltip = new LocalString {
      Key = "OnlineUpdateTooltip",
      DefaultValue = "Check how often updates of {0} should be checked.",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString OnlineUpdateFrequencyLabel = new LocalString {
      Key = "OnlineUpdateFrequencyLabel",
      DefaultValue = "Check for online updates:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The three frequencies ending in Update are once a day, once a week and never. The four
    /// Expired entries below cover week, month, year and never. OnceWeekExpired and NeverExpired
    /// repeat the text of OnceWeekUpdate and NeverUpdate under their own keys.
    /// </summary>
    public static readonly LocalString OnceDayUpdate = new LocalString {
      Key = "OnceDayUpdate",
      DefaultValue = "Once a day",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString OnceWeekUpdate = new LocalString {
      Key = "OnceWeekUpdate",
      DefaultValue = "Once a week",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString NeverUpdate = new LocalString {
      Key = "NeverUpdate",
      DefaultValue = "Never",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateFeed = new LocalString {
      Key = "UpdateFeed",
      DefaultValue = "Update feed:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// UpdateNowButton and UpdatingButton give the wording before and during an update. The
    /// trailing "..." belongs to the text itself, not to any formatting.
    /// </summary>
    public static readonly LocalString UpdateNowButton = new LocalString {
      Key = "UpdateNowButton",
      DefaultValue = "Update now",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdatingButton = new LocalString {
      Key = "UpdatingButton",
      DefaultValue = "Updating...",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString OnceWeekExpired = new LocalString {
      Key = "OnceWeekExpired",
      DefaultValue = "Once a week",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString OnceMonthExpired = new LocalString {
      Key = "OnceMonthExpired",
      DefaultValue = "Once a month",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString OnceYearExpired = new LocalString {
      Key = "OnceYearExpired",
      DefaultValue = "Once a year",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString NeverExpired = new LocalString {
      Key = "NeverExpired",
      DefaultValue = "Never",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// StableFeed and BetaFeed are the two feed names next to the UpdateFeed label, which ends in a
    /// colon like the other field labels in this class.
    /// </summary>
    public static readonly LocalString StableFeed = new LocalString {
      Key = "StableFeed",
      DefaultValue = "Stable",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString BetaFeed = new LocalString {
      Key = "BetaFeed",
      DefaultValue = "Beta",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString AppearanceHeader = new LocalString {
      Key = "AppearanceHeader",
      DefaultValue = "Appearance",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UserInterface = new LocalString {
      Key = "UserInterface",
      DefaultValue = "User interface language:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The console password block holds a header, the timeout label, a button text and a
    /// description. The description states that the setting takes effect after a computer restart.
    /// </summary>
    public static readonly LocalString PasswordHeader = new LocalString {
      Key = "PasswordHeader",
      DefaultValue = "Console Password",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString PasswordTimeout = new LocalString {
      Key = "PasswordTimeout",
      DefaultValue = "Password timeout:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString ChangePasswordButton = new LocalString {
      Key = "ChangePasswordButton",
      DefaultValue = "Change Password",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString PasswordTimeoutDescription = new LocalString {
      Key = "PasswordTimeoutDescription",
      DefaultValue = "The settings will be applied after computer restart.",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The email block runs from this header to SendTestEmail and covers the server, port,
    /// credentials, SSL mode, sender and recipient texts.
    /// </summary>
    public static readonly LocalString EmailNotificationsHeader = new LocalString {
      Key = "EmailNotificationsHeader",
      DefaultValue = "Email Settings",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The four Tls entries below supply option wording for this SSL mode label. They are declared
    /// in the order without, implicit, require and explicit.
    /// </summary>
    public static readonly LocalString SSLMode = new LocalString {
      Key = "SSLMode",
      DefaultValue = "SSL mode:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// Smtp holds the bare protocol name. Server and Authentication repeat "SMTP" inside their own
    /// labels, so neither depends on this entry.
    /// </summary>
    public static readonly LocalString Smtp = new LocalString {
      Key = "Smtp",
      DefaultValue = "SMTP",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString Server = new LocalString {
      Key = "Server",
      DefaultValue = "SMTP server:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// Port, Username and Password here share their English text with UpdateProxyPort,
    /// UpdateProxyProxyUsername and UpdateProxyProxyPassword. The distinct keys keep the email
    /// fields and the proxy fields apart.
    /// </summary>
    public static readonly LocalString Port = new LocalString {
      Key = "Port",
      DefaultValue = "Port:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString Username = new LocalString {
      Key = "Username",
      DefaultValue = "Username:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString Password = new LocalString {
      Key = "Password",
      DefaultValue = "Password:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString Authentication = new LocalString {
      Key = "Authentication",
      DefaultValue = "SMTP authentication:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString TlsWithout = new LocalString {
      Key = "TlsWithout",
      DefaultValue = "Without TLS",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString TlsImplicit = new LocalString {
      Key = "TlsImplicit",
      DefaultValue = "Implicit TLS",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString TlsRequire = new LocalString {
      Key = "TlsRequire",
      DefaultValue = "Require TLS",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString TlsExplicit = new LocalString {
      Key = "TlsExplicit",
      DefaultValue = "Explicit TLS",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString SenderName = new LocalString {
      Key = "SenderName",
      DefaultValue = "Sender's name:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString SenderEmail = new LocalString {
      Key = "SenderEmail",
      DefaultValue = "Sender's address:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString SendNotificationsTo = new LocalString {
      Key = "SendNotificationsTo",
      DefaultValue = "Recipient's address:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString SendTestEmail = new LocalString {
      Key = "SendTestEmail",
      DefaultValue = "Test email",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The update proxy block runs from this header to UpdateProxyService. It covers the
    /// description, server name, status, start, bind address, port, upstream proxy settings and
    /// service error texts.
    /// </summary>
    public static readonly LocalString UpdateProxyServer = new LocalString {
      Key = "UpdateProxyServer",
      DefaultValue = "Update Proxy",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The text uses {0} once and {1} twice, so it needs two format arguments. With arguments A and
    /// B, both {1} positions become B. Filled through string.Format with only one argument, it
    /// would throw FormatException at {1}. The literal sits on its own line but is a single string.
    /// </summary>
    public static readonly LocalString UpdateProxyDescription = new LocalString {
      Key = "UpdateProxyDescription",
      DefaultValue =
        "Clients don't require a connection to the Internet if they get their updates via the built in {0} Update Proxy. Note: The proxy only allows connections to {1} servers. If the clients can't reach the update proxy, they will try to directly connect to {1} servers, ie. laptops during travels.",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString ServerName = new LocalString {
      Key = "ServerName",
      DefaultValue = "Server name:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyState = new LocalString {
      Key = "UpdateProxyState",
      DefaultValue = "Status:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString Start = new LocalString {
      Key = "Start",
      DefaultValue = "Start",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// BindAddress already says "(optional)" in its own text. The separate Optional entry holds the
    /// word alone under its own key.
    /// </summary>
    public static readonly LocalString BindAddress = new LocalString {
      Key = "BindAddress",
      DefaultValue = "Bind address (optional):",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString Optional = new LocalString {
      Key = "Optional",
      DefaultValue = "Optional",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyPort = new LocalString {
      Key = "UpdateProxyPort",
      DefaultValue = "Port:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyUseProxy = new LocalString {
      Key = "UpdateProxyUseProxy",
      DefaultValue = "Use Proxy",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyProxyAddress = new LocalString {
      Key = "UpdateProxyProxyAddress",
      DefaultValue = "Address:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The tooltip and the error message below describe the same IP:Port or Host:Port format.
    /// Changing the accepted format means rewording both entries.
    /// </summary>
    public static readonly LocalString UpdateProxyProxyAddressTooltip = new LocalString {
      Key = "UpdateProxyProxyAddressTooltip",
      DefaultValue = "Proxy address in the format: IP:Port or Host:Port",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyProxyAddressError = new LocalString {
      Key = "UpdateProxyProxyAddressError",
      DefaultValue = "Proxy address should be in the format: IP:Port or Host:Port",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyProxyUsername = new LocalString {
      Key = "UpdateProxyProxyUsername",
      DefaultValue = "Username:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyProxyPassword = new LocalString {
      Key = "UpdateProxyProxyPassword",
      DefaultValue = "Password:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// IncorrectPort has no trailing colon or placeholder. It is a complete sentence, unlike the
    /// field labels around it.
    /// </summary>
    public static readonly LocalString IncorrectPort = new LocalString {
      Key = "IncorrectPort",
      DefaultValue = "Port has incorrect format",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// Unlike most labels in this block, CheckStartUpdateProxy has no trailing colon; its text is a
    /// complete instruction.
    /// </summary>
    public static readonly LocalString CheckStartUpdateProxy = new LocalString {
      Key = "CheckStartUpdateProxy",
      DefaultValue = "Start Update Proxy automatically",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// {0} takes one argument: a value E gives "Update service has not been started due to error:
    /// E".
    /// </summary>
    public static readonly LocalString UpdateServiceWasNotStarted = new LocalString {
      Key = "UpdateServiceWasNotStarted",
      DefaultValue = "Update service has not been started due to error: {0}",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The key ends in Failed, but the English text is only "Update service configuration", without
    /// any failure wording.
    /// </summary>
    public static readonly LocalString UpdateServiceConfigurationFailed = new LocalString {
      Key = "UpdateServiceConfigurationFailed",
      DefaultValue = "Update service configuration",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString UpdateProxyService = new LocalString {
      Key = "UpdateProxyService",
      DefaultValue = "Update Proxy service",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// The database block holds the header, backup period and purge texts. LogSize, Mb and Days
    /// follow without the blank lines used elsewhere, which has no effect on the values.
    /// </summary>
    public static readonly LocalString DatabaseHeader = new LocalString {
      Key = "DatabaseHeader",
      DefaultValue = "Database",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString BackupPeriod = new LocalString {
      Key = "BackupPeriod",
      DefaultValue = "Backup period:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// KeepBackups and LogSize end mid-phrase, without a colon. Mb and Days hold the unit words
    /// "MB" and "days", which complete such phrases.
    /// </summary>
    public static readonly LocalString KeepBackups = new LocalString {
      Key = "KeepBackups",
      DefaultValue = "Purge backups after",
      Section = typeof(GeneralControl).Name
    };
    public static readonly LocalString LogSize = new LocalString {
      Key = "LogSize",
      DefaultValue = "Limit log size to",
      Section = typeof(GeneralControl).Name
    };
    public static readonly LocalString Mb = new LocalString {
      Key = "Mb",
      DefaultValue = "MB",
      Section = typeof(GeneralControl).Name
    };
    public static readonly LocalString Days = new LocalString {
      Key = "Days",
      DefaultValue = "days",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// LogOptions and EnableDebugLog put the initializer brace on its own line. This layout differs
    /// from the entries above but builds the same kind of object.
    /// </summary>
    public static readonly LocalString LogOptions = new LocalString
    {
      Key = "LogOptions",
      DefaultValue = "Log Options",
      Section = typeof(GeneralControl).Name
    };
    public static readonly LocalString EnableDebugLog = new LocalString
    {
      Key = "EnableDebugLog",
      DefaultValue = "Enable debug log",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// PerformanceInfo and OnScanCompletionInfo still use the GeneralControl section.
    /// PerformanceInfo contrasts using all CPU cores at highest priority with keeping two cores
    /// free.
    /// </summary>
    public static readonly LocalString PerformanceInfo = new LocalString
    {
      Key = "PerformanceInfo",
      DefaultValue = "Define whether all CPU cores will be used with highest thread priority for best speed, or two CPU cores will be saved for improved multitasking.",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString OnScanCompletionInfo = new LocalString
    {
      Key = "OnScanCompletionInfo",
      DefaultValue = "If you are scanning a large number of files that are expected to take a long time then you may wish to use this setting to define what the programs should do when the scan finishes.",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// PerformanceTitle and OnScanCompletionTitle are the matching labels for the two descriptions
    /// above, both ending in a colon.
    /// </summary>
    public static readonly LocalString PerformanceTitle = new LocalString
    {
      Key = "PerformanceTitle",
      DefaultValue = "System impact:",
      Section = typeof(GeneralControl).Name
    };

    public static readonly LocalString OnScanCompletionTitle = new LocalString
    {
      Key = "OnScanCompletionTitle",
      DefaultValue = "On scan completion:",
      Section = typeof(GeneralControl).Name
    };

    /// <summary>
    /// From here to the end, Section switches to typeof(ScheduledScanScreen).Name. These seven
    /// entries are therefore filed under that type's simple name while still being reached through
    /// GeneralControl. Editing Section here moves them to another section.
    /// </summary>
    public static readonly LocalString DetectPUPs = new LocalString
    {
      Key = "DetectPUPs",
      DefaultValue = "PUPs are programs that are not dangerous by defition, but are usually unwanted by most users as they display ads or manipulate browsers.",
      Section = typeof(ScheduledScanScreen).Name
    };

    /// <summary>
    /// HighestPriority and ReducedPriority word the two modes that PerformanceInfo describes: best
    /// speed, and improved multitasking.
    /// </summary>
    public static readonly LocalString HighestPriority = new LocalString
    {
      Key = "HighestPriority",
      DefaultValue = "Scan with highest priority for best speed",
      Section = typeof(ScheduledScanScreen).Name
    };

    public static readonly LocalString ReducedPriority = new LocalString
    {
      Key = "ReducedPriority",
      DefaultValue = "Reduced priority for improved multitasking",
      Section = typeof(ScheduledScanScreen).Name
    };

    /// <summary>
    /// ReportOnly, ReportAndShutdown, QuarantineDetections and QuarantineAndShutdown form two
    /// pairs. In each pair, the second entry adds "+ computer shutdown" to the first.
    /// </summary>
    public static readonly LocalString ReportOnly = new LocalString
    {
      Key = "ReportOnly",
      DefaultValue = "Report only",
      Section = typeof(ScheduledScanScreen).Name
    };

    public static readonly LocalString ReportAndShutdown = new LocalString
    {
      Key = "ReportAndShutdown",
      DefaultValue = "Report only + computer shutdown",
      Section = typeof(ScheduledScanScreen).Name
    };

    public static readonly LocalString QuarantineDetections = new LocalString
    {
      Key = "QuarantineDetections",
      DefaultValue = "Quarantine detections",
      Section = typeof(ScheduledScanScreen).Name
    };

    /// <summary>
    /// QuarantineAndShutdown is the last entry and the fourth on-completion wording. Like the six
    /// before it, it uses the ScheduledScanScreen section.
    /// </summary>
    public static readonly LocalString QuarantineAndShutdown = new LocalString
    {
      Key = "QuarantineAndShutdown",
      DefaultValue = "Quarantine detections + computer shutdown",
      Section = typeof(ScheduledScanScreen).Name
    };
  }
}
