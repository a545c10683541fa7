/*
 * Declares the read-only localizable strings for mail sending. Each one is a LocalString whose Key
 * matches its field name and whose Section is the class name "Smtp", so all of them share one
 * section. MailSender passes several of these to its logging and error builders. It fills the
 * numbered placeholders in the default text with values such as the subject, the recipients and an
 * exception message.
 */
using BranoMex.Localization;

namespace BranoMex.Smtp.Localization
{
    /// <summary>
    /// Static holder only. The fields are created once, when the type is first used. Their Section
    /// comes from typeof(Smtp).Name, which is "Smtp" here and follows the class name if it changes.
    /// </summary>
    public static class Smtp
    {
        /// <summary>
        /// Logged by MailSender just before sending: {0} receives the message subject and {1} the
        /// component's SendTo value.
        /// </summary>
        public static readonly LocalString SendingMail = new LocalString
                                                               {
                                                                   Key = "SendingMail",
                                                                   DefaultValue = "Sending mail '{0}' to '{1}'",
                                                                   Section = typeof (Smtp).Name};
        /// <summary>
        /// Logged after the send call returns without an exception, with the same two arguments as
        /// SendingMail, subject first.
        /// </summary>
        public static readonly LocalString SendMailCompleted = new LocalString
                                                                 {
                                                                     Key = "SendMailCompleted",
                                                                     DefaultValue = "Mail '{0}' to '{1}' has been sent",
                                                                     Section = typeof (Smtp).Name
                                                                 };
        /// <summary>
        /// The default text has no placeholders, so it reads correctly without formatting
        /// arguments.
        /// </summary>
        public static readonly LocalString FromNotSet = new LocalString
                                                          {
                                                              Key = "FromNotSet",
                                                              DefaultValue = "From field is not set",
                                                              Section = typeof (Smtp).Name};
        /// <summary>
        /// Also free of placeholders; its text refers to the SMTP server port setting.
        /// </summary>
        public static readonly LocalString SmtpServerPortNotSet = new LocalString
                                                                    {
                                                                        Key = "SmtpServerPortNotSet",
                                                                        DefaultValue = "A port to SMTP server is not set",
                                                                        Section = typeof (Smtp).Name
                                                                    };
        /// <summary>
        /// Used in both failure paths of MailSender.SendMessage: {0} takes the component's SendTo
        /// value and {1} the exception message text.
        /// </summary>
        public static readonly LocalString MessageWasNotSentToDueToError = new LocalString
                                                                             {
                                                                                 Key = "MessageWasNotSentToDueToError",
                                                                                 DefaultValue = "Message was not sent to {0} due to error: {1}",
                                                                                 Section = typeof (Smtp).Name
                                                                             };
        /// <summary>
        /// Has its own key, separate from FromNotSet, so each can be translated on its own even
        /// though the default texts are close in wording.
        /// </summary>
        public static readonly LocalString FromAddressIsNotSet = new LocalString
                                                                   {
                                                                       Key = "FromAddressIsNotSet",
                                                                       DefaultValue = "From address is not set",
                                                                       Section = typeof (Smtp).Name
                                                                   };
        /// <summary>
        /// No placeholders; the text names a null message as the problem.
        /// </summary>
        public static readonly LocalString NullMessage = new LocalString
                                                           {
                                                               Key = "NullMessage",
                                                               DefaultValue = "Message to be sent is NULL",
                                                               Section = typeof (Smtp).Name
                                                           };
        /// <summary>
        /// MailSender logs this and then uses it to build the SmtpRecepientAbsenceError when it is
        /// given a null or empty recipient list.
        /// </summary>
        public static readonly LocalString NoRecipients = new LocalString
                                                            {
                                                                Key = "NoRecipients",
                                                                DefaultValue = "A recipient was not specified",
                                                                Section = typeof (Smtp).Name
                                                            };
        /// <summary>
        /// No placeholders; the text refers to the SMTP server address setting.
        /// </summary>
        public static readonly LocalString SmtpServerNotSet = new LocalString
                                                                {
                                                                    Key = "SmtpServerNotSet",
                                                                    DefaultValue = "SMTP server address was not set",
                                                                    Section = typeof (Smtp).Name
                                                                };
        /// <summary>
        /// Takes one argument, {0}, which the text places as the target of the failed send.
        /// </summary>
        public static readonly LocalString SendFailed = new LocalString
                                                          {
                                                              Key = "SendFailed",
                                                              DefaultValue = "Send mail to {0} failed",
                                                              Section = typeof (Smtp).Name
                                                          };
        /// <summary>
        /// MailSender throws this as a server error when the from address or the server name
        /// setting is null or empty. The text points the user to the options screen to correct the
        /// settings.
        /// </summary>
        public static readonly LocalString ImpossibleToSendIncorrectSettings = new LocalString
                                                                                 {
                                                                                     Key = "ImpossibleToSendIncorrectSettings",
                                                                                     DefaultValue = "Email can not be sent because settings are incorrect, check please Settings -> Options",
                                                                                     Section = typeof (Smtp).Name
                                                                                 };
    }
}
