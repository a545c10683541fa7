using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
  /// <summary>
  /// Password settings localizable strings
  /// </summary>
  public static class PasswordSettings
  {
    /// <summary>
    /// Gets enable password string.
    /// </summary>
    public static readonly LocalString EnablePassword = new LocalString
    {
      Key = nameof(EnablePassword),
      DefaultValue = "Password",
      Section = typeof(PasswordSettings).Name
    };

    /// <summary>
    /// Gets a string for enable password description.
    /// </summary>
    public static readonly LocalString EnablePasswordDescription = new LocalString
    {
      Key = nameof(EnablePasswordDescription),
      DefaultValue = "Enable password for administrators.",
      Section = typeof(PasswordSettings).Name
    };

    /// <summary>
    /// Gets a string for administrator password.
    /// </summary>
    public static readonly LocalString AdministratorPassword = new LocalString
    {
      Key = nameof(AdministratorPassword),
      DefaultValue = "   Administrator password",
      Section = typeof(PasswordSettings).Name
    };

    /// <summary>
    /// Gets a string for administrator password description.
    /// </summary>
    public static readonly LocalString AdministratorPasswordDescription = new LocalString
    {
      Key = nameof(AdministratorPasswordDescription),
      DefaultValue = "With the administrator password, you can temporarily overwrite restrictions for logged on user.",
      Section = typeof(PasswordSettings).Name
    };
  }
}
