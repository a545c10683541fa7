using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Ralnetro.Tests.ServerJobs
{
    /// <summary>
    /// A small SMTP server on a free loopback port that accepts every mail and keeps it
    /// (envelope recipients and the DATA text).
    /// </summary>
    public sealed class SmtpSink : IDisposable
    {
        public sealed class Mail
        {
            public List<string> Recipients { get; } = new List<string>();
            public string Data { get; set; }
        }

        private readonly TcpListener _listener;
        private readonly List<Mail> _mails = new List<Mail>();

        public int Port { get; }

        public SmtpSink()
        {
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            // Background threads do not keep the test process alive after the tests end.
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stop ends this loop: AcceptTcpClient then throws SocketException or
        /// ObjectDisposedException.
        /// </summary>
        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    // One thread per connection, so a slow client does not hold up the others.
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 jobs.test ESMTP");
                var mail = new Mail();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Commands match regardless of case, but the recipient is cut from the
                    // original line and keeps its case.
                    var command = line.ToUpperInvariant();
                    if (command.StartsWith("RCPT TO:"))
                    {
                        // 8 is the length of "RCPT TO:"; the angle brackets around the address are
                        // dropped.
                        mail.Recipients.Add(line.Substring(8).Trim().Trim('<', '>'));
                        writer.WriteLine("250 OK");
                    }
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var data = new StringBuilder();
                        // Data ends at a line holding a single dot, or when the connection closes.
                        // A leading doubled dot loses one dot, undoing SMTP dot-stuffing.
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            data.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                        }
                        mail.Data = data.ToString();
                        // _mails is shared with WaitForMail on the test thread.
                        lock (_mails)
                        {
                            _mails.Add(mail);
                        }
                        // A second message on the same connection starts with no recipients.
                        mail = new Mail();
                        writer.WriteLine("250 OK");
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        return;
                    }
                    else
                    {
                        // EHLO/HELO, MAIL FROM, RSET, NOOP
                        writer.WriteLine("250 OK");
                    }
                }
            }
        }

        /// <summary>
        /// The first mail to <paramref name="recipient"/>, waiting up to <paramref name="timeout"/>;
        /// null if none came.
        /// </summary>
        public Mail WaitForMail(string recipient, TimeSpan timeout)
        {
            // The do-while checks at least once even with a zero timeout, then polls every 100 ms.
            var end = DateTime.UtcNow + timeout;
            do
            {
                lock (_mails)
                {
                    // Recipients match without regard to case. The earliest matching mail wins, so
                    // tests need distinct recipients.
                    var mail = _mails.FirstOrDefault(m => m.Recipients.Any(r => string.Equals(r, recipient, StringComparison.OrdinalIgnoreCase)));
                    if (mail != null)
                    {
                        return mail;
                    }
                }
                Thread.Sleep(100);
            } while (DateTime.UtcNow < end);

            return null;
        }

        public void Dispose()
        {
            // Only the listener stops; connections being served run until their client quits.
            _listener.Stop();
        }
    }

    /// <summary>
    /// A small HTTP server on a free loopback port that answers every GET with one text and keeps
    /// the request lines.
    /// </summary>
    public sealed class TextHttpServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _body;
        private readonly List<string> _requests = new List<string>();

        public int Port { get; }

        public TextHttpServer(string body)
        {
            _body = body;
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public string[] Requests
        {
            get
            {
                lock (_requests)
                {
                    // A copy lets callers enumerate without holding the lock.
                    return _requests.ToArray();
                }
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    // Clients are served one at a time on the accept thread.
                    using (var client = _listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    try
                    {
                        var reader = new StreamReader(stream, Encoding.ASCII);
                        // Null if the client closes before sending a line; that null is recorded
                        // as well.
                        var requestLine = reader.ReadLine();
                        string header;
                        // Headers are skipped up to the blank line or the end of the stream; a
                        // request body is never read.
                        while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                        {
                        }
                        lock (_requests)
                        {
                            _requests.Add(requestLine);
                        }

                        // Content-Length is the ASCII byte count. Connection: close tells the
                        // client the socket closes after the body.
                        var body = Encoding.ASCII.GetBytes(_body);
                        var head = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                    }
                    catch (IOException)
                    {
                        // the client went away; the next one is served
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
