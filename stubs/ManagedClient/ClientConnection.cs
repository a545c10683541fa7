// Stand-in for the managed anti-malware client (EAM): its link to the server's SSL daemon. TLS from the first byte
// (the daemon's sslImplicit), the client certificate offered in the handshake (the daemon sets SSLAuthenticateClients),
// UTF-8 text, and every message in both directions ending in the daemon's DefaultEOL "[END_OF_MESSAGE]".
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace ManagedClient
{
    public sealed class ClientConnection : IDisposable
    {
        public const string EndOfMessage = "[END_OF_MESSAGE]";

        private static readonly byte[] EndOfMessageBytes = Encoding.ASCII.GetBytes(EndOfMessage);

        private readonly object _sendLock = new object();
        private TcpClient _tcp;
        private SslStream _ssl;
        private volatile bool _closing;

        /// <summary>Ends Run at once: under Mono closing the socket does not end a Read blocked on its SslStream.</summary>
        private readonly TaskCompletionSource<bool> _closed = new TaskCompletionSource<bool>();

        public SslStream Stream => _ssl;

        /// <summary>Raised on the reading thread for each complete message, without its end marker.</summary>
        public event Action<string> TextReceived;

        public void Connect(string host, int port, ClientCertificates certificates)
        {
            _tcp = new TcpClient();
            _tcp.Connect(host, port);
            _tcp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            _ssl = new SslStream(_tcp.GetStream(), false,
                (sender, certificate, chain, errors) => certificates.ValidateServer(certificate, errors),
                (sender, targetHost, localCertificates, remoteCertificate, acceptableIssuers) => certificates.ClientCertificate);
            _ssl.AuthenticateAsClient(host, new X509CertificateCollection { certificates.ClientCertificate },
                SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
        }

        /// <summary>Writes the text and the end marker as one piece; safe from any thread.</summary>
        public void Send(string text)
        {
            var body = Encoding.UTF8.GetBytes(text);
            var data = new byte[body.Length + EndOfMessageBytes.Length];
            Buffer.BlockCopy(body, 0, data, 0, body.Length);
            Buffer.BlockCopy(EndOfMessageBytes, 0, data, body.Length, EndOfMessageBytes.Length);
            lock (_sendLock)
            {
                _ssl.Write(data);
                _ssl.Flush();
            }
        }

        /// <summary>Reads until the server closes the connection or Close is called; returns why it ended.</summary>
        public string Run()
        {
            var buffer = new byte[8192];
            var pending = new MemoryStream();
            while (true)
            {
                int count;
                try
                {
                    var read = _ssl.ReadAsync(buffer, 0, buffer.Length);
                    if (Task.WaitAny(read, _closed.Task) == 1)
                        return "closed by the client";
                    count = read.Result;
                }
                catch (AggregateException e)
                {
                    return _closing ? "closed by the client" : "connection lost: " + e.InnerException?.Message;
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
                {
                    return _closing ? "closed by the client" : "connection lost: " + e.Message;
                }
                if (count == 0)
                    return _closing ? "closed by the client" : "the server closed the connection";
                pending.Write(buffer, 0, count);

                var data = pending.ToArray();
                var start = 0;
                int at;
                while ((at = IndexOf(data, start)) >= 0)
                {
                    TextReceived?.Invoke(Encoding.UTF8.GetString(data, start, at - start));
                    start = at + EndOfMessageBytes.Length;
                }
                pending.SetLength(0);
                pending.Write(data, start, data.Length - start);
            }
        }

        private static int IndexOf(byte[] data, int start)
        {
            for (var i = start; i <= data.Length - EndOfMessageBytes.Length; i++)
            {
                var j = 0;
                while (j < EndOfMessageBytes.Length && data[i + j] == EndOfMessageBytes[j]) j++;
                if (j == EndOfMessageBytes.Length) return i;
            }
            return -1;
        }

        public void Close()
        {
            _closing = true;
            _closed.TrySetResult(true);
            try { _tcp?.Client?.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            try { _ssl?.Close(); } catch (Exception) { }
            try { _tcp?.Close(); } catch (Exception) { }
        }

        public void Dispose() => Close();
    }
}
