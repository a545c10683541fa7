/*
 * Holds the localizable labels and descriptions for reseller options, grouped by region into
 * License, News and SOS tabs. Each entry is a static readonly LocalString built once when the
 * class is initialized, with its Key taken from the field name through nameof, a default English
 * text, and a Section equal to the class name. Entries come in pairs: a short label field and a
 * matching field whose name adds the Description suffix. Callers read the fields directly; nothing
 * here looks up or chooses a translation.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
  /// <summary>
  /// Reseller settings localizable strings
  /// </summary>
  public static class ResellerSettings
  {
    #region License tab
    
    /// <summary>
    /// Key is produced by nameof, so renaming this field also renames its Key; Section resolves to
    /// "ResellerSettings" through typeof, so renaming the class moves every entry in this file to a
    /// different section at once.
    /// </summary>
    public static readonly LocalString DisableLicenseExpiration = new LocalString
    {
      Key = nameof(DisableLicenseExpiration),
      DefaultValue = "Disable license expiration notifications",
      Section = typeof(ResellerSettings).Name
    };
    /// <summary>
    /// The 30, 14, 7 and 3 day counts exist only inside this default text; nothing in this class
    /// schedules, checks or enforces them.
    /// </summary>
    public static readonly LocalString DisableLicenseExpirationDescription = new LocalString
    {
      Key = nameof(DisableLicenseExpirationDescription),
      DefaultValue = "Disables all notification popups that are displayed 30, 14 and 7 days before the license period ends. Note: This potentially puts users at risk of losing protection if a license doesn't get renewed in time. Notifications will still be displayed 3 days before license ends.",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString HideReferralRewards = new LocalString
    {
      Key = nameof(HideReferralRewards),
      DefaultValue = "Hide customer referral rewards program",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString HideReferralRewardsDescription = new LocalString
    {
      Key = nameof(HideReferralRewardsDescription),
      DefaultValue = "Hides all suggestions to renew a license for free by referring new software users",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// Label and description pair; the Description suffix on the partner field's name is the only
    /// thing that keeps the two keys apart.
    /// </summary>
    public static readonly LocalString HideLicenseKey = new LocalString
    {
      Key = nameof(HideLicenseKey),
      DefaultValue = "Hide license key",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString HideLicenseKeyDescription = new LocalString
    {
      Key = nameof(HideLicenseKeyDescription),
      DefaultValue = "Prevents users from reading and changing the license key, to prevent it from being misused somewhere else",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// Paired with the two Alternative entries below, which hold the label text for a custom
    /// message and a custom URL as separate keys.
    /// </summary>
    public static readonly LocalString DisablePurchase = new LocalString
    {
      Key = nameof(DisablePurchase),
      DefaultValue = "Disable purchase and renewal buttons",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString DisablePurchaseDescription = new LocalString
    {
      Key = nameof(DisablePurchaseDescription),
      DefaultValue = "Stops user from buying a license online",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// The two leading spaces belong to the default text itself and are kept in the value, as in
    /// the other indented Alternative labels in this file.
    /// </summary>
    public static readonly LocalString DisablePurchaseCustom = new LocalString
    {
      Key = nameof(DisablePurchaseCustom),
      DefaultValue = "  Alternative message or URL for purchase and renewal buttons",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// Has the same default text as NewsAreaCustomDescription, but the differing field names give
    /// the two entries separate keys and so separate translations.
    /// </summary>
    public static readonly LocalString DisablePurchaseCustomDescription = new LocalString
    {
      Key = nameof(DisablePurchaseCustomDescription),
      DefaultValue = "Insert administrator contact details or alternative notes for user",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// Message and URL variants are distinct entries, each with its own key and its own
    /// description.
    /// </summary>
    public static readonly LocalString AlternativePurchaseMessage = new LocalString
    {
      Key = nameof(AlternativePurchaseMessage),
      DefaultValue = "  Alternative message for purchase and renewal buttons",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// The contact details inside this default text are sample wording only; no field in this class
    /// reads or formats them.
    /// </summary>
    public static readonly LocalString AlternativePurchaseMessageDescription = new LocalString
    {
      Key = nameof(AlternativePurchaseMessageDescription),
      DefaultValue = "Insert administrator contact details or alternative notes for user, ie. To obtain a license, please contact Company Ltd, +1 234 567 89",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString AlternativePurchaseUrl = new LocalString
    {
      Key = nameof(AlternativePurchaseUrl),
      DefaultValue = "  Alternative URL for purchase and renewal buttons",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString AlternativePurchaseUrlDescription = new LocalString
    {
      Key = nameof(AlternativePurchaseUrlDescription),
      DefaultValue = "Specify a website address where user can find purchase information, ie. https://www.company.com/order/",
      Section = typeof(ResellerSettings).Name
    };
    #endregion

    #region News tab
    /// <summary>
    /// Entries in this region use the same Section as the License region; the region directives
    /// only group fields in source and change neither Key nor Section.
    /// </summary>
    public static readonly LocalString HideNewsArea = new LocalString
    {
      Key = nameof(HideNewsArea),
      DefaultValue = "Hide news area on overview screen",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString HideNewsAreaDescription = new LocalString
    {
      Key = nameof(HideNewsAreaDescription),
      DefaultValue = "Hides the entire news section on the bottom of the main Overview screen. Note: No advertising is displayed there, only security education and product news.",
      Section = typeof(ResellerSettings).Name
    };    

    /// <summary>
    /// Like DisablePurchaseCustom, this label keeps two leading spaces in its default text.
    /// </summary>
    public static readonly LocalString NewsAreaCustom = new LocalString
    {
      Key = nameof(NewsAreaCustom),
      DefaultValue = "  Alternative news area message or URL",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString NewsAreaCustomDescription = new LocalString
    {
      Key = nameof(NewsAreaCustomDescription),
      DefaultValue = "Insert administrator contact details or alternative notes for user",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString AlternativeNewsMessage = new LocalString
    {
      Key = nameof(AlternativeNewsMessage),
      DefaultValue = "  Alternative static text",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString AlternativeNewsMessageDescription = new LocalString
    {
      Key = nameof(AlternativeNewsMessageDescription),
      DefaultValue = "Insert administrator contact details or alternative notes for user, ie. Managed by Company Ltd, +1 234 567 89",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString AlternativeNewsUrl = new LocalString
    {
      Key = nameof(AlternativeNewsUrl),
      DefaultValue = "  Alternative URL",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// Default text is identical to AlternativePurchaseUrlDescription; only the Key differs, so
    /// each can be translated on its own.
    /// </summary>
    public static readonly LocalString AlternativeNewsUrlDescription = new LocalString
    {
      Key = nameof(AlternativeNewsUrlDescription),
      DefaultValue = "Specify a website address where user can find purchase information, ie. https://www.company.com/order/",
      Section = typeof(ResellerSettings).Name
    };
    #endregion

    #region SOS tab

    /// <summary>
    /// Entries in the SOS region follow the same label and description pairing and share the
    /// ResellerSettings section.
    /// </summary>
    public static readonly LocalString HideEEKMaker = new LocalString
    {
      Key = nameof(HideEEKMaker),
      DefaultValue = "Hide Emergency Kit Maker",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString HideEEKMakerDescription = new LocalString
    {
      Key = nameof(HideEEKMakerDescription),
      DefaultValue = "Hides panel for creating own portable Emergency Kit package.",
      Section = typeof(ResellerSettings).Name
    };

    /// <summary>
    /// Section is computed per field rather than shared, so each entry evaluates
    /// typeof(ResellerSettings).Name independently during static initialization.
    /// </summary>
    public static readonly LocalString HideCloudManagement = new LocalString
    {
      Key = nameof(HideCloudManagement),
      DefaultValue = "Hide Cloud Management",
      Section = typeof(ResellerSettings).Name
    };

    public static readonly LocalString HideCloudManagementDescription = new LocalString
    {
      Key = nameof(HideCloudManagementDescription),
      DefaultValue = "Hides panel for management cloud settings.",
      Section = typeof(ResellerSettings).Name
    };
    #endregion

  }
}
