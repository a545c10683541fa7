/*
 * Holds the message raised for an unknown quick command job; QuickCommandManager fills {0} with
 * the job id.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
    public static class QuickCommandManager
    {
        public static readonly LocalString JobDoesNotExist = new LocalString
        {
            Key = "JobDoesNotExist",
            DefaultValue = "QuickCommand[{0}]: Result for specified command does not exist",
            Section = typeof(QuickCommandManager).Name
        };
    }
}
