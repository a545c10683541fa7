/*
 * Provides the title and input prompt of the host-entry popup as two LocalString fields sectioned
 * under this class name.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Surf Locker popup words
    /// </summary>
    public static class SurfHostDialog
    {
        public static readonly LocalString Title = new LocalString() { Key = "Title", 
            DefaultValue = "Ruleset config", Section = typeof(SurfHostDialog).Name };

        public static readonly LocalString Description = new LocalString() { Key = "Description", 
            DefaultValue = "Enter host name or IP address:", Section = typeof(SurfHostDialog).Name};
    }
}
