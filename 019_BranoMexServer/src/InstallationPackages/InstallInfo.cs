/*
 * Gathers what an installed client needs into one XML-serializable object: the server address and
 * port, a token, the license key, the certificate password, proxy settings and reseller display
 * options. CreateInstallInfo is the only code that fills it. It copies the proxy and reseller
 * values from a computer group's settings, then decides whether the client should use an update
 * proxy on this machine. All other members are plain read-write properties, which lets
 * XmlSerializer round-trip them.
 */
namespace BranoMex.Server.InstallationPackages
{
  using global::BranoMex.Entities;
  using global::BranoMex.Entities.Communication;
  using ComputerSettings = global::BranoMex.Entities.Communication.ComputerSettings;
  using global::System;
  using global::System.Net;
  using global::System.Xml.Serialization;

  [Serializable]
  public class InstallInfo
  {
    public static InstallInfo CreateInstallInfo(
      string token,
      string externalServerAddress,
      string serverPort,
      string licenseKey,
      string password,
      string port,
      SettingsDataEntryInternal computerGroupSettings)
    {
      ComputerSettings.UpdateSettingsInternal settingsInternal = computerGroupSettings.UpdateSet;
      // ProxyPort is read with .Value below, so it is checked first. The exception names ProxyPort
      // even when the whole UpdateSet is missing.
      if (settingsInternal == null || !settingsInternal.ProxyPort.HasValue)
        throw new ArgumentNullException("ProxyPort");
      // The nullable flags are compared with == true, so a null UseUserProxy or ProxyAuthRequired
      // is stored as false.
      InstallInfo installInfo = new InstallInfo
      {
        Token = token,
        Server = externalServerAddress,
        Port = serverPort,
        LicenseKey = licenseKey,
        CertPassword = password,
        UseUserProxy = computerGroupSettings.UpdateSet.UseUserProxy == true,
        ProxyServer = computerGroupSettings.UpdateSet.ProxyServer,
        ProxyPort = computerGroupSettings.UpdateSet.ProxyPort.Value,
        ProxyAuthRequired = computerGroupSettings.UpdateSet.ProxyAuthRequired == true,
        ProxyUsername = computerGroupSettings.UpdateSet.ProxyUsername,
        ProxyPassword = computerGroupSettings.UpdateSet.ProxyPassword,
        CustomCareSettings = new ComputerSettings.EamSpecificSettings.ResellerSettingsExternal()
        {
          DisableLicenseExpiration = computerGroupSettings.ResellerSettings.DisableLicenseExpiration,
          HideReferralRewards = computerGroupSettings.ResellerSettings.HideReferralRewards,
          HideLicenseKey = computerGroupSettings.ResellerSettings.HideLicenseKey,
          DisablePurchase = computerGroupSettings.ResellerSettings.DisablePurchase,
          AlternativePurchaseMessage = computerGroupSettings.ResellerSettings.AlternativePurchaseMessage,
          AlternativePurchaseUrl = computerGroupSettings.ResellerSettings.AlternativePurchaseUrl,
          HideNewsArea = computerGroupSettings.ResellerSettings.HideNewsArea,
          AlternativeNewsMessage = computerGroupSettings.ResellerSettings.AlternativeNewsMessage,
          AlternativeNewsUrl = computerGroupSettings.ResellerSettings.AlternativeNewsUrl,
          HideEEKMaker = computerGroupSettings.ResellerSettings.HideEEKMaker,
          HideCloudManagement = computerGroupSettings.ResellerSettings.HideCloudManagement,
        }
      };
      // Only an explicit false skips the update proxy. A null value is treated like true.
      bool? useProxy = computerGroupSettings.UpdateSet.UseProxy;
      if (useProxy.HasValue && !useProxy.Value)
        return installInfo;
      installInfo.UseUpdateProxy = true;
      // The update proxy points at this machine's own host name, not at the ProxyServer value
      // copied above.
      installInfo.UpdateProxyServer = Dns.GetHostName();
      // A null or empty port falls back to 8080. Otherwise int.Parse is used, so "3128" gives 3128
      // and a non-numeric value throws FormatException.
      installInfo.UpdateProxyPort = string.IsNullOrEmpty(port) ? 8080 : int.Parse(port);
      return installInfo;
    }

    public string Token { get; set; }

    public string Server { get; set; }

    public string Port { get; set; }

    /// <summary>
    /// With IsNullable, XmlSerializer writes a null key as an element marked xsi:nil instead of
    /// leaving the element out.
    /// </summary>
    [XmlElement(IsNullable = true)]
    public string LicenseKey { get; set; }

    public string CertPassword { get; set; }

    public bool UseUpdateProxy { get; set; }

    public int UpdateProxyPort { get; set; }

    public string UpdateProxyServer { get; set; }

    public bool UseUserProxy { get; set; }

    public int ProxyPort { get; set; }

    public string ProxyServer { get; set; }

    public bool ProxyAuthRequired { get; set; }

    public string ProxyUsername { get; set; }

    public string ProxyPassword { get; set; }

    public ComputerSettings.EamSpecificSettings.ResellerSettingsExternal CustomCareSettings { get; set; }
  }
}
