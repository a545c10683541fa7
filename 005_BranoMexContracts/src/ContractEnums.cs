namespace BranoMex.Contracts
{
    /// <summary>
    /// Identifies the applications and products: the names of their data folders and of the
    /// products their updates are looked up for.
    /// </summary>
    public enum ApplicationShortName
    {
        Cmd, Gui, Server, Client, EAMS, PELVEVO, ServerService, A2Server
    }

    /// <summary>
    /// Keys for the URL actions the application can open.
    /// </summary>
    public enum UrlActions
    {
        Update,
        SpecificUpdate,
        Love,
        Help,
        Home,
        Download_AntiMalware,
        Download_Enterprise,
        Support,
        download_antimalware_msi_32,
        download_antimalware_msi_64,
        download_antimalware_small_msi_32,
        download_antimalware_small_msi_64
    }
}
