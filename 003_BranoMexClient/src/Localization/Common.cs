using BranoMex.Localization;

namespace BranoMex.Client.Localization
{
    /// <summary>
    /// E-mail sending messages of EmailHelper; the general one shares its section and key with the
    /// console's own Common.SendingMessageGeneralError.
    /// </summary>
    public static class Common
    {
        public static readonly LocalString SendingMessageGeneralError = new LocalString
        {
            Key = "SendingMessageError",
            DefaultValue = "Unable to send email. Check logs for details.",
            Section = typeof(Common).Name
        };

        public static readonly LocalString SendingMessageSpecificError = new LocalString
        {
            Key = "SendingMessageSpecificError",
            DefaultValue = "Unable to send email: {0}",
            Section = typeof(Common).Name
        };
    }
}
