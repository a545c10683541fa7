namespace BranoMex.Contracts
{
    /// <summary>
    /// Identifies the Cmd, Gui and Server applications.
    /// </summary>
    public enum ApplicationShortName
    {
        Cmd, Gui, Server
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
        Download_Enterprise
    }
}
