using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
  /// <summary>
  /// Behavior blocker settings localizable strings
  /// </summary>
  public static class BehaviorBlockerSettings
  {
    /// <summary>
    /// Gets a string for activation behavior blocker and anti ransomware .
    /// </summary>
    public static readonly LocalString BehaviorBlockerActive = new LocalString
    {
      Key = nameof(BehaviorBlockerActive),
      DefaultValue = "Behavior Blocker & Anti-Ransomware",
      Section = typeof(BehaviorBlockerSettings).Name
    };

    /// <summary>
    /// Gets a string for activation behavior blocker and anti ransomware description.
    /// </summary>
    public static readonly LocalString BehaviorBlockerActiveDescription = new LocalString
    {
      Key = nameof(BehaviorBlockerActiveDescription),
      DefaultValue = "Enables Behavior Blocker",
      Section = typeof(BehaviorBlockerSettings).Name
    };

    /// <summary>
    /// Gets a string for behavior blocker and anti ransomware type.
    /// </summary>
    public static readonly LocalString SuspisiosBehaviourActionType = new LocalString
    {
      Key = nameof(SuspisiosBehaviourActionType),
      DefaultValue = "Suspicious programs",
      Section = typeof(BehaviorBlockerSettings).Name
    };

    /// <summary>
    /// Gets a string for behavior blocker and anti ransomware description.
    /// </summary>
    public static readonly LocalString SuspisiosBehaviourActionTypeDescription = new LocalString
    {
      Key = nameof(SuspisiosBehaviourActionTypeDescription),
      DefaultValue = "Default action for Behavior Blocker",
      Section = typeof(BehaviorBlockerSettings).Name
    };
  }
}
