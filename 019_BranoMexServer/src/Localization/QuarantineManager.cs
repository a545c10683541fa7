/*
 * Localizable messages for failed or unusable replies from the anti-malware component, grouped
 * under the QuarantineManager section. The Key strings are written independently of the field
 * names, so NoResponse and InvalidResponse carry the keys NoResponce and InvalidResponce exactly
 * as spelled.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
    public static class QuarantineManager
    {
        public static readonly LocalString NoResponse = new LocalString
        {
            Key = "NoResponce",
            DefaultValue = "Ralnetro Anti-Malware failed to respond to command",
            Section = typeof(QuarantineManager).Name
        };

        public static readonly LocalString InvalidResponse = new LocalString
        {
            Key = "InvalidResponce",
            DefaultValue = "Ralnetro Anti-Malware returned an invalid response",
            Section = typeof(QuarantineManager).Name
        };

        public static readonly LocalString UnexpectedResponse = new LocalString
        {
            Key = "UnexpectedResponse",
            DefaultValue = "Ralnetro Anti-Malware returned an unexpected response",
            Section = typeof(QuarantineManager).Name
        };
    }
}
