/*
 * Sends an email through the IPWorks Htmlmailer component, using SMTP, proxy and TLS settings read
 * from the application configuration. The MailBuilder overload builds recipients, subject and body
 * and passes the builder's own media type. The four-argument overload takes the media type from
 * configuration instead. Both end in the six-argument overload, which validates recipients and
 * settings, configures a fresh Htmlmailer, fills its body or attachment by media type, and calls
 * SendMessage. SendMessage performs the send and turns failures into localized log entries, using
 * the status map for known component error codes.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.IO;
using System.Linq;
using BranoMex.Contracts;
using nsoftware.IPWorks;
using Body = BranoMex.Contracts.Server.Mails.Builders.Body;
using BranoMex.Localization;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Entities.Errors;
using BranoMex.Smtp.Localization;

namespace BranoMex.Smtp
{
    /// <summary>
    /// Sends emails with the IPWorks Htmlmailer component
    /// </summary>
    [ServiceId(ServiceId.SmtpService),
        Dependency(ServiceId.ServerQueue)]
    public sealed class MailSender: ServerService, IMailService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MailSender"/> class.
        /// </summary>
        /// <param name="tools"></param>
        public MailSender(ServerTools tools)
            : base(tools)
        {
        }

        /// <summary>
        /// Sends the mail the builder makes, with the application's SMTP settings; false when it
        /// has no recipients.
        /// </summary>
        public bool Send(MailBuilder mailBuilder)
        {
            // Returns false without reading configuration when the built mail has no addresses. On
            // this path an empty mail is not an error, unlike the list overloads, which throw.
            if (!mailBuilder.Build().MailAddresses.Any()) return false;

            // Fetched through the service dispatcher on every call rather than held by the
            // service.
            var configuration = ServiceDispatcher.GetService<IServerConfigurationProvider>().GetApplicationConfiguration();
            // The cast turns GetReportBody into a Func<Body> callback, so the body is produced
            // only inside the media-type branch that needs it. The media type and message text
            // come from the builder, not from configuration.
            Send(mailBuilder.Build().MailAddresses, mailBuilder.BuildTitle(), (Func<Body>)mailBuilder.GetReportBody, configuration, mailBuilder.Build().MediaType, mailBuilder.BuildMessageText());
            return true;
        }

        /// <summary>
        /// Sends e-mail message with the provided subject to the specified
        /// list of recipients (sets 'Subject', 'SendTo' and 'Body' properties
        /// of the Htmlmailer object). Configures the SMTP connection settings using
        /// the provided values. 
        /// </summary>
        /// <param name="toAddresses">A list of message recipients.</param>
        /// <param name="subject">Message subject (falls into Subject property
        /// of the Htmlmailer object).</param>
        /// <param name="getBody">A callback method that returns <see cref="Body"/> object
        /// Body object contains the message text;</param>
        /// <param name="configuration"><see cref="configuration"/> contains all necessary settings to prepare client for mail sending. </param>
        public void Send(List<MailAddress> toAddresses, string subject, Func<Body> getBody, Configuration<ApplicationConfigEntry> configuration)
        {
            // Takes the media type from the MessageContentType setting and leaves messageText
            // null. A PDF sent this way therefore gets an attachment but no message text.
            string mediaType = configuration[ApplicationConfigEntry.Smtp.MessageContentType].Value;

            Send(toAddresses, subject, getBody, configuration, mediaType);
        }

        /// <summary>
        /// Sends e-mail message with the provided subject to the specified
        /// list of recipients (sets 'Subject', 'SendTo' and 'Body' properties
        /// of the Htmlmailer object). Configures the SMTP connection settings using
        /// the provided values. 
        /// </summary>
        /// <param name="toAddresses">A list of message recipients.</param>
        /// <param name="subject">Message subject (falls into Subject property
        /// of the Htmlmailer object).</param>
        /// <param name="getBody">A callback method that returns <see cref="Body"/> object
        /// Body object contains the message text;</param>
        /// <param name="configuration"><see cref="configuration"/> contains all necessary settings to prepare client for mail sending. </param>
        /// <param name="mediaType">Valid MIME media type (text/html, application/pdf, text/richtext)</param>
        /// <param name="messageText">Message text sent along with a PDF attachment</param>
        public void Send(List<MailAddress> toAddresses, string subject, Func<Body> getBody, Configuration<ApplicationConfigEntry> configuration, string mediaType, string messageText = null)
        {
            // A null list and an empty list are treated alike: the error is logged, then thrown as
            // SmtpRecepientAbsenceError, before any setting is read.
            if (toAddresses == null || toAddresses.Count == 0) 
            {
                Tools.LogError(Localization.Smtp.NoRecipients);
                
                throw Tools.BuildException(error => new SmtpRecepientAbsenceError(error), Localization.Smtp.NoRecipients);
            }
            
            string serverName = configuration[ApplicationConfigEntry.Smtp.ServerAddress].Value;
            // Convert.ToInt32 returns 0 for a null string and throws FormatException for
            // non-numeric text. A bad Port setting therefore fails here, before any client exists.
            int port = Convert.ToInt32(configuration[ApplicationConfigEntry.Smtp.Port].Value);
            string userName = configuration[ApplicationConfigEntry.Smtp.UserName].Value;
            string userPassword = configuration[ApplicationConfigEntry.Smtp.Password].Value;
            // The TLS mode is stored as a number and mapped to an SSL start mode further down; the
            // same conversion rules apply as for the port.
            int sslStartMode = Convert.ToInt32(configuration[ApplicationConfigEntry.Smtp.TlsMode].Value);
            string fromAddress = configuration[ApplicationConfigEntry.Smtp.FromEmailAddress].Value;

            // Sender address and server name are required. User name and password may be empty and
            // are passed through as they are.
            if (string.IsNullOrEmpty(fromAddress) || string.IsNullOrEmpty(serverName))
            {
                throw Tools.BuildServerError(Localization.Smtp.ImpossibleToSendIncorrectSettings);
            }

            // A new component instance is built for each message, so no recipients or attachments
            // carry over between sends.
            Htmlmailer client = new Htmlmailer
                                    {
                                        Password = userPassword,
                                        User = userName,
                                        MailServer = serverName,
                                        MailPort = port,
                                    };

            // Convert.ToBoolean accepts "True" or "False" in any letter case and returns false for
            // null; any other text throws FormatException.
            var isUsed = Convert.ToBoolean(configuration[ApplicationConfigEntry.Proxy.IsUsed].Value);
            if (isUsed)
            {
                // The tunnel firewall type is set as soon as the proxy is enabled, even when the
                // address check below leaves host and port unset.
                client.Firewall.FirewallType = FirewallTypes.fwTunnel;
                
                var proxyUri = configuration[ApplicationConfigEntry.Proxy.Address].Value;
                var proxyUserName = configuration[ApplicationConfigEntry.Proxy.Username].Value;
                var proxyUserPassword = configuration[ApplicationConfigEntry.Proxy.Password].Value;
                // The address must be a host and a port separated by a colon. Without a colon, no
                // host or port is applied.
                if (!string.IsNullOrEmpty(proxyUri) && proxyUri.Contains(":"))
                {
                    // Example: "proxy.local:8080" splits into host "proxy.local" and port 8080.
                    // Segments after the second are ignored, and a non-numeric port throws
                    // FormatException.
                    var uri = proxyUri.Split(':');
                    string serverAddress = uri[0];
                    string serverPort = uri[1];

                    client.Firewall.Host = serverAddress;
                    client.Firewall.Port = Convert.ToInt32(serverPort);

                    // Proxy credentials are applied only when a proxy user name is present; a
                    // password on its own is never set.
                    if (!string.IsNullOrEmpty(proxyUserName))
                    {
                        client.Firewall.User = proxyUserName;
                        client.Firewall.Password = proxyUserPassword;
                    }
                }
            }

            client.User = userName;
            client.Password = userPassword;

            // Maps the numeric TLS mode: 0 is automatic, 1 implicit, 2 explicit and 3 none. Any
            // other value, for example 7, falls back to automatic.
            client.SSLStartMode = sslStartMode == 0
                                      ? HtmlmailerSSLStartModes.sslAutomatic
                                      : sslStartMode == 1
                                            ? HtmlmailerSSLStartModes.sslImplicit
                                            : sslStartMode == 2
                                                  ? HtmlmailerSSLStartModes.sslExplicit
                                                  : sslStartMode == 3 ? HtmlmailerSSLStartModes.sslNone : HtmlmailerSSLStartModes.sslAutomatic;
            // Passes an SSLEnabledProtocols value to the component through its Config call, before
            // SendMessage triggers the send.
            client.Config(string.Format("SSLEnabledProtocols={0}", "4032"));
            
            // Only the Address part of each entry is passed, so recipient display names are not
            // sent. Duplicates in the list are added as they appear.
            foreach (var toAddress in toAddresses)
            {
                client.MessageRecipients.Add(new MessageRecipient(toAddress.Address));
            }
            
            string fromDisplayName = configuration[ApplicationConfigEntry.Smtp.FromDisplayName].Value;
            // Builds the From value from the display name and address: name N with address A
            // becomes "N" <A>. A null display name formats as empty quotes.
            client.From = string.Format("\"{0}\" <{1}>", fromDisplayName, fromAddress);
            client.Subject = subject;

            // Media type matching is exact and case-sensitive, and getBody is invoked only in the
            // matching branch. An unknown type throws ApplicationException after the client is
            // configured but before anything is sent.
            switch (mediaType)
            {
                case "text/html":
                    {
                        // For HTML, the body stream is read to its end and the result is used as
                        // the message text.
                        client.MessageText = new StreamReader(getBody().GetStream()).ReadToEnd();

                        Tools.LogDebug("MailSender-> Message to be sent: " + client.MessageText);
                        break;
                    }
                case "application/pdf":
                    {
                        // The PDF stream is attached as Report.pdf, with the media type as its
                        // content type.
                        var pdfStream = getBody().GetStream();

                        client.Attachments.Add(new FileAttachment("Report.pdf", pdfStream, mediaType));

                        // Text accompanies the attachment only when messageText is given;
                        // otherwise the mail carries the attachment alone.
                        if (messageText != null)
                        {
                            client.MessageText = messageText;
                            Tools.LogDebug("MailSender-> Message to be sent: " + client.MessageText);
                        }

                        // Passes the PDF stream, with a .pdf extension, to the debug logger.
                        Tools.LogDebug(pdfStream, ".pdf");

                        break;
                    }
                case "text/richtext":
                    {
                        // Rich text is handled the same way as HTML: the whole stream becomes the
                        // message text.
                        client.MessageText = new StreamReader(getBody().GetStream()).ReadToEnd();
                        
                        Tools.LogDebug("MailSender-> Message to be sent: " + client.MessageText);
                        break;
                    }
                default:
                    throw new ApplicationException("Wrong media type");
            }
            
            // Reached only after one of the three branches has set the body or the attachment.
            SendMessage(client);
        }

        /// <summary>
        /// Logs before and after the send. Component errors keep their original exception; all
        /// other errors become a server error carrying SendTo and the exception message.
        /// </summary>
        private void SendMessage(Htmlmailer client)
        {
            try
            {
                Tools.LogDebug(Localization.Smtp.SendingMail, client.Subject, client.SendTo);
                // The completion log below runs only if Send returns without throwing.
                client.Send();

                Tools.LogDebug(Localization.Smtp.SendMailCompleted, client.Subject, client.SendTo);
            }
            catch (IPWorksHtmlmailerException ex)
            {
                // Known component codes are logged with their mapped localized text. Unknown codes
                // fall back to the generic not-sent message with SendTo and the exception text.
                if (_statusLocalizationMap.ContainsKey(ex.Code))
                {
                    Tools.LogException(ex, _statusLocalizationMap[ex.Code]);
                }
                else
                {
                    Tools.LogException(ex, Localization.Smtp.MessageWasNotSentToDueToError, client.SendTo, ex.Message);
                }

                // A bare throw rethrows the component exception with its stack intact, so callers
                // see IPWorksHtmlmailerException rather than a server error.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and replaced by a server error. This clause must
                // follow the more specific one, since C# rejects a general catch placed before it.
                Tools.LogException(ex, Localization.Smtp.MessageWasNotSentToDueToError, client.SendTo, ex.Message);
               
                throw Tools.BuildServerError(Localization.Smtp.MessageWasNotSentToDueToError, client.SendTo, ex.Message);
            }
        }

        /// <summary>
        /// Maps component error codes to localized descriptions from HtmlmailersStatusCode. Each
        /// instance gets its own map, and codes not listed fall through to the generic message in
        /// SendMessage.
        /// </summary>
        private readonly Dictionary<int, LocalString> _statusLocalizationMap = new Dictionary<int, LocalString>
        {
            { 169, HtmlmailersStatusCode.InvalidImageIndex },
            { 170, HtmlmailersStatusCode.InvalidAttachmentIndex },
            { 3, HtmlmailersStatusCode.IllegalName },
            { 4, HtmlmailersStatusCode.FileDoesNotExist },
            { 5, HtmlmailersStatusCode.CannotReadFromFile },
            { 6, HtmlmailersStatusCode.DiskIsFull },
            { 285, HtmlmailersStatusCode.CouldNotCreateTemporaryFile },
            { 286, HtmlmailersStatusCode.CantReadMessageFile },
            { 287, HtmlmailersStatusCode.NoHeaderFound },
            { 289, HtmlmailersStatusCode.NoSeparatorFound },
            { 290, HtmlmailersStatusCode.InputStreamMustSeek },
            { 118, HtmlmailersStatusCode.FirewallError },
            { 161, HtmlmailersStatusCode.SmtpProtocolError },
            { 162, HtmlmailersStatusCode.CommunicationError },
            { 163, HtmlmailersStatusCode.SpecifyServer },
            { 164, HtmlmailersStatusCode.SpecifySender },
            { 165, HtmlmailersStatusCode.SpecifyRecipient },
            { 166, HtmlmailersStatusCode.BusyExecuting },
            { 301, HtmlmailersStatusCode.OperationInterrupted },
            { 302, HtmlmailersStatusCode.CantOpenAttached },
            { 100, HtmlmailersStatusCode.CantChangeRemotePort },
            { 101, HtmlmailersStatusCode.CantChangeRemoteHost },
            { 102, HtmlmailersStatusCode.RemoteHostInvalid },
            { 104, HtmlmailersStatusCode.AlreadyConnected },
            { 106, HtmlmailersStatusCode.CantChangeLocalPort },
            { 107, HtmlmailersStatusCode.CantChangeLocalHost },
            { 112, HtmlmailersStatusCode.CantChangeMaxLine },
            { 116, HtmlmailersStatusCode.RemotePortZero },
            { 117, HtmlmailersStatusCode.CanChangeUseConnection },
            { 135, HtmlmailersStatusCode.OperationWouldBlock },
            { 201, HtmlmailersStatusCode.Timeout },
            { 211, HtmlmailersStatusCode.ActionImpossibleState },
            { 212, HtmlmailersStatusCode.ActionImpossibleConnected },
            { 213, HtmlmailersStatusCode.ActionImpossibleListening },
            { 303, HtmlmailersStatusCode.CouldNotOpenfile },
            { 434, HtmlmailersStatusCode.UnableToConvert },
            { 1105, HtmlmailersStatusCode.AlreadyConnecting },
            { 1117, HtmlmailersStatusCode.NeedToConnect },
            { 1119, HtmlmailersStatusCode.CannotChangeLocalHost },
            { 1120, HtmlmailersStatusCode.ConnectionDropped },
            { 270, HtmlmailersStatusCode.CannotLoadSecurity },
            { 271, HtmlmailersStatusCode.CannotOpenStore },
            { 272, HtmlmailersStatusCode.CannotFindCertificate },
            { 273, HtmlmailersStatusCode.CannotAcquireCredentials },
            { 274, HtmlmailersStatusCode.CannotFindCertChain },
            { 275, HtmlmailersStatusCode.CannotVerifyCertChain },
            { 276, HtmlmailersStatusCode.ErrorHandshake },
            { 280, HtmlmailersStatusCode.ErrorVerifyCertificate },
            { 281, HtmlmailersStatusCode.CouldnotFindClientCert },
            { 282, HtmlmailersStatusCode.CouldnotFindServerCert },
            { 283, HtmlmailersStatusCode.ErrorEncrypting },
            { 284, HtmlmailersStatusCode.ErrorDencrypting },
            { 10046, HtmlmailersStatusCode.ProtocolNotSupported },
            { 10047, HtmlmailersStatusCode.AddressNotSupported },
            { 10048, HtmlmailersStatusCode.AdressAlreadyInUse },
            { 10049, HtmlmailersStatusCode.CantAssignAddress },
            { 10050, HtmlmailersStatusCode.NetworkDown },
            { 10051, HtmlmailersStatusCode.NetworkUnreachable },
            { 10052, HtmlmailersStatusCode.DroppedConnection },
            { 10053, HtmlmailersStatusCode.SoftwareAbort },
            { 10054, HtmlmailersStatusCode.ConnectionReset },
            { 10056, HtmlmailersStatusCode.SocketConnected },
            { 10057, HtmlmailersStatusCode.SocketNotConnected },
            { 10058, HtmlmailersStatusCode.CantSendAfterShutdown },
            { 10060, HtmlmailersStatusCode.ConnectionTimeout },
            { 10061, HtmlmailersStatusCode.ConnectionRefused },
            { 10063, HtmlmailersStatusCode.FileNameTooLong },
            { 10064, HtmlmailersStatusCode.HostDown },
            { 10065, HtmlmailersStatusCode.NoRoute },
            { 10091, HtmlmailersStatusCode.NetworkUnavailable },
            { 11001, HtmlmailersStatusCode.HostNotFound },
            { 11002, HtmlmailersStatusCode.HostNotFoundTryAgain },
            { 11004, HtmlmailersStatusCode.NoDataRecord }
        };
    }
}
