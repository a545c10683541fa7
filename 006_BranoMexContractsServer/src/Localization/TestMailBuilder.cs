/*
 * Texts for a test email: subject, header and body, under Section "TestMailBuilder".
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Server.Localization
{
    public static class TestMailBuilder
    {
        public static readonly LocalString TestMailSubject = new LocalString
        {
            Key = "TestMailSubject",
            DefaultValue = "Test email",
            Section = typeof(TestMailBuilder).Name
        };

        /// <summary>
        /// Same default text as the subject but a separate key, so the two can be translated apart.
        /// </summary>
        public static readonly LocalString TestMailHeader = new LocalString
        {
            Key = "TestMailHeader",
            DefaultValue = "Test email",
            Section = typeof(TestMailBuilder).Name
        };

        public static readonly LocalString TestMailText = new LocalString
        {
            Key = "TestMailText",
            DefaultValue = "This is a test email message. Please don't reply.",
            Section = typeof(TestMailBuilder).Name
        };
    }
}
