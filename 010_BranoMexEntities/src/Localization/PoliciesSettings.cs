using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
  /// <summary>
  /// Policies settings localizable strings
  /// </summary>
  public static class PoliciesSettings
  {
    /// <summary>
    /// Gets the customer care Header string.
    /// </summary>
    public static readonly LocalString CustomCareHeader = new LocalString
    {
      Key = nameof(CustomCareHeader),
      DefaultValue = "CUSTOMER CARE",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets the customer care Header description.
    /// </summary>
    public static readonly LocalString CustomCareHeaderDescription = new LocalString
    {
      Key = nameof(CustomCareHeaderDescription),
      DefaultValue = "Allow Console users to define certain visibility settings to customize the product for their needs.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for update settings header.
    /// </summary>
    public static readonly LocalString UpdateSettingsHeader = new LocalString
    {
      Key = nameof(UpdateSettingsHeader),
      DefaultValue = "UPDATES",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for update settings header description.
    /// </summary>
    public static readonly LocalString UpdateSettingsHeaderDescription = new LocalString
    {
      Key = nameof(UpdateSettingsHeaderDescription),
      DefaultValue = "Update settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for automatic update header.
    /// </summary>
    public static readonly LocalString AutomaticUpdatesHeader = new LocalString
    {
      Key = nameof(AutomaticUpdatesHeader),
      DefaultValue = "AUTOMATIC UPDATES",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for automatic update header description.
    /// </summary>
    public static readonly LocalString AutomaticUpdatesDescription = new LocalString
    {
      Key = nameof(AutomaticUpdatesDescription),
      DefaultValue = "Automatic updates settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for password header.
    /// </summary>
    public static readonly LocalString PasswordHeader = new LocalString
    {
      Key = nameof(PasswordHeader),
      DefaultValue = "PASSWORD",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for password header description.
    /// </summary>
    public static readonly LocalString PasswordDescription = new LocalString
    {
      Key = nameof(PasswordDescription),
      DefaultValue = "Password settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for notification header.
    /// </summary>
    public static readonly LocalString NotificationHeader = new LocalString
    {
      Key = nameof(NotificationHeader),
      DefaultValue = "NOTIFICATIONS",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for notification header description.
    /// </summary>
    public static readonly LocalString NotificationDescription = new LocalString
    {
      Key = nameof(NotificationDescription),
      DefaultValue = "Notifications settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for exclusion header.
    /// </summary>
    public static readonly LocalString ExclusionsHeader = new LocalString
    {
      Key = nameof(ExclusionsHeader),
      DefaultValue = "Exclusions",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for exclusion header description.
    /// </summary>
    public static readonly LocalString ExclusionsDescription = new LocalString
    {
      Key = nameof(ExclusionsDescription),
      DefaultValue = "Exclusions settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for scanner settings header.
    /// </summary>
    public static readonly LocalString ScannerSettingsHeader = new LocalString
    {
      Key = nameof(ScannerSettingsHeader),
      DefaultValue = "SCANNER SETTINGS",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for scanner settings header description.
    /// </summary>
    public static readonly LocalString ScannerSettingsDescription = new LocalString
    {
      Key = nameof(ScannerSettingsDescription),
      DefaultValue = "Scanner settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for scheduled scan header.
    /// </summary>
    public static readonly LocalString ScheduledScanHeader = new LocalString
    {
      Key = nameof(ScheduledScanHeader),
      DefaultValue = "SCHEDULED SCANS",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for scheduled scan header description.
    /// </summary>
    public static readonly LocalString ScheduledScanDescription = new LocalString
    {
      Key = nameof(ScheduledScanDescription),
      DefaultValue = "Scheduled scans settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for behavior blocker header.
    /// </summary>
    public static readonly LocalString BehaviorBlockerHeader = new LocalString
    {
      Key = nameof(BehaviorBlockerHeader),
      DefaultValue = "BEHAVIOR BLOCKER AND ANTI-RANSOMWARE",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for behavior blocker header description.
    /// </summary>
    public static readonly LocalString BehaviorBlockerDescription = new LocalString
    {
      Key = nameof(BehaviorBlockerDescription),
      DefaultValue = "Both Anti-Ransomware and Behavior Blocker features are connected because they rely on the same core technology.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for email notification header.
    /// </summary>
    public static readonly LocalString EnotificationHeader = new LocalString
    {
      Key = nameof(EnotificationHeader),
      DefaultValue = "EMAIL NOTIFICATIONS",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for email notification header description.
    /// </summary>
    public static readonly LocalString EnotificationDescription = new LocalString
    {
      Key = nameof(EnotificationDescription),
      DefaultValue = "Email notifications.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for file guard header.
    /// </summary>
    public static readonly LocalString FileGuardHeader = new LocalString
    {
      Key = nameof(FileGuardHeader),
      DefaultValue = "FILE GUARD",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for file guard header description.
    /// </summary>
    public static readonly LocalString FileGuardDescription = new LocalString
    {
      Key = nameof(FileGuardDescription),
      DefaultValue = "File Guard settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for surf protection header.
    /// </summary>
    public static readonly LocalString SurfProtectionHeader = new LocalString
    {
      Key = nameof(SurfProtectionHeader),
      DefaultValue = "SURF PROTECTION",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for surf protection header description.
    /// </summary>
    public static readonly LocalString SurfProtectionDescription = new LocalString
    {
      Key = nameof(SurfProtectionDescription),
      DefaultValue = "Surf Protection settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for privacy header.
    /// </summary>
    public static readonly LocalString PrivacyHeader = new LocalString
    {
      Key = nameof(PrivacyHeader),
      DefaultValue = "PRIVACY",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for privacy header description.
    /// </summary>
    public static readonly LocalString PrivacyDescription = new LocalString
    {
      Key = nameof(PrivacyDescription),
      DefaultValue = "Privacy Settings.",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for general header.
    /// </summary>
    public static readonly LocalString GeneralHeader = new LocalString
    {
      Key = nameof(GeneralHeader),
      DefaultValue = "GENERAL",
      Section = typeof(PoliciesSettings).Name
    };

    /// <summary>
    /// Gets a string for general header description.
    /// </summary>
    public static readonly LocalString GeneralDescription = new LocalString
    {
      Key = nameof(GeneralDescription),
      DefaultValue = "General Settings.",
      Section = typeof(PoliciesSettings).Name
    };
  }
}
