/*
 * Holds three localizable log messages for the start, timeout and end of a round of pinging remote
 * computers, all in one section.
 */
#region using

using BranoMex.Localization;

#endregion

namespace BranoMex.Server.Localization
{
    /// <summary>
    /// Inside this class the simple name RemoteComputersService resolves to the class itself, so
    /// every Section here is its own name.
    /// </summary>
    public static class RemoteComputersService
    {
        #region Fields

        /// <summary>
        /// {0} takes the number of computers being pinged; the timeout and finish entries have no
        /// placeholders.
        /// </summary>
        public static readonly LocalString PingingOfRemoteComputersStarted = new LocalString
        {
            Key = "PingingOfRemoteComputersStarted",
            DefaultValue = "The server started of pinging of {0} remote computers.",
            Section = typeof (RemoteComputersService).Name
        };

        public static readonly LocalString PingingOfRemoteComputersTimeout = new LocalString
        {
            Key = "PingingOfRemoteComputersTimeout",
            DefaultValue = "The server can't wait to finish for all computers to be pinged.",
            Section = typeof (RemoteComputersService).Name
        };

        public static readonly LocalString PingingOfRemoteComputersFinished = new LocalString
        {
            Key = "PingingOfRemoteComputersFinished",
            DefaultValue = "The server finished of remote computers pinging.",
            Section = typeof (RemoteComputersService).Name
        };

        #endregion
    }
}
