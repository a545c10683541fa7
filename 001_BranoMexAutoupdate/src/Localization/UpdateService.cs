/*
 * Declares a localizable message for an unreachable update server; nameof and typeof keep its key
 * and section equal to the field and class names.
 */
using BranoMex.Localization;

namespace BranoMex.Autoupdate.Localization
{
    public static class UpdateService
    {
        public static readonly LocalString UpdateServerUnavailable = new LocalString
        {
            Key = nameof(UpdateServerUnavailable),
            DefaultValue = "Update server is unavailable",
            Section = typeof(UpdateService).Name
        };
    }
}
