using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
  /// <summary>
  /// General settings localizable strings
  /// </summary>
  public static class GeneralSettings
  {
    /// <summary>
    /// Gets enable real-time string.
    /// </summary>
    public static readonly LocalString EnableRealTime = new LocalString
    {
      Key = nameof(EnableRealTime),
      DefaultValue = "Start on Windows startup",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets astring for EnableRealTime description.
    /// </summary>
    public static readonly LocalString EnableRealTimeDescription = new LocalString
    {
      Key = nameof(EnableRealTimeDescription),
      DefaultValue = "To prevent new Malware infections, it is essential that real-time protection is always enabled.",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets astring for SelfProtection.
    /// </summary>
    public static readonly LocalString ActiveSelfProtection = new LocalString
    {
      Key = nameof(ActiveSelfProtection),
      DefaultValue = "Self-protection",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets astring for Active SelfProtection description.
    /// </summary>
    public static readonly LocalString ActiveSelfProtectionDescription = new LocalString
    {
      Key = nameof(ActiveSelfProtectionDescription),
      DefaultValue = "Blocks any external modification attempts to the software's installation folder and configuration. Should be enabled.",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets enable captcha protection string.
    /// </summary>
    public static readonly LocalString EnableCaptchaProtection = new LocalString
    {
      Key = nameof(EnableCaptchaProtection),
      DefaultValue = "Captcha to authorize program shutdowns",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for captcha protection description.
    /// </summary>
    public static readonly LocalString EnableCaptchaProtectionDescription = new LocalString
    {
      Key = nameof(EnableCaptchaProtectionDescription),
      DefaultValue = "Displays a human check when the software is shut down to prevent automated shut down by Malware.",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for active explorer integration.
    /// </summary>
    public static readonly LocalString ActiveExplorerIntegration = new LocalString
    {
      Key = nameof(ActiveExplorerIntegration),
      DefaultValue = "Windows Explorer integration",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for ActiveExplorerIntegration description.
    /// </summary>
    public static readonly LocalString ActiveExplorerIntegrationDescription = new LocalString
    {
      Key = nameof(ActiveExplorerIntegrationDescription),
      DefaultValue = "Check this box to enable file scanning from the Windows Explorer context menu.",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for active security center integration.
    /// </summary>
    public static readonly LocalString ActiveWSCIntegration = new LocalString
    {
      Key = nameof(ActiveWSCIntegration),
      DefaultValue = "Windows Security Center integration",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for ActiveWSCIntegration description.
    /// </summary>
    public static readonly LocalString ActiveWSCIntegrationDescription = new LocalString
    {
      Key = nameof(ActiveWSCIntegrationDescription),
      DefaultValue = "This setting could be disabled if this software runs side by side with other Anti-Virus programs that register in the Windows Security Center.",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for memory usage optimization.
    /// </summary>
    public static readonly LocalString ActiveMemoryUsage = new LocalString
    {
      Key = nameof(ActiveMemoryUsage),
      DefaultValue = "Memory usage optimization",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for ActiveMemoryUsage description.
    /// </summary>
    public static readonly LocalString ActiveMemoryUsageDescription = new LocalString
    {
      Key = nameof(ActiveMemoryUsageDescription),
      DefaultValue = "Please turn this option off if you experience performance issues while using the software.",
      Section = typeof(GeneralSettings).Name
    };
        /// <summary>
        /// Gets a string for quarantine re-scan type.
        /// </summary>
        public static readonly LocalString QuarantianeRescanType = new LocalString
        {
            Key = nameof(QuarantianeRescanType),
            DefaultValue = "Quarantine re-scan after updates",
            Section = typeof(GeneralSettings).Name
        };

        /// <summary>
        /// Gets a string for QuarantianeRescanType description.
        /// </summary>
        public static readonly LocalString QuarantianeRescanTypeDescription = new LocalString
        {
            Key = nameof(QuarantianeRescanTypeDescription),
            DefaultValue = "Choose quarantine re-scan type for scanning of quarantined items after signatures updates.",
            Section = typeof(GeneralSettings).Name
        };

    /// <summary>
    /// Gets a string for user interface language.
    /// </summary>
    public static readonly LocalString Language = new LocalString
    {
      Key = nameof(Language),
      DefaultValue = "User interface language",
      Section = typeof(GeneralSettings).Name
    };

    /// <summary>
    /// Gets a string for user interface language description.
    /// </summary>
    public static readonly LocalString LanguageDescription = new LocalString
    {
      Key = nameof(LanguageDescription),
      DefaultValue = "{0} language",
      Section = typeof(GeneralSettings).Name
    };
    }
}
