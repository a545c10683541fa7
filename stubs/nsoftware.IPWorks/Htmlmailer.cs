// Stand-in for nsoftware IP*Works' Htmlmailer (with MessageRecipient, FileAttachment and the Firewall settings): sends
// the message through System.Net.Mail.SmtpClient. Mono's SmtpClient offers only TLS 1.0 for STARTTLS and knows no
// implicit TLS or proxies, so whenever TLS or an HTTP tunnel (fwTunnel) is wanted SmtpClient talks plain SMTP to a
// relay on the loopback, which opens the connection to the mail server (through the tunnel), negotiates TLS (from the
// first byte, or after STARTTLS) and then hands the bytes on. The server's certificate is offered to
// OnSSLServerAuthentication, whose Accept decides. Failures become IPWorksHtmlmailerException with a Code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace nsoftware.IPWorks
{
    public enum HtmlmailerSSLStartModes
    {
        /// <summary>TLS from the first byte on port 465; elsewhere STARTTLS when the server offers it.</summary>
        sslAutomatic,
        sslImplicit,
        sslExplicit,
        sslNone
    }

    /// <summary>
    /// Only the HTTP tunnel is known here; the IPWorks firewall types also include SOCKS4 and
    /// SOCKS5.
    /// </summary>
    public enum FirewallTypes
    {
        fwNone,
        /// <summary>An HTTP proxy reached with CONNECT.</summary>
        fwTunnel
    }

    public class Firewall
    {
        public FirewallTypes FirewallType { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
    }

    public class MessageRecipient
    {
        public string Address { get; set; }

        public MessageRecipient(string address)
        {
            Address = address;
        }
    }

    public class FileAttachment
    {
        public string Name { get; }
        public Stream InputStream { get; }
        public string ContentType { get; }

        public FileAttachment(string name, Stream inputStream, string contentType = null)
        {
            Name = name;
            InputStream = inputStream;
            ContentType = contentType;
        }
    }

    public class HtmlmailerSSLServerAuthenticationEventArgs : EventArgs
    {
        /// <summary>The server's certificate, DER in base64.</summary>
        public string CertEncoded { get; internal set; }
        /// <summary>Starts true when the certificate chains to a trusted root and names the mail server.</summary>
        public bool Accept { get; set; }
    }

    public class Htmlmailer
    {
        public delegate void OnSSLServerAuthenticationHandler(object sender, HtmlmailerSSLServerAuthenticationEventArgs e);

        public event OnSSLServerAuthenticationHandler OnSSLServerAuthentication;

        public string MailServer { get; set; }
        public int MailPort { get; set; } = 25;
        public string User { get; set; }
        public string Password { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string MessageText { get; set; }
        public HtmlmailerSSLStartModes SSLStartMode { get; set; }
        public Firewall Firewall { get; } = new Firewall();
        public List<MessageRecipient> MessageRecipients { get; } = new List<MessageRecipient>();
        public List<FileAttachment> Attachments { get; } = new List<FileAttachment>();
        /// <summary>Seconds the sending may take.</summary>
        public int Timeout { get; set; } = 60;

        /// <summary>The recipients' addresses, comma separated.</summary>
        public string SendTo => string.Join(", ", MessageRecipients.Select(r => r.Address));

        private SslProtocols _protocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;

        /// <summary>"SSLEnabledProtocols=n": the Schannel protocol bits (0xC0 TLS 1.0, 0x300 TLS 1.1, 0xC00 TLS 1.2) for TLS that this component negotiates itself.</summary>
        public string Config(string setting)
        {
            var parts = setting.Split(new[] { '=' }, 2);
            // Only SSLEnabledProtocols is known here, and any other setting throws
            // UnsupportedSetting, whereas the IPWorks Htmlmailer accepts many more Config
            // settings.
            if (!parts[0].Trim().Equals("SSLEnabledProtocols", StringComparison.OrdinalIgnoreCase))
                throw new IPWorksHtmlmailerException(ErrorCodes.UnsupportedSetting, $"Unsupported setting \"{parts[0]}\".");
            if (parts.Length == 2)
            {
                var bits = int.Parse(parts[1].Trim());
                _protocols = SslProtocols.None;
                if ((bits & 0xC0) != 0) _protocols |= SslProtocols.Tls;
                if ((bits & 0x300) != 0) _protocols |= SslProtocols.Tls11;
                if ((bits & 0xC00) != 0) _protocols |= SslProtocols.Tls12;
            }
            var value = 0;
            if ((_protocols & SslProtocols.Tls) != 0) value |= 0xC0;
            if ((_protocols & SslProtocols.Tls11) != 0) value |= 0x300;
            if ((_protocols & SslProtocols.Tls12) != 0) value |= 0xC00;
            return value.ToString();
        }

        private bool Implicit => SSLStartMode == HtmlmailerSSLStartModes.sslImplicit ||
                                 SSLStartMode == HtmlmailerSSLStartModes.sslAutomatic && MailPort == 465;

        private bool Tunnel => Firewall.FirewallType == FirewallTypes.fwTunnel;

        private Exception _relayError;
        private bool _certificateRejected;

        /// <summary>Sends the message; returns when the server has taken it.</summary>
        public void Send()
        {
            if (string.IsNullOrEmpty(MailServer))
                throw new IPWorksHtmlmailerException(ErrorCodes.SpecifyServer, "Please specify a MailServer.");
            if (string.IsNullOrEmpty(From))
                throw new IPWorksHtmlmailerException(ErrorCodes.SpecifySender, "Please specify a sender (From).");
            if (MessageRecipients.Count == 0)
                throw new IPWorksHtmlmailerException(ErrorCodes.SpecifyRecipient, "Please specify at least one recipient.");

            MailMessage message;
            try
            {
                // The body goes out as plain text only, with no HTML part, unlike the IPWorks
                // Htmlmailer, which sends its MessageHTML as HTML.
                message = new MailMessage { From = new MailAddress(From), Subject = Subject ?? "", Body = MessageText ?? "" };
                foreach (var recipient in MessageRecipients)
                    message.To.Add(new MailAddress(recipient.Address));
            }
            catch (FormatException e)
            {
                throw new IPWorksHtmlmailerException(ErrorCodes.SmtpProtocolError, "Invalid address: " + e.Message, e);
            }
            foreach (var attachment in Attachments)
                message.Attachments.Add(new Attachment(attachment.InputStream, attachment.Name,
                                                       attachment.ContentType ?? "application/octet-stream"));

            _relayError = null;
            _certificateRejected = false;
            TcpListener relay = null;
            var client = new SmtpClient(MailServer, MailPort) { Timeout = Timeout * 1000 };
            if (SSLStartMode != HtmlmailerSSLStartModes.sslNone || Tunnel)
            {
                relay = new TcpListener(IPAddress.Loopback, 0);
                relay.Start();
                var listener = relay;
                Task.Run(() => Relay(listener));
                client.Host = IPAddress.Loopback.ToString();
                client.Port = ((IPEndPoint) relay.LocalEndpoint).Port;
            }
            if (!string.IsNullOrEmpty(User))
                client.Credentials = new NetworkCredential(User, Password);

            try
            {
                client.Send(message);
            }
            catch (Exception e)
            {
                throw Failure(_relayError ?? e);
            }
            finally
            {
                relay?.Stop();
                client.Dispose();
            }
        }

        private IPWorksHtmlmailerException Failure(Exception e)
        {
            if (e is IPWorksHtmlmailerException known) return known;
            for (var inner = e; inner != null; inner = inner.InnerException)
            {
                if (inner is SocketException socket)
                    return new IPWorksHtmlmailerException(ErrorCodes.FromSocket(socket), socket.Message, e);
                if (inner is AuthenticationException)
                    return _certificateRejected
                        ? new IPWorksHtmlmailerException(ErrorCodes.CertificateRejected, "The server certificate was not accepted.", e)
                        : new IPWorksHtmlmailerException(ErrorCodes.HandshakeError, "TLS handshake failed: " + inner.Message, e);
            }
            if (e is SmtpException smtp && smtp.StatusCode != SmtpStatusCode.GeneralFailure)
                return new IPWorksHtmlmailerException(ErrorCodes.SmtpProtocolError, smtp.Message, e);
            if (e is SmtpException && e.Message.IndexOf("time", StringComparison.OrdinalIgnoreCase) >= 0)
                return new IPWorksHtmlmailerException(ErrorCodes.Timeout, e.Message, e);
            return new IPWorksHtmlmailerException(ErrorCodes.CommunicationError, e.Message, e);
        }

        /// <summary>Takes SmtpClient's one connection and joins it to the mail server (tunnelled and/or TLS).</summary>
        private void Relay(TcpListener listener)
        {
            TcpClient local = null, remote = null;
            try
            {
                local = listener.AcceptTcpClient();
                remote = new TcpClient();
                remote.ReceiveTimeout = remote.SendTimeout = Timeout * 1000;
                Stream server;
                if (Tunnel)
                {
                    remote.Connect(Firewall.Host, Firewall.Port);
                    server = remote.GetStream();
                    OpenTunnel(server);
                }
                else
                {
                    remote.Connect(MailServer, MailPort);
                    server = remote.GetStream();
                }
                var smtp = local.GetStream();
                if (Implicit)
                {
                    server = StartTls(server);
                }
                else if (SSLStartMode != HtmlmailerSSLStartModes.sslNone)
                {
                    // STARTTLS here; SmtpClient then gets the server's greeting and speaks SMTP inside the TLS.
                    var greeting = ReadReply(server, "220");
                    WriteLine(server, "EHLO " + Dns.GetHostName());
                    var extensions = ReadReply(server, "250");
                    if (extensions.IndexOf("STARTTLS", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        WriteLine(server, "STARTTLS");
                        ReadReply(server, "220");
                        server = StartTls(server);
                    }
                    else if (SSLStartMode == HtmlmailerSSLStartModes.sslExplicit)
                    {
                        throw new IPWorksHtmlmailerException(ErrorCodes.SmtpProtocolError, "The mail server does not offer STARTTLS.");
                    }
                    var bytes = Encoding.ASCII.GetBytes(greeting);
                    smtp.Write(bytes, 0, bytes.Length);
                }
                remote.ReceiveTimeout = 0;
                var up = Task.Run(() => Pump(smtp, server));
                Pump(server, smtp);
                up.Wait(1000);
            }
            catch (Exception e)
            {
                _relayError = e is IPWorksHtmlmailerException ? e : Failure(e);
            }
            finally
            {
                remote?.Close();
                local?.Close();
            }
        }

        private Stream StartTls(Stream server)
        {
            var ssl = new SslStream(server, false, (sender, certificate, chain, errors) => Authenticate(certificate, errors));
            ssl.AuthenticateAsClient(MailServer, null, _protocols, false);
            return ssl;
        }

        private static void WriteLine(Stream stream, string line)
        {
            var bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Reads one SMTP reply (all its lines) and checks its code.</summary>
        private static string ReadReply(Stream stream, string code)
        {
            var reply = new StringBuilder();
            string line;
            do
            {
                var current = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) >= 0)
                {
                    current.Append((char) b);
                    if (b == '\n') break;
                }
                line = current.ToString();
                reply.Append(line);
                if (b < 0) break;
            } while (line.Length > 3 && line[3] == '-');
            if (!reply.ToString().StartsWith(code))
                throw new IPWorksHtmlmailerException(ErrorCodes.SmtpProtocolError, "The mail server replied: " + reply.ToString().Trim());
            return reply.ToString();
        }

        private void OpenTunnel(Stream proxy)
        {
            var request = new StringBuilder($"CONNECT {MailServer}:{MailPort} HTTP/1.1\r\nHost: {MailServer}:{MailPort}\r\n");
            if (!string.IsNullOrEmpty(Firewall.User))
                request.Append("Proxy-Authorization: Basic " +
                               Convert.ToBase64String(Encoding.UTF8.GetBytes(Firewall.User + ":" + Firewall.Password)) + "\r\n");
            request.Append("\r\n");
            var bytes = Encoding.ASCII.GetBytes(request.ToString());
            proxy.Write(bytes, 0, bytes.Length);

            // The reply head ends with an empty line; read it byte by byte so nothing of the tunnel is consumed.
            var head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                var b = proxy.ReadByte();
                if (b < 0) break;
                head.Append((char) b);
            }
            var status = head.ToString().Split(' ');
            if (status.Length < 2 || status[1] != "200")
                throw new IPWorksHtmlmailerException(ErrorCodes.FirewallError,
                    "The proxy refused the tunnel: " + head.ToString().Split('\r')[0]);
        }

        private static void Pump(Stream from, Stream to)
        {
            var buffer = new byte[8192];
            try
            {
                int count;
                while ((count = from.Read(buffer, 0, buffer.Length)) > 0)
                {
                    to.Write(buffer, 0, count);
                    to.Flush();
                }
            }
            catch (Exception)
            {
                // one side closed
            }
            finally
            {
                try { to.Close(); } catch (Exception) { }
            }
        }

        /// <summary>Offers the server's certificate to OnSSLServerAuthentication; its Accept decides.</summary>
        private bool Authenticate(X509Certificate certificate, SslPolicyErrors errors)
        {
            if (certificate == null) return false;
            var args = new HtmlmailerSSLServerAuthenticationEventArgs
            {
                CertEncoded = Convert.ToBase64String(certificate.GetRawCertData()),
                Accept = errors == SslPolicyErrors.None
            };
            OnSSLServerAuthentication?.Invoke(this, args);
            _certificateRejected = !args.Accept;
            return args.Accept;
        }
    }
}
