using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
  /// <summary>
  /// Automatic updates localizable strings
  /// </summary>
  public static class AutomaticUpdatesSettings
  {
    /// <summary>
    /// Gets enable automatic updates string.
    /// </summary>
    public static readonly LocalString EnableAutomaticUpdates = new LocalString
    {
      Key = nameof(EnableAutomaticUpdates),
      DefaultValue = "Automatic updates",
      Section = typeof(AutomaticUpdatesSettings).Name
    };

    /// <summary>
    /// Gets a string for enable automatic updates description.
    /// </summary>
    public static readonly LocalString EnableAutomaticUpdatesDescription = new LocalString
    {
      Key = nameof(EnableAutomaticUpdatesDescription),
      DefaultValue = "It is highly recommended that automatic updates remain enabled.",
      Section = typeof(AutomaticUpdatesSettings).Name
    };

    /// <summary>
    /// Gets a string for update frequency.
    /// </summary>
    public static readonly LocalString Frequency = new LocalString
    {
      Key = nameof(Frequency),
      DefaultValue = "   Automatic update intervals",
      Section = typeof(AutomaticUpdatesSettings).Name
    };

    /// <summary>
    /// Gets a string for frequency description.
    /// </summary>
    public static readonly LocalString FrequencyDescription = new LocalString
    {
      Key = nameof(FrequencyDescription),
      DefaultValue = "Frequent updates are necessary for best protection against the latest threats. Recommended interval: 1h.",
      Section = typeof(AutomaticUpdatesSettings).Name
    };
  }
}
