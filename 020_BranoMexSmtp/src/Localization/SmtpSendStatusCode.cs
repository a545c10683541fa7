/*
 * Holds localizable descriptions of SMTP send status values, one read-only LocalString per status.
 * Each is keyed by its own field name and grouped under the section "SmtpSendStatusCode". None of
 * the default texts contain placeholders. Every one ends with a trailing space after its final
 * period, so further text can be appended directly. Nothing in this class selects among the
 * entries; they are plain data.
 */
using BranoMex.Localization;

namespace BranoMex.Smtp.Localization
{
    /// <summary>
    /// Represents SMTP send status codes 
    /// </summary>
    public static class SmtpSendStatusCode
    {
        /// <summary>
        /// Key "SystemStatus" under the shared section. Its default wording matches HelpMessage
        /// word for word, so only the key tells the two apart when they are looked up.
        /// </summary>
        public static readonly LocalString SystemStatus = new LocalString
        {
            Key = "SystemStatus",
            DefaultValue = "A Help message was returned by the service. ",
            Section = typeof (SmtpSendStatusCode).Name
        };

        /// <summary>
        /// Describes a help reply returned by the service. It is plain text with no format
        /// arguments and ends in a space like every entry here.
        /// </summary>
        public static readonly LocalString HelpMessage = new LocalString
                                                           {
                                                               Key = "HelpMessage",
                                                               DefaultValue = "A Help message was returned by the service. ",
                                                               Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Readiness message for the SMTP service. Because Section is computed with typeof, the
        /// section name stays equal to the class name.
        /// </summary>
        public static readonly LocalString ServiceReady = new LocalString
                                                            {
                                                                Key = "ServiceReady",
                                                                DefaultValue = "The SMTP service is ready. ",
                                                                Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Describes the service closing the transmission channel. This differs from
        /// ServiceNotAvailable, whose text ties the closing to the service being unavailable.
        /// </summary>
        public static readonly LocalString ServiceClosingTransmissionChannel = new LocalString
                                                                                 {
                                                                                     Key = "ServiceClosingTransmissionChannel",
                                                                                     DefaultValue = "The SMTP service is closing the transmission channel. ",
                                                                                     Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Success entry. Its text states that the email reached the SMTP service, which says
        /// nothing about delivery to the final mailbox.
        /// </summary>
        public static readonly LocalString Ok = new LocalString
                                                  {
                                                      Key = "Ok",
                                                      DefaultValue = "The email was successfully sent to the SMTP service. ",
                                                      Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Forwarding case: the text says the mailbox is on another server and the receiving server
        /// forwards the mail. No resend is asked of the sender, unlike
        /// UserNotLocalTryAlternatePath.
        /// </summary>
        public static readonly LocalString UserNotLocalWillForward = new LocalString
                                                                       {
                                                                           Key = "UserNotLocalWillForward",
                                                                           DefaultValue = "The user mailbox is not located on the receiving server; the server will forwards the e-mail. ",
                                                                           Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Accepted-but-unverified case: the user is not local, yet the receiving service took the
        /// message and attempted delivery. The text is longer than most entries, so any display
        /// should allow room for it.
        /// </summary>
        public static readonly LocalString CannotVerifyUserWillAttemptDelivery = new LocalString
                                                                                   {
                                                                                       Key = "CannotVerifyUserWillAttemptDelivery",
                                                                                       DefaultValue = "The specified user is not local, but the receiving SMTP service accepted the message and attempted to deliver it. This status code is defined in RFC 1123, which is available at http://www.ietf.org. ",
                                                                                       Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Intermediate state: the service is ready for the message content. This entry describes
        /// progress rather than a final success or failure.
        /// </summary>
        public static readonly LocalString StartMailInput = new LocalString
                                                              {
                                                                  Key = "StartMailInput",
                                                                  DefaultValue = "The SMTP service is ready to receive the email content. ",
                                                                  Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// The failure text combines two facts, the service being unavailable and the channel being
        /// closed. A caller showing it needs no second message about the connection.
        /// </summary>
        public static readonly LocalString ServiceNotAvailable = new LocalString
                                                                   {
                                                                       Key = "ServiceNotAvailable",
                                                                       DefaultValue = "The SMTP service is not available; the server is closing the transmission channel. ",
                                                                       Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// States only that the destination mailbox is in use. Compare MailboxUnavailable, whose
        /// text covers a mailbox not found or not accessible.
        /// </summary>
        public static readonly LocalString MailboxBusy = new LocalString
                                                           {
                                                               Key = "MailboxBusy",
                                                               DefaultValue = "The destination mailbox is in use. ",
                                                               Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Longest entry. Its text lists client-side causes: a failed reverse lookup of the client
        /// address, and the client domain being flagged as an open relay or spam source.
        /// </summary>
        public static readonly LocalString LocalErrorInProcessing = new LocalString
                                                                      {
                                                                          Key = "LocalErrorInProcessing",
                                                                          DefaultValue = "The SMTP service cannot complete the request. This error can occur if the client's IP address cannot be resolved (that is, a reverse lookup failed). You can also receive this error if the client domain has been identified as an open relay or source for unsolicited email (spam). For details, see RFC 2505, which is available at http://www.ietf.org. ",
                                                                          Section = typeof (SmtpSendStatusCode).Name};
        /// <summary>
        /// Storage shortage on the SMTP service itself. This is distinct from
        /// ExceededStorageAllocation, whose text blames the message size against the destination
        /// mailbox.
        /// </summary>
        public static readonly LocalString InsufficientStorage = new LocalString
                                                                   {
                                                                       Key = "InsufficientStorage",
                                                                       DefaultValue = "The SMTP service does not have sufficient storage to complete the request. ",
                                                                       Section = typeof (SmtpSendStatusCode).Name
                                                                   };
        /// <summary>
        /// Covers both missing authentication and lack of permission to send through the given
        /// host; the text does not say which one occurred.
        /// </summary>
        public static readonly LocalString ClientNotPermitted = new LocalString
                                                                  {
                                                                      Key = "ClientNotPermitted",
                                                                      DefaultValue = "The client was not authenticated or is not allowed to send mail using the specified SMTP host. ",
                                                                      Section = typeof (SmtpSendStatusCode).Name
                                                                  };
        /// <summary>
        /// The service did not recognize the command. Compare CommandNotImplemented, where the
        /// command is recognized but not implemented.
        /// </summary>
        public static readonly LocalString CommandUnrecognized = new LocalString
                                                                   {
                                                                       Key = "CommandUnrecognized",
                                                                       DefaultValue = "The SMTP service does not recognize the specified command. ",
                                                                       Section = typeof (SmtpSendStatusCode).Name
                                                                   };
        /// <summary>
        /// Syntax error in a command or parameter in general. MailboxNameNotAllowed covers bad
        /// syntax in the destination mailbox specifically.
        /// </summary>
        public static readonly LocalString SyntaxError = new LocalString
                                                           {
                                                               Key = "SyntaxError",
                                                               DefaultValue = "The syntax used to specify a command or parameter is incorrect. ",
                                                               Section = typeof (SmtpSendStatusCode).Name
                                                           };
        /// <summary>
        /// Command known to the service but not implemented. CommandParameterNotImplemented is the
        /// same case narrowed to a parameter.
        /// </summary>
        public static readonly LocalString CommandNotImplemented = new LocalString
                                                                     {
                                                                         Key = "CommandNotImplemented",
                                                                         DefaultValue = "The SMTP service does not implement the specified command. ",
                                                                         Section = typeof (SmtpSendStatusCode).Name
                                                                     };
        /// <summary>
        /// Describes commands arriving in the wrong order, not a problem with the content of any
        /// one command.
        /// </summary>
        public static readonly LocalString BadCommandSequence = new LocalString
                                                                  {
                                                                      Key = "BadCommandSequence",
                                                                      DefaultValue = "The commands were sent in the incorrect sequence. ",
                                                                      Section = typeof (SmtpSendStatusCode).Name
                                                                  };
        /// <summary>
        /// TLS requirement: the server accepts only TLS connections. The advice in the text names
        /// an EnableSsl=true setting, whereas MailSender chooses encryption through the
        /// SSLStartMode it maps from the TlsMode setting.
        /// </summary>
        public static readonly LocalString MustIssueStartTlsFirst = new LocalString
                                                                      {
                                                                          Key = "MustIssueStartTlsFirst",
                                                                          DefaultValue = "The SMTP server is configured to accept only TLS connections, and the SMTP client is attempting to connect by using a non-TLS connection. The solution is for the user to set EnableSsl=true on the SMTP Client. ",
                                                                          Section = typeof (SmtpSendStatusCode).Name
                                                                      };
        /// <summary>
        /// Parameter-level counterpart of CommandNotImplemented. Like all entries here, it has no
        /// placeholder for naming the parameter.
        /// </summary>
        public static readonly LocalString CommandParameterNotImplemented = new LocalString
                                                                              {
                                                                                  Key = "CommandParameterNotImplemented",
                                                                                  DefaultValue = "The SMTP service does not implement the specified command parameter. ",
                                                                                  Section = typeof (SmtpSendStatusCode).Name
                                                                              };
        /// <summary>
        /// The destination mailbox was not found or could not be accessed; the text does not
        /// distinguish the two.
        /// </summary>
        public static readonly LocalString MailboxUnavailable = new LocalString
                                                                  {
                                                                      Key = "MailboxUnavailable",
                                                                      DefaultValue = "The destination mailbox was not found or could not be accessed. ",
                                                                      Section = typeof (SmtpSendStatusCode).Name
                                                                  };
        /// <summary>
        /// The mailbox lives elsewhere, and the text asks the sender to resend using the supplied
        /// address information. This differs from UserNotLocalWillForward, where the server
        /// forwards the mail itself.
        /// </summary>
        public static readonly LocalString UserNotLocalTryAlternatePath = new LocalString
                                                                            {
                                                                                Key = "UserNotLocalTryAlternatePath",
                                                                                DefaultValue = "The user mailbox is not located on the receiving server. You should resend using the supplied address information. ",
                                                                                Section = typeof (SmtpSendStatusCode).Name
                                                                            };
        /// <summary>
        /// Message size too large for the destination mailbox's storage. Compare
        /// InsufficientStorage, which is about storage on the service.
        /// </summary>
        public static readonly LocalString ExceededStorageAllocation = new LocalString
                                                                         {
                                                                             Key = "ExceededStorageAllocation",
                                                                             DefaultValue = "The message is too large to be stored in the destination mailbox. ",
                                                                             Section = typeof (SmtpSendStatusCode).Name
                                                                         };
        /// <summary>
        /// Bad syntax in the destination mailbox specification, so the problem lies in the address
        /// rather than in the connection settings.
        /// </summary>
        public static readonly LocalString MailboxNameNotAllowed = new LocalString
                                                                     {
                                                                         Key = "MailboxNameNotAllowed",
                                                                         DefaultValue = "The syntax used to specify the destination mailbox is incorrect. ",
                                                                         Section = typeof (SmtpSendStatusCode).Name
                                                                     };
        /// <summary>
        /// Generic transaction failure with no cause given. GeneralFailure differs by stating that
        /// the transaction could not occur at all.
        /// </summary>
        public static readonly LocalString TransactionFailed = new LocalString
                                                                 {
                                                                     Key = "TransactionFailed",
                                                                     DefaultValue = "The transaction failed. ",
                                                                     Section = typeof (SmtpSendStatusCode).Name
                                                                 };
        /// <summary>
        /// Last entry. Its text ties the failure to the SMTP host not being found, so it fits
        /// host-setting or name-lookup problems rather than rejected mail.
        /// </summary>
        public static readonly LocalString GeneralFailure = new LocalString
                                                              {
                                                                  Key = "GeneralFailure",
                                                                  DefaultValue = "The transaction could not occur. You receive this error when the specified SMTP host cannot be found. ",
                                                                  Section = typeof (SmtpSendStatusCode).Name
                                                              };
    }
}
