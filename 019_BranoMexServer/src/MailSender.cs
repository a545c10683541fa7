using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using Smtp = BranoMex.Server.Localization.Smtp;
using nsoftware.IPWorks;

namespace BranoMex.Server
{
    [ServiceId(ServiceId.Mail)]
    [Dependency(ServiceId.LastRequestInfoManager)]
    public sealed class MailSender : ServerService, IMailService
    {
        public MailSender(ServerTools tools) : base(tools)
        {
        }

        /// <summary>
        /// Prefixes the text so message bodies are recognisable in the debug log.
        /// </summary>
        private void LogDebug(string messageText)
        {
            Tools.LogDebug("MailSender-> Message to be sent: " + messageText);
        }

        private void SendMessage(Htmlmailer client, Configuration<ApplicationConfigEntry> configuration)
        {
            try
            {
                Tools.LogDebug(Smtp.SendingMail, client.Subject, client.SendTo);
                // Runs during the TLS handshake. If the library already accepted the certificate,
                // nothing changes; otherwise the certificate is rebuilt from its encoded form and
                // its SHA-1 thumbprint is looked up in the configured trusted-certificates value.
                client.OnSSLServerAuthentication += (sender, args) =>
                {
                    try
                    {
                        if (args.Accept) return;
                        var cert = new nsoftware.IPWorks.Certificate(CertStoreTypes.cstPublicKeyBlob, args.CertEncoded, "", "");
                        var trustedList = configuration[ApplicationConfigEntry.Smtp.TrustedCerts].Value;
                        if (trustedList.Contains(cert.ThumbprintSHA1))
                        {
                            args.Accept = true;
                            return;
                        }
                        // Reaching this point leaves Accept false, so the certificate stays
                        // rejected. The details are logged to help decide whether to add it to the
                        // trusted list.
                        Tools.LogDebug($"Server certificate was not accepted: {cert.Issuer}; {cert.Subject}; {cert.ExpirationDate}; {cert.ThumbprintSHA1}");
                        Tools.LogDebug($"Income cert: {args.CertEncoded}");
                    }
                    catch (Exception e)
                    {
                        // An exception inside the handler is only logged, so Accept keeps whatever
                        // value it had.
                        Tools.LogException(e);
                    }
                };
                client.Send();
                Tools.LogDebug(Smtp.SendMailCompleted, client.Subject, client.SendTo);
            }
            catch (IPWorksHtmlmailerException e)
            {
                // Library errors are logged with a mapped status when their code has one, or with
                // the generic message otherwise, and the original exception is rethrown. Any other
                // exception is converted into a server error.
                LocalString status;
                if (Extensions.TryGetStatus(e.Code, out status))
                {
                    Tools.LogException(e, status);
                }
                else
                {
                    Tools.LogException(e, Smtp.MessageWasNotSentToDueToError, client.SendTo, e.Message);
                }
                throw;
            }
            catch (Exception e)
            {
                Tools.LogException(e, Smtp.MessageWasNotSentToDueToError, client.SendTo, e.Message);
                throw Tools.BuildServerError(Smtp.MessageWasNotSentToDueToError, client.SendTo, e.Message);
            }
        }

        public void Send(List<MailAddress> toAddresses, string subject, Func<Body> getBody, Configuration<ApplicationConfigEntry> configuration)
        {
            // Uses the configured message content type as the media type.
            Send(toAddresses, subject, getBody, configuration, configuration[ApplicationConfigEntry.Smtp.MessageContentType].Value);
        }

        public void Send(List<MailAddress> toAddresses, string subject, Func<Body> getBody, Configuration<ApplicationConfigEntry> configuration, string mediaType, string messageText = null)
        {
            // A null or empty list is rejected before any configuration is read.
            if (toAddresses == null || toAddresses.Count == 0)
            {
                Tools.LogError(Smtp.NoRecipients);
                throw Tools.BuildException(c => new SmtpRecepientAbsenceError(c), Smtp.NoRecipients);
            }

            var mailServerName = configuration[ApplicationConfigEntry.Smtp.ServerAddress].Value;
            var mailServerPort = Convert.ToInt32(configuration[ApplicationConfigEntry.Smtp.Port].Value);
            var userName = configuration[ApplicationConfigEntry.Smtp.UserName].Value;
            var password = configuration[ApplicationConfigEntry.Smtp.Password].Value;
            var tlsMode = Convert.ToInt32(configuration[ApplicationConfigEntry.Smtp.TlsMode].Value);
            var sentFrom = configuration[ApplicationConfigEntry.Smtp.FromEmailAddress].Value;
            var smtpServerAuthentificationRequired = Convert.ToBoolean(configuration[ApplicationConfigEntry.Smtp.RequireAuthentication].Value);

            // Only the sender address and server name are required; port, credentials and TLS mode
            // are used as read.
            if (string.IsNullOrEmpty(sentFrom) || string.IsNullOrEmpty(mailServerName))
            {
                throw Tools.BuildServerError(Smtp.ImpossibleToSendIncorrectSettings);
            }

            var compiledMailMessage = new Htmlmailer
            {
                MailServer = mailServerName,
                MailPort = mailServerPort,
            };

            //get proxy settings for Htmlmailer
            bool isProxyUsed = Convert.ToBoolean(configuration[ApplicationConfigEntry.Proxy.IsUsed].Value);
            // With a proxy, the SMTP connection is tunnelled through it. The host and port are
            // split from the configured address, and 80 is passed as the fallback port.
            if (isProxyUsed)
            {
                compiledMailMessage.Firewall.FirewallType = FirewallTypes.fwTunnel;
                var value = configuration[ApplicationConfigEntry.Proxy.Address].Value;
                var proxyUsername = configuration[ApplicationConfigEntry.Proxy.Username].Value;
                var proxyPassword = configuration[ApplicationConfigEntry.Proxy.Password].Value;
                compiledMailMessage.Firewall.Host = NetworkUtility.GetServerName(value);
                compiledMailMessage.Firewall.Port = NetworkUtility.GetServerPort(value, 80);
                // Proxy credentials are set only when a username is present; a password alone is
                // ignored.
                if (!string.IsNullOrEmpty(proxyUsername))
                {
                    compiledMailMessage.Firewall.User = proxyUsername;
                    compiledMailMessage.Firewall.Password = proxyPassword;
                }
            }

            // Server credentials are applied only when the configuration says authentication is
            // required.
            if (smtpServerAuthentificationRequired)
            {
                compiledMailMessage.User = userName;
                compiledMailMessage.Password = password;
            }

            // Maps the configured number: 1 is implicit TLS, 2 is explicit, 3 is none, and any
            // other value, including 0, is automatic.
            switch (tlsMode)
            {
                case 1: compiledMailMessage.SSLStartMode = HtmlmailerSSLStartModes.sslImplicit; break;
                case 2: compiledMailMessage.SSLStartMode = HtmlmailerSSLStartModes.sslExplicit; break;
                case 3: compiledMailMessage.SSLStartMode = HtmlmailerSSLStartModes.sslNone; break;
                default: compiledMailMessage.SSLStartMode = HtmlmailerSSLStartModes.sslAutomatic; break;
            }

            // Passes a fixed protocol setting to the library's configuration before sending.
            compiledMailMessage.Config("SSLEnabledProtocols=4032");

            // Only the Address of each entry is used, so display names are dropped.
            foreach (var mail in toAddresses)
            {
                compiledMailMessage.MessageRecipients.Add(new MessageRecipient(mail.Address));
            }

            // The display name is quoted and the address is put in angle brackets, giving the form
            // "Name" <address>.
            compiledMailMessage.From = "\"" + configuration[ApplicationConfigEntry.Smtp.FromDisplayName].Value + "\" <" + sentFrom + ">";
            compiledMailMessage.Subject = subject;

            // HTML and rich text read the whole body stream into the message text. PDF attaches
            // the stream as Report.pdf and uses messageText as the body. Any other media type
            // throws before anything is sent.
            switch (mediaType)
            {
                case "text/html":
                    {
                        compiledMailMessage.MessageText = new StreamReader(getBody().GetStream()).ReadToEnd();
                        LogDebug(compiledMailMessage.MessageText);
                        break;
                    }
                case "application/pdf":
                    {
                        var contentStream = getBody().GetStream();
                        compiledMailMessage.Attachments.Add(new FileAttachment("Report.pdf", contentStream));
                        if (!string.IsNullOrEmpty(messageText))
                        {
                            compiledMailMessage.MessageText = messageText;

                            // In debug mode the PDF is copied to a temporary stream and logged.
                            // The finally block rewinds the original stream so the attachment is
                            // read from the start when the message is sent; a failure while
                            // logging is logged and does not stop the send.
                            if (Tools.EnableDebugOutput)
                            {
                                try
                                {
                                    using (var tempStream = new MemoryStream())
                                    {
                                        contentStream.Position = 0;
                                        contentStream.CopyTo(tempStream);
                                        tempStream.Position = 0;

                                        LogDebug(messageText);
                                        Tools.LogDebug(tempStream, ".pdf");
                                    }
                                }
                                catch (Exception e)
                                {
                                    Tools.LogException(e);
                                }
                                finally
                                {
                                    contentStream.Position = 0;
                                }
                            }
                        }
                        break;
                    }
                case "text/richtext":
                    {
                        compiledMailMessage.MessageText = new StreamReader(getBody().GetStream()).ReadToEnd();
                        LogDebug(compiledMailMessage.MessageText);
                        break;
                    }
                default: throw new ApplicationException("Wrong media type");
            }

            // The footer is added to every message. For a PDF sent without message text, the body
            // ends up holding only the footer.
            compiledMailMessage.MessageText += $"\r\n\r\n{Tools.GetString(Smtp.MailMessageAutogenerated, Tools.SkinProvider.LORDEMEXName)}";

            SendMessage(compiledMailMessage, configuration);
        }

        public bool Send(MailBuilder mailBuilder)
        {
            // Returns false without sending when the built mail has no addresses. Otherwise Send
            // either completes and returns true or throws.
            if (!mailBuilder.Build().MailAddresses.Any()) return false;

            var cfg = ServiceDispatcher.GetService<IServerConfigurationProvider>().GetApplicationConfiguration();
            // GetReportBody is passed as a delegate, so the report body is produced only inside
            // the media-type branch, after the settings have been checked.
            Send(mailBuilder.Build().MailAddresses, mailBuilder.BuildTitle(), (Func<Body>)mailBuilder.GetReportBody, cfg, mailBuilder.Build().MediaType, mailBuilder.BuildMessageText());
            return true;
        }
    }
}
