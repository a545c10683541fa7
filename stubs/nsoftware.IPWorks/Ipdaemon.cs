// Stand-in for nsoftware IP*Works' Ipdaemon: a TCP server (TcpListener) on LocalPort whose connections speak TLS from
// the first byte (SSLStartMode sslImplicit, SslStream with SSLCert, asking for the client's certificate when
// SSLAuthenticateClients). Connections are kept by id; incoming data is cut at each connection's EOL into DataIn
// events. Every event is raised on the thread of its connection (or of the listener), as the real component does
// when nobody calls DoEvents.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace nsoftware.IPWorks
{
    /// <summary>
    /// Only two start modes are defined here; the real component also has sslAutomatic and
    /// sslExplicit.
    /// </summary>
    public enum IpdaemonSSLStartModes
    {
        sslNone,
        sslImplicit
    }

    public class IpdaemonConnectionRequestEventArgs : EventArgs
    {
        public string Address { get; internal set; }
        public int Port { get; internal set; }
        public bool Accept { get; set; }
    }

    public class IpdaemonSSLClientAuthenticationEventArgs : EventArgs
    {
        public string ConnectionId { get; internal set; }
        public string CertEncoded { get; internal set; }
        public byte[] CertEncodedB { get; internal set; }
        public string CertSubject { get; internal set; }
        public string CertIssuer { get; internal set; }
        public string Status { get; internal set; }
        public bool Accept { get; set; }
    }

    public class IpdaemonSSLStatusEventArgs : EventArgs
    {
        public string ConnectionId { get; internal set; }
        public string Message { get; internal set; }
    }

    public class IpdaemonConnectedEventArgs : EventArgs
    {
        public string ConnectionId { get; internal set; }
        public int StatusCode { get; internal set; }
        public string Description { get; internal set; }
    }

    public class IpdaemonDisconnectedEventArgs : EventArgs
    {
        public string ConnectionId { get; internal set; }
        public int StatusCode { get; internal set; }
        public string Description { get; internal set; }
    }

    public class IpdaemonDataInEventArgs : EventArgs
    {
        public string ConnectionId { get; internal set; }
        /// <summary>The bytes decoded with the system's default encoding.</summary>
        public string Text { get; internal set; }
        public byte[] TextB { get; internal set; }
        /// <summary>True when the data ended with the connection's EOL (which is not included).</summary>
        public bool EOL { get; internal set; }
    }

    public class IpdaemonReadyToSendEventArgs : EventArgs
    {
        public string ConnectionId { get; internal set; }
    }

    public class IpdaemonErrorEventArgs : EventArgs
    {
        public string ConnectionId { get; internal set; }
        public int ErrorCode { get; internal set; }
        public string Description { get; internal set; }
    }

    /// <summary>One client connection of an Ipdaemon.</summary>
    public class Connection
    {
        private readonly ManualResetEventSlim _acceptData = new ManualResetEventSlim(true);

        internal TcpClient Client;
        internal Stream Stream;
        internal readonly object SendLock = new object();
        internal volatile bool Ready;
        internal volatile bool Closing;
        internal int MaxLineLength;

        public string ConnectionId { get; internal set; }
        public string RemoteHost { get; internal set; }
        public int RemotePort { get; internal set; }
        public string EOL { get; set; }

        /// <summary>While false, nothing more is read from the connection.</summary>
        public bool AcceptData
        {
            get { return _acceptData.IsSet; }
            set
            {
                if (value) _acceptData.Set();
                else _acceptData.Reset();
            }
        }

        internal void WaitAcceptData() => _acceptData.Wait();
    }

    public class Ipdaemon : IDisposable
    {
        public delegate void OnConnectionRequestHandler(object sender, IpdaemonConnectionRequestEventArgs e);
        public delegate void OnSSLClientAuthenticationHandler(object sender, IpdaemonSSLClientAuthenticationEventArgs e);
        public delegate void OnSSLStatusHandler(object sender, IpdaemonSSLStatusEventArgs e);
        public delegate void OnConnectedHandler(object sender, IpdaemonConnectedEventArgs e);
        public delegate void OnDisconnectedHandler(object sender, IpdaemonDisconnectedEventArgs e);
        public delegate void OnDataInHandler(object sender, IpdaemonDataInEventArgs e);
        public delegate void OnReadyToSendHandler(object sender, IpdaemonReadyToSendEventArgs e);
        public delegate void OnErrorHandler(object sender, IpdaemonErrorEventArgs e);

        public event OnConnectionRequestHandler OnConnectionRequest;
        public event OnSSLClientAuthenticationHandler OnSSLClientAuthentication;
        public event OnSSLStatusHandler OnSSLStatus;
        public event OnConnectedHandler OnConnected;
        public event OnDisconnectedHandler OnDisconnected;
        public event OnDataInHandler OnDataIn;
        public event OnReadyToSendHandler OnReadyToSend;
        public event OnErrorHandler OnError;

        private readonly object _listenLock = new object();
        private TcpListener _listener;
        private int _lastConnectionId;
        private int _maxConnections = 10000;
        private int _inBufferSize = 65536;

        public Ipdaemon()
        {
            Connections = new ConcurrentDictionary<string, Connection>();
        }

        /// <summary>The open connections by connection id.</summary>
        public ConcurrentDictionary<string, Connection> Connections { get; }

        public int LocalPort { get; set; }
        public bool KeepAlive { get; set; }
        public IpdaemonSSLStartModes SSLStartMode { get; set; }
        public bool SSLAuthenticateClients { get; set; }
        public Certificate SSLCert { get; set; }
        public string DefaultEOL { get; set; } = "";
        public int DefaultMaxLineLength { get; set; } = 2048;
        /// <summary>Seconds a handshake or a send may take.</summary>
        public int DefaultTimeout { get; set; } = 60;

        private string _sslSecurityFlags = "0";

        /// <summary>"name=value": MaxConnections (further clients are refused), InBufferSize (bytes read at a time),
        /// SSLSecurityFlags (kept and reported back; it names Schannel options that SslStream has no use for).</summary>
        public string Config(string setting)
        {
            var parts = setting.Split(new[] { '=' }, 2);
            var name = parts[0].Trim();
            var value = parts.Length == 2 ? parts[1].Trim() : null;
            switch (name.ToLowerInvariant())
            {
                case "maxconnections":
                    if (value != null) _maxConnections = int.Parse(value);
                    return _maxConnections.ToString();
                case "inbuffersize":
                    if (value != null) _inBufferSize = int.Parse(value);
                    return _inBufferSize.ToString();
                case "sslsecurityflags":
                    if (value != null) _sslSecurityFlags = value;
                    return _sslSecurityFlags;
                default:
                    throw new IPWorksIpdaemonException(ErrorCodes.UnsupportedSetting, $"Unsupported setting \"{name}\".");
            }
        }

        /// <summary>Setting it true binds LocalPort and starts accepting; false stops accepting (open connections stay).</summary>
        public bool Listening
        {
            get { return _listener != null; }
            set
            {
                lock (_listenLock)
                {
                    if (value && _listener == null) StartListening();
                    else if (!value && _listener != null) StopListening();
                }
            }
        }

        private void StartListening()
        {
            if (SSLStartMode == IpdaemonSSLStartModes.sslImplicit && (SSLCert == null || !SSLCert.PrivateKeyAvailable))
                throw new IPWorksIpdaemonException(ErrorCodes.ServerCertificateUnusable,
                    "The server certificate (SSLCert) has no private key available" + (SSLCert == null ? "" : ": " + SSLCert.Subject));
            var serverCertificate = SSLStartMode == IpdaemonSSLStartModes.sslImplicit ? SSLCert.ToX509Certificate2() : null;

            var listener = new TcpListener(IPAddress.Any, LocalPort);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                throw new IPWorksIpdaemonException(ErrorCodes.FromSocket(e), e.Message, e);
            }
            LocalPort = ((IPEndPoint) listener.LocalEndpoint).Port;
            _listener = listener;
            new Thread(() => AcceptLoop(listener, serverCertificate)) { IsBackground = true, Name = "Ipdaemon accept " + LocalPort }.Start();
        }

        private void StopListening()
        {
            _listener.Stop();
            _listener = null;
        }

        private void AcceptLoop(TcpListener listener, X509Certificate2 serverCertificate)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // the listener was stopped
                }
                new Thread(() =>
                {
                    try
                    {
                        Serve(client, serverCertificate);
                    }
                    catch (Exception)
                    {
                        client.Close(); // the client went away before its connection was set up
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>Runs one connection from its request to its end, raising its events on this thread.</summary>
        private void Serve(TcpClient client, X509Certificate2 serverCertificate)
        {
            var remote = (IPEndPoint) client.Client.RemoteEndPoint;
            var request = new IpdaemonConnectionRequestEventArgs
            {
                Address = remote.Address.ToString(),
                Port = remote.Port,
                Accept = Connections.Count < _maxConnections
            };
            Raise(() => OnConnectionRequest?.Invoke(this, request));
            if (!request.Accept)
            {
                client.Close();
                return;
            }

            var connection = new Connection
            {
                Client = client,
                ConnectionId = Interlocked.Increment(ref _lastConnectionId).ToString(),
                RemoteHost = request.Address,
                RemotePort = request.Port,
                EOL = DefaultEOL,
                MaxLineLength = DefaultMaxLineLength
            };
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, KeepAlive);
            client.ReceiveBufferSize = _inBufferSize;
            client.SendTimeout = DefaultTimeout * 1000;
            Connections[connection.ConnectionId] = connection;

            int status = 0;
            string description = "OK";
            try
            {
                connection.Stream = serverCertificate == null ? client.GetStream() : Handshake(connection, serverCertificate);
            }
            catch (Exception e)
            {
                status = e is IPWorksException ipe ? ipe.Code : ErrorCodes.HandshakeError;
                description = e.Message;
            }

            Raise(() => OnConnected?.Invoke(this, new IpdaemonConnectedEventArgs
            {
                ConnectionId = connection.ConnectionId, StatusCode = status, Description = description
            }));
            if (status == 0)
            {
                connection.Ready = true;
                Raise(() => OnReadyToSend?.Invoke(this, new IpdaemonReadyToSendEventArgs { ConnectionId = connection.ConnectionId }));
                var end = Read(connection);
                status = end.Key;
                description = end.Value;
            }

            connection.Ready = false;
            Close(connection);
            Raise(() => OnDisconnected?.Invoke(this, new IpdaemonDisconnectedEventArgs
            {
                ConnectionId = connection.ConnectionId, StatusCode = status, Description = description
            }));
            Connection removed;
            Connections.TryRemove(connection.ConnectionId, out removed);
        }

        private Stream Handshake(Connection connection, X509Certificate2 serverCertificate)
        {
            bool rejected = false, noCertificate = false;
            var ssl = new SslStream(connection.Client.GetStream(), false, (sender, certificate, chain, errors) =>
            {
                if (!SSLAuthenticateClients) return true;
                if (certificate == null) return !(noCertificate = true);
                var args = ClientAuthentication(connection.ConnectionId, new X509Certificate2(certificate));
                Raise(() => OnSSLClientAuthentication?.Invoke(this, args));
                rejected = !args.Accept;
                return args.Accept;
            });
            SslStatus(connection, "Starting the TLS handshake.");
            connection.Client.ReceiveTimeout = DefaultTimeout * 1000;
            try
            {
                ssl.AuthenticateAsServer(serverCertificate, SSLAuthenticateClients, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
            }
            catch (Exception e)
            {
                ssl.Dispose();
                if (rejected)
                    throw new IPWorksIpdaemonException(ErrorCodes.CertificateRejected, "The client certificate was not accepted.", e);
                if (noCertificate)
                    throw new IPWorksIpdaemonException(ErrorCodes.CertificateRejected, "The client presented no certificate.", e);
                throw new IPWorksIpdaemonException(ErrorCodes.HandshakeError, "TLS handshake failed: " + e.Message, e);
            }
            if (SSLAuthenticateClients && !ssl.IsMutuallyAuthenticated)
            {
                ssl.Dispose();
                throw new IPWorksIpdaemonException(ErrorCodes.CertificateRejected, "The client presented no certificate.");
            }
            connection.Client.ReceiveTimeout = 0;
            SslStatus(connection, $"Negotiated {ssl.SslProtocol}, cipher {ssl.CipherAlgorithm} ({ssl.CipherStrength} bits).");
            return ssl;
        }

        /// <summary>Accept starts true when the certificate chains to a trusted root of the machine.</summary>
        private static IpdaemonSSLClientAuthenticationEventArgs ClientAuthentication(string connectionId, X509Certificate2 certificate)
        {
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            var valid = chain.Build(certificate);
            var status = new List<string>();
            foreach (var s in chain.ChainStatus) status.Add(s.StatusInformation.Trim());
            var parsed = new Certificate(certificate.RawData);
            return new IpdaemonSSLClientAuthenticationEventArgs
            {
                ConnectionId = connectionId,
                CertEncodedB = certificate.RawData,
                CertEncoded = Convert.ToBase64String(certificate.RawData),
                CertSubject = parsed.Subject,
                CertIssuer = parsed.Issuer,
                Status = valid ? "OK" : string.Join("; ", status),
                Accept = valid
            };
        }

        private void SslStatus(Connection connection, string message)
        {
            Raise(() => OnSSLStatus?.Invoke(this, new IpdaemonSSLStatusEventArgs { ConnectionId = connection.ConnectionId, Message = message }));
        }

        /// <summary>Reads until the connection ends; returns the status and description of the end.</summary>
        private KeyValuePair<int, string> Read(Connection connection)
        {
            var buffer = new byte[Math.Max(1, _inBufferSize)];
            var pending = new MemoryStream();
            while (true)
            {
                connection.WaitAcceptData();
                int count;
                try
                {
                    count = connection.Stream.Read(buffer, 0, buffer.Length);
                }
                catch (Exception e)
                {
                    if (connection.Closing)
                        return new KeyValuePair<int, string>(0, "Disconnected by the server.");
                    var socketError = (e as SocketException) ?? (e.InnerException as SocketException);
                    var code = socketError != null ? ErrorCodes.FromSocket(socketError) : ErrorCodes.CommunicationError;
                    Raise(() => OnError?.Invoke(this, new IpdaemonErrorEventArgs { ConnectionId = connection.ConnectionId, ErrorCode = code, Description = e.Message }));
                    return new KeyValuePair<int, string>(code, e.Message);
                }
                if (count == 0)
                    return new KeyValuePair<int, string>(0, connection.Closing ? "Disconnected by the server." : "The client closed the connection.");
                pending.Write(buffer, 0, count);
                Split(connection, pending);
            }
        }

        /// <summary>Raises DataIn for each EOL-terminated piece, and for MaxLineLength bytes that hold no EOL.</summary>
        private void Split(Connection connection, MemoryStream pending)
        {
            var data = pending.ToArray();
            var eol = Encoding.Default.GetBytes(connection.EOL ?? "");
            var start = 0;
            while (true)
            {
                var remaining = data.Length - start;
                if (eol.Length == 0)
                {
                    if (remaining > 0) DataIn(connection, data, start, remaining, false);
                    start = data.Length;
                    break;
                }
                var at = IndexOf(data, start, eol);
                if (at >= 0)
                {
                    DataIn(connection, data, start, at - start, true);
                    start = at + eol.Length;
                    continue;
                }
                // Keep back what could be the start of an EOL, so a marker split across reads is still found.
                var max = connection.MaxLineLength > 0 ? connection.MaxLineLength : int.MaxValue;
                if (remaining >= max && remaining - (eol.Length - 1) > 0)
                {
                    DataIn(connection, data, start, Math.Min(max, remaining - (eol.Length - 1)), false);
                    start += Math.Min(max, remaining - (eol.Length - 1));
                    continue;
                }
                break;
            }
            pending.SetLength(0);
            pending.Write(data, start, data.Length - start);
        }

        private void DataIn(Connection connection, byte[] data, int offset, int count, bool eol)
        {
            var bytes = new byte[count];
            Buffer.BlockCopy(data, offset, bytes, 0, count);
            Raise(() => OnDataIn?.Invoke(this, new IpdaemonDataInEventArgs
            {
                ConnectionId = connection.ConnectionId, TextB = bytes, Text = Encoding.Default.GetString(bytes), EOL = eol
            }));
        }

        private static int IndexOf(byte[] data, int start, byte[] pattern)
        {
            for (var i = start; i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        /// <summary>Sends the bytes on the connection, waiting until they are written.</summary>
        public void Send(string connectionId, byte[] text)
        {
            var connection = Find(connectionId);
            if (!connection.Ready)
                throw new IPWorksIpdaemonException(ErrorCodes.NotReady,
                    "'Send' operation cannot be performed at this time because the component is not in 'Ready' state.");
            try
            {
                // This waits under the lock until every byte is written, bounded only by
                // SendTimeout. The real component, when not in blocking mode, fails with a
                // would-block error when it cannot send and raises ReadyToSend again once it can.
                // This stub raises ReadyToSend only once, right after the connection is set up.
                lock (connection.SendLock)
                {
                    connection.Stream.Write(text, 0, text.Length);
                    connection.Stream.Flush();
                }
            }
            catch (Exception e)
            {
                var socketError = (e as SocketException) ?? (e.InnerException as SocketException);
                throw new IPWorksIpdaemonException(socketError != null ? ErrorCodes.FromSocket(socketError) : ErrorCodes.CommunicationError, e.Message, e);
            }
        }

        /// <summary>Closes the connection; its Disconnected event follows on the connection's thread.</summary>
        public void Disconnect(string connectionId)
        {
            Close(Find(connectionId));
        }

        /// <summary>Stops listening and closes every connection.</summary>
        public void Shutdown()
        {
            Listening = false;
            foreach (var connection in Connections.Values) Close(connection);
        }

        /// <summary>Events are raised on the connections' own threads, so this only yields to them.</summary>
        public void DoEvents()
        {
            Thread.Sleep(1);
        }

        private Connection Find(string connectionId)
        {
            Connection connection;
            if (connectionId == null || !Connections.TryGetValue(connectionId, out connection))
                throw new IPWorksIpdaemonException(ErrorCodes.InvalidConnectionId, $"Invalid connection id \"{connectionId}\".");
            return connection;
        }

        private static void Close(Connection connection)
        {
            connection.Closing = true;
            connection.AcceptData = true;
            try
            {
                connection.Stream?.Dispose();
                connection.Client.Close();
            }
            catch (Exception)
            {
                // already closed
            }
        }

        /// <summary>An exception thrown by an event handler must not end the connection's thread.</summary>
        private void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Ipdaemon event handler failed: " + e);
            }
        }

        public void Dispose()
        {
            Shutdown();
        }
    }
}
