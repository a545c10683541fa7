/*
 * Runs the TLS listener that client computers connect to and keeps one ComputerInfo per live
 * connection in a concurrent dictionary keyed by connection id. It offers sending, lookup and
 * disconnect operations to the rest of the server. OnStart configures and starts the IPWorks
 * daemon and a 30-second probe timer, and from then on daemon events drive each client. A connect
 * adds the entry, ready-to-send triggers a client-info request, and incoming text is buffered
 * until the end marker and passed to the income-message manager. A disconnect or a failed send
 * removes the entry and refreshes the stored connection status.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using BranoMex.CertManager;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Interop;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using static BranoMex.Server.Context;
using BranoMex.Server.Localization;
using nsoftware.IPWorks;
using InfectionAttachedInfo = BranoMex.Messages.Structures.AttachedInfo.InfectionInfo;
using HostAttachedInfo = BranoMex.Messages.Structures.AttachedInfo.BlockedHostInfo;
using ReportComputer = BranoMex.Entities.Db.System.ReportComputer;
using Task = System.Threading.Tasks.Task;

namespace BranoMex.Server.Communications
{
    [ServiceId(ServiceId.SSLDaemonProvider)]
    public sealed class SSLDaemonProvider : PublicService, ISSLDaemonProvider
    {
        #region Constants

        /// <summary>
        /// The timer sends this as a probe. An incoming message equal to it, ignoring case, is only
        /// logged and never reaches the income-message manager.
        /// </summary>
        private const string TEST_MESSAGE = "TEST";

        #endregion

        #region private fields

        /// <summary>
        /// Connection state such as RemoteHost and AcceptData lives in the daemon's Connections;
        /// _clients holds this server's own data for the same connection ids.
        /// </summary>
        private readonly Ipdaemon _daemon;
        private readonly System.Timers.Timer _checkTimer;
        /// <summary>
        /// Counts complete messages per connection. Its AcceptData event lists the connections
        /// whose reading may be switched back on.
        /// </summary>
        private readonly IThrottler _throttler;
        private readonly IIncomeMessagesManager _incomeMessagesManager;

        /// <summary>
        /// Entries are added in OnConnected and removed only through Remove.
        /// </summary>
        private readonly ConcurrentDictionary<string, ComputerInfo> _clients;
        /// <summary>
        /// A single flag for all connections. OnReadyToSend sets it, and the retry path in
        /// SendMessage clears it and waits for it.
        /// </summary>
        private bool _readyToSend;

        /// <summary>
        /// Set for the duration of one CheckTimer_Elapsed run, so an overlapping tick returns at
        /// once.
        /// </summary>
        private bool _checkingOnlineStatus;

        /// <summary>
        /// Holds its default of true until OnStart reads the configuration. When false, OnDataIn
        /// never asks the throttler and never pauses a connection.
        /// </summary>
        public bool UseThrottler { get; set; } = true;

        #endregion

        #region public services (ctor & start-stop)

        public SSLDaemonProvider(
            ServerTools tools)
            : base(tools)
        {
            // The timer is created disabled with a 30 000 ms interval; OnStart enables it.
            _checkTimer = new System.Timers.Timer(30000);
            _checkTimer.Elapsed += CheckTimer_Elapsed;
            _daemon = new Ipdaemon();
            _clients = new ConcurrentDictionary<string, ComputerInfo>();
            _incomeMessagesManager = new IncomeMessagesManager(tools);
            _throttler = new Throttler();
        }

        /// <summary>
        /// Handlers and settings are applied first and Listening is set last, so no connection is
        /// accepted before the handlers and certificate are in place. Errors are logged, not
        /// rethrown, so OnStart still reads the configuration and starts the timer if listening
        /// failed.
        /// </summary>
        private void InitDaemon()
        {
            try
            {
                _throttler.AcceptData += ThrottlerOnAcceptData;

                _daemon.OnConnected += OnConnected;
                _daemon.OnDataIn += OnDataIn;
                _daemon.OnDisconnected += OnDisconnected;
                _daemon.OnError += OnError;
                _daemon.OnReadyToSend += OnReadyToSend;

                // With implicit mode, TLS begins as soon as a connection is accepted, and clients
                // are asked for certificates during the handshake.
                _daemon.SSLStartMode = nsoftware.IPWorks.IpdaemonSSLStartModes.sslImplicit;

                _daemon.SSLAuthenticateClients = true;
                _daemon.Config("SSLSecurityFlags=0x80000003");
                _daemon.KeepAlive = true;
                // Each message ends with the [END_OF_MESSAGE] marker. SendMessage appends it, and
                // OnDataIn waits for it through e.EOL; a line is delivered after at most 4096
                // bytes even without the marker.
                _daemon.LocalPort = 8082;
                _daemon.DefaultMaxLineLength = 4096;
                _daemon.DefaultTimeout = 120;
                _daemon.DefaultEOL = "[END_OF_MESSAGE]";
                _daemon.SSLCert = CertificateProviderService.GetServerCertificate();

                Tools.LogDebug($"[SSLDaemonProvider]: Server certificate info {CertificationManager.ToFullInfoString(_daemon.SSLCert)}");
                _daemon.Config("MaxConnections=10000");
                _daemon.Config("InBufferSize=8192");
                _daemon.Listening = true;
            }
            catch (IPWorksException ex) when (ex.Code == 223)
            {
                // For IPWorks error code 223, the exception is logged together with a
                // DeleteCertificateManually error that carries the product name and the server
                // certificate details.
                Tools.LogException(ex);
                Tools.LogError(SSLDaemonService.DeleteCertificateManually, Tools.SkinProvider.LORDEMEXName, CertificationManager.ToFullInfoString(CertificateProviderService.GetServerCertificate()));
            }
            catch (Exception e)
            {
                Tools.LogException(e);
            }
        }

        /// <summary>
        /// Runs when the throttler releases connections. Ids the daemon no longer lists are
        /// skipped, so a client that disconnected while paused is not touched.
        /// </summary>
        private void ThrottlerOnAcceptData(object sender, AcceptDataEventArgs e)
        {
            //allow accept data again on all clients from list
            foreach (string connectionId in e.ConnectionIdList.Where(connectionId => _daemon.Connections.ContainsKey(connectionId)))
            {
                _daemon.Connections[connectionId].AcceptData = true;

                var computerInfo = GetComputerInfoByConnectionId(connectionId);
                Tools.LogDebug(SSLDaemonService.ThrottleClientStartAccept, computerInfo);
            }
        }

        private void CheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //To protect against case where timer elaps fast and method is reentrant
            if (_checkingOnlineStatus) return;

            try
            {
                _checkingOnlineStatus = true;

                // Clients is a snapshot array, and each SendMessage only queues a task, so the
                // loop neither waits on the network nor sees changes made during it.
                foreach (var cl in Clients.Where(cl => cl.PingMinutesAgo() > 1))
                {
                    SendMessage(cl, TEST_MESSAGE);
                }
            }
            finally
            {
                _checkingOnlineStatus = false;
            }
        }

        /// <summary>
        /// A non-zero StatusCode means the connection failed, so it is logged and no entry is
        /// created. Otherwise a new ComputerInfo replaces any entry under the same id.
        /// </summary>
        private void OnConnected(object sender, IpdaemonConnectedEventArgs e)
        {
            try
            {
                var remoteHost = _daemon.Connections[e.ConnectionId].RemoteHost;
                if (e.StatusCode != 0)
                {
                    Tools.LogError(SSLDaemonService.EAMClientConnectionFailed, remoteHost, e.StatusCode, e.Description);
                    return;
                }

                Tools.LogDebug(SSLDaemonService.ClientIsConnected, remoteHost);
                var computerInfo = new ComputerInfo(remoteHost, e.ConnectionId);
                _clients.AddOrUpdate(e.ConnectionId, computerInfo, (key, oldValue) => computerInfo);
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        private void OnReadyToSend(object sender, IpdaemonReadyToSendEventArgs e)
        {
            // The shared flag is set before the lookup, so a waiting SendMessage retry sees it
            // even when the connection is not tracked. A tracked client gets a client-info request
            // each time this fires.
            _readyToSend = true;

            var computer = GetComputerInfoByConnectionId(e.ConnectionId);
            if (computer == null)
                return;
            SendClientInfoRequest(computer);
            // A ComputerId above zero means the computer is already known, so its stored status
            // can be marked connected.
            if (computer.ComputerId > 0)
            {
                ComputerInfoProviderService.UpdateConnectionStatus(ConnectionStatus.Connected, computer.ComputerId);
            }
        }

        private void OnDataIn(object sender, IpdaemonDataInEventArgs e)
        {
            // Decoded before the lookup so that text from an unknown connection can still be
            // logged.
            var message = e.TextB.Utf8ToUtf16();

            var computerInfo = GetComputerInfoByConnectionId(e.ConnectionId);
            if (computerInfo == null)
            {
                Tools.LogWarning(message, SSLDaemonService.DataInForUnknownComputer);
                return;
            }

            // Each fragment is added to the client's buffer. A fragment without EOL stops here,
            // and the next DataIn continues the same message.
            computerInfo.SetRecievedData(message);
            if (!e.EOL)
            {
                return;
            }

            // Once the throttler reports the limit, reads on this connection stop until
            // ThrottlerOnAcceptData enables them again. The message already complete is still
            // processed below.
            if (UseThrottler && _throttler.IsLimitExceeded(e.ConnectionId))
            {
                //disable data accept on connection
                _daemon.Connections[e.ConnectionId].AcceptData = false;
                Tools.LogWarning(SSLDaemonService.ThrottleClientStopAccept, computerInfo);
            }

            var result = computerInfo.GetRecievedData();
            if (TEST_MESSAGE.EqualsInvariantCultureIgnoreCase(result))
            {
                Tools.LogDebug(SSLDaemonService.IncomeTestMessageReceived, computerInfo);
                return;
            }

            _incomeMessagesManager.ProcessIncomeMessage(computerInfo, result);
        }

        private void OnError(object sender, IpdaemonErrorEventArgs e)
        {
            // Errors without a connection id, or for a connection the daemon no longer lists, are
            // not logged.
            if (e.ConnectionId != null && _daemon.Connections.ContainsKey(e.ConnectionId))
            {
                Tools.LogError(SSLDaemonService.SSLDaemonError, _daemon.Connections[e.ConnectionId].RemoteHost,
                    e.ErrorCode, e.Description);
            }
        }

        private void OnDisconnected(object sender, IpdaemonDisconnectedEventArgs e)
        {
            try
            {
                Tools.LogDebug(SSLDaemonService.EAMClientDisconnected, _daemon.Connections[e.ConnectionId].RemoteHost,
                    e.StatusCode, e.Description);
                // RemoteHost is read from the daemon before the entry is dropped from _clients;
                // any exception is logged.
                Remove(e.ConnectionId, GetComputerInfoByConnectionId(e.ConnectionId));
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        private void Remove(ComputerInfo computerInfo)
        {
            Remove(computerInfo.ConnectionId, computerInfo);
        }

        /// <summary>
        /// The stored status update runs first, but the removal sits in finally, so the entry is
        /// removed even if that update throws; the exception still reaches the caller. A null
        /// computerInfo skips the update.
        /// </summary>
        private void Remove(string connectionId, ComputerInfo computerInfo)
        {
            try
            {
                if (computerInfo != null)
                {
                    ComputerInfoProviderService.PingUpdateConnectionStatus(computerInfo.ComputerId, computerInfo.ComputerName);
                }
            }
            finally
            {
                if (_clients.ContainsKey(connectionId))
                {
                    _clients.TryRemove(connectionId);
                }
            }
        }

        /// <summary>
        /// A linear scan with an ordinal, case-insensitive key match; it returns null when nothing
        /// matches.
        /// </summary>
        private ComputerInfo GetComputerInfoByConnectionId(string connectionId) => _clients.FirstOrDefault(c => c.Key.EqualsOrdinalIgnoreCase(connectionId)).Value;

        /// <summary>
        /// InitDaemon runs before the configuration is read, so a client that connects in between
        /// sees UseThrottler still true.
        /// </summary>
        protected override void OnStart()
        {
            InitDaemon();
            var config = ConfigurationProviderService.GetApplicationConfiguration();
            UseThrottler = Convert.ToBoolean(config[ApplicationConfigEntry.Application.UseThrottler].Value);

            _checkTimer.Enabled = true;
        }

        /// <summary>
        /// Shuts down and releases the daemon, then disables and releases the timer.
        /// </summary>
        protected override void OnStop()
        {
            _daemon.Shutdown();
            _daemon.Dispose();

            _checkTimer.Enabled = false;
            _checkTimer.Dispose();
        }

        #endregion

        #region methods for service clients

        /// <summary>
        /// Builds a fresh array on each read; later changes are not reflected in it.
        /// </summary>
        public ComputerInfo[] Clients => _clients.Values.ToArray();

        /// <summary>
        /// The handler goes to the first tracked client with that ComputerId; if none is tracked,
        /// nothing happens.
        /// </summary>
        public void AddScanHandler(long computerId, Func<LogInfo, long, long> scanHandler)
        {
            var receivedData = Clients.FirstOrDefault(r => r.ComputerId == computerId);

            if (receivedData != null)
            {
                receivedData.OnScanMessageRecieved = scanHandler;
            }
        }

        /// <summary>
        /// True only if the daemon still lists the connection id and the client is authorized; a
        /// null argument gives false.
        /// </summary>
        public bool IsComputerConnected(ComputerInfo computerInfo)
        {
            if (computerInfo == null) return false;
            return _daemon.Connections.ContainsKey(computerInfo.ConnectionId) && computerInfo.IsAuthorized;
        }

        public ComputerInfo GetComputerInfo(long computerId)
        {
            return _clients.Values.FirstOrDefault(c => c.ComputerId == computerId);
        }

        /// <summary>
        /// Unlike the ComputerInfo overload, this does not consult the daemon's Connections. It
        /// only needs a tracked client with a non-empty connection id that is authorized, and
        /// negative ids give false without a lookup.
        /// </summary>
        public bool IsComputerConnected(long computerId)
        {
            if (computerId < 0)
            {
                return false;
            }

            var computerInfo = GetComputerInfo(computerId);
            return !string.IsNullOrEmpty(computerInfo?.ConnectionId) && computerInfo.IsAuthorized;
        }

        /// <summary>
        /// Matches computer name and domain or workgroup ignoring case; authorization is not
        /// checked.
        /// </summary>
        public bool IsComputerConnected(string domainOrWorkgroup, string computerName)
        {
            return Clients.Any(comp =>
                comp.ComputerName.EqualsInvariantCultureIgnoreCase(computerName)
                && comp.DomainName.EqualsInvariantCultureIgnoreCase(domainOrWorkgroup));
        }

        /// <summary>
        /// Returns the tracked client if one exists. Otherwise it loads the computer from storage,
        /// logs it, refreshes its connection status by HostName and returns null.
        /// </summary>
        public ComputerInfo GetComputerInfoByComputerId(long computerId)
        {
            var ci = GetComputerInfo(computerId);
            if (ci != null) return ci;

            var computer = ComputerInfoProviderService.GetComputerById(computerId);
            Tools.LogDebug(SSLDaemonService.ComputerInfoNotFound, computer);
            ComputerInfoProviderService.PingUpdateConnectionStatus(computerId, computer.HostName);
            return null;
        }

        /// <summary>
        /// Returns at once. The send runs on a thread-pool task, and its failures are handled there
        /// and never reach the caller.
        /// </summary>
        public void SendMessage(ComputerInfo computerInfo, string content)
        {
            Task.Run(() =>
            {
                try
                {
                    // Content and the end-of-message marker go out as two sends, under one lock per
                    // client so that messages sent at once from other tasks cannot interleave.
                    lock (computerInfo)
                    {
                        _daemon.Send(computerInfo.ConnectionId, Encoding.UTF8.GetBytes(content));
                        _daemon.Send(computerInfo.ConnectionId, Encoding.UTF8.GetBytes(_daemon.DefaultEOL));
                    }
                }
                catch (IPWorksIpdaemonException ex) when (ex.Code == 135) //'Send' operation cannot be performed at this time because the component is not in 'Ready' state.
                {
                    // Waits at most 500 ms, pumping daemon events with DoEvents so that
                    // OnReadyToSend can run and set the flag. If the flag is set in time, the
                    // whole message is sent again on a new task; otherwise the original exception
                    // is logged and the message is dropped.
                    var wSw = new Stopwatch();
                    wSw.Start();
                    _readyToSend = false;

                    while (!_readyToSend)
                    {
                        if (wSw.ElapsedMilliseconds > 500)
                            break;
                        _daemon.DoEvents();
                    }

                    wSw.Stop();

                    if (_readyToSend)
                    {
                        SendMessage(computerInfo, content);
                    }
                    else
                    {
                        Tools.LogException(ex);
                    }
                }
                catch (IPWorksIpdaemonException ex)
                {
                    // Any other IPWorks error stops tracking the client and updates its stored
                    // status, without calling the daemon's Disconnect.
                    Remove(computerInfo);
                    Tools.LogException(ex);
                }
                catch (Exception e)
                {
                    Tools.LogException(e);
                }
            });
        }
        #endregion

        #region Service methods (Send, Recive, Clients)

        public void SendClientInfoRequest(ComputerInfo computerInfo)
        {
            Tools.LogDebug(SSLDaemonService.SendClientInfoRequest, computerInfo);
            SendMessage(computerInfo, CommunicationMessageHelper.ClientInfoRequest);
        }

        public void SendEamInfoRequest(ComputerInfo computerInfo)
        {
            Tools.LogDebug(SSLDaemonService.SendingEAMInfoRequest, computerInfo);
            SendMessage(computerInfo, CommunicationMessageHelper.EAMInfoRequest);
        }


        public void SendTokenInfoRequest(ComputerInfo computerInfo)
        {
            // The counter is compared before it is incremented. Starting from 0, calls at values 0
            // through 10 send a request, so eleven go out, and the twelfth call logs the error and
            // disconnects.
            if (computerInfo.NumberAttepmts++ > 10)
            {
                Tools.LogError(SSLDaemonService.ConnectionErrorComputerNotProvideToken, computerInfo, Tools.SkinProvider.EAMName, computerInfo.DomainName);
                Disconnect(computerInfo);
                return;
            }
            Tools.LogDebug(SSLDaemonService.SendingTokenInfoRequest, computerInfo);
            SendMessage(computerInfo, CommunicationMessageHelper.TokenInfoRequest);
        }

        /// <summary>
        /// The entry is removed in finally, whether the daemon still lists the connection, the
        /// disconnect succeeds or it throws.
        /// </summary>
        public void Disconnect(ComputerInfo computerInfo)
        {
            if (computerInfo == null) return;
            Tools.LogDebug($"[{computerInfo}]: Request of client disconnection");

            try
            {
                if (_daemon.Connections.ContainsKey(computerInfo.ConnectionId))
                {
                    _daemon.Disconnect(computerInfo.ConnectionId);
                }
                else
                {
                    Tools.LogDebug(SSLDaemonService.ClientIsNotConnected, computerInfo);
                }

            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
            finally
            {
                Remove(computerInfo);
            }
        }

        /// <summary>
        /// An unknown id yields null, which Disconnect ignores.
        /// </summary>
        public void Disconnect(long computerId)
        {
            var ci = GetComputerInfo(computerId);
            Disconnect(ci);
        }

        #endregion
    }
}
