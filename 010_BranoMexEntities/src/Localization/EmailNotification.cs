/*
 * Declares the email notification settings texts as shared LocalString values, one read-only
 * static field per text, each with a lookup key, an English default and a section name. Labels and
 * their "...Description" texts come in pairs. SendEmail heads the group and has no leading spaces.
 * Every other label starts with three spaces and follows it in field order. Nothing here runs
 * logic: the fields are built once during static initialization of the class and then only read.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    /// <summary>
    /// The section string comes from typeof(EmailNotification).Name, which gives the plain type
    /// name "EmailNotification" with no namespace, so renaming this class changes the section of
    /// every entry below.
    /// </summary>
    public static class EmailNotification
    {
        /// <summary>
        /// Head entry of the group; unlike the labels after it, its default text has no leading
        /// spaces.
        /// </summary>
        public static readonly LocalString SendEmail = new LocalString
        {
            Key = "SendEmail",
            DefaultValue = "Send an email on selected events",
            Section = typeof(EmailNotification).Name,
        };
        /// <summary>
        /// Paired with SendEmail by the "Description" suffix on both the field name and the key.
        /// </summary>
        public static readonly LocalString SendEmailDescription = new LocalString
        {
            Key = "SendEmailDescription",
            DefaultValue = "Enables an email notifications to be automatically sent on the selected events in the events list.",
            Section = typeof(EmailNotification).Name,
        };
        /// <summary>
        /// The three leading spaces are part of the default text itself, so any code that compares
        /// or trims this value sees them.
        /// </summary>
        public static readonly LocalString EventType = new LocalString
        {
            Key = "EventType",
            DefaultValue = "   Events",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString EventTypeDescription = new LocalString
        {
            Key = "EventTypeDescription",
            DefaultValue = "Notification types",
            Section = typeof(EmailNotification).Name,
        };
        /// <summary>
        /// The key repeats the field name exactly, spelling included, so changing either one alone
        /// breaks the match between them.
        /// </summary>
        public static readonly LocalString SenderAdress = new LocalString
        {
            Key = "SenderAdress",
            DefaultValue = "   Sender's address",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString SenderAdressDescription = new LocalString
        {
            Key = "SenderAdressDescription",
            DefaultValue = "Sender's email address",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString RecAdress = new LocalString
        {
            Key = "RecAdress",
            DefaultValue = "   Recipient's address",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString RecAdressDescription = new LocalString
        {
            Key = "RecAdressDescription",
            DefaultValue = "Recipient's email address",
            Section = typeof(EmailNotification).Name,
        };
        /// <summary>
        /// Server and port settings follow the same pattern: an indented label, then a description
        /// naming what the value is.
        /// </summary>
        public static readonly LocalString SmtpServer = new LocalString
        {
            Key = "SmtpServer",
            DefaultValue = "   SMTP server",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString SmtpServerDescription = new LocalString
        {
            Key = "SmtpServerDescription",
            DefaultValue = "Outgoing SMTP server",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString Port = new LocalString
        {
            Key = "Port",
            DefaultValue = "   Port",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString PortDescription = new LocalString
        {
            Key = "PortDescription",
            DefaultValue = "Outgoing SMTP server port number",
            Section = typeof(EmailNotification).Name,
        };
        /// <summary>
        /// The field and key say TlsMode while the default label reads "Secure Mode"; only the key
        /// and the default text reach the LocalString.
        /// </summary>
        public static readonly LocalString TlsMode = new LocalString
        {
            Key = "TlsMode",
            DefaultValue = "   Secure Mode",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString TlsModeDescription = new LocalString
        {
            Key = "TlsModeDescription",
            DefaultValue = "Outgoing SMTP server encryption mode",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString SmtpAuthentication = new LocalString
        {
            Key = "SmtpAuthentication",
            DefaultValue = "   SMTP Authentication",
            Section = typeof(EmailNotification).Name,
        };
        /// <summary>
        /// The key is "SmtpAuthenticationModeDescription", not the field name as in the other
        /// entries, so anything keyed to this text must use that string.
        /// </summary>
        public static readonly LocalString SmtpAuthenticationDescription = new LocalString
        {
            Key = "SmtpAuthenticationModeDescription",
            DefaultValue = "Check this option if authentication is required",
            Section = typeof(EmailNotification).Name,
        };
        /// <summary>
        /// Username and password close the SMTP authentication part of the group and are indented
        /// like the other labels.
        /// </summary>
        public static readonly LocalString UserName = new LocalString
        {
            Key = "UserName",
            DefaultValue = "   Username",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString UserNameDescription = new LocalString {
            Key = "UserNameDescription",
            DefaultValue = "SMTP username",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString PassWord = new LocalString
        {
            Key = "PassWord",
            DefaultValue = "   Password",
            Section = typeof(EmailNotification).Name,
        };
        public static readonly LocalString PassWordDescription = new LocalString
        {
            Key = "PassWordDescription",
            DefaultValue = "SMTP password",
            Section = typeof(EmailNotification).Name,
        };
    }
}
