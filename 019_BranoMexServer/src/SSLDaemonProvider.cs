/*
 * Runs the SSL listening daemon that client computers connect to, keeps a ComputerInfo for each
 * connection in the computers manager, and passes complete incoming messages to an
 * IncomeMessagesManager. OnStart builds and starts the daemon, then enables a one-minute timer and
 * starts a RemoteAccesibleComputerService that probes computers without a connection every 30
 * seconds. Daemon events add a ComputerInfo on connect, collect text up to the end-of-message
 * marker, and remove the entry with a Disconnected status on disconnect. On each tick the timer
 * drops clients whose connection is gone or whose ping is older than 3, and sends TEST to the
 * others. OnStop takes these steps down in reverse order and disposes the daemon.
 */
using System;
using System.Linq;
using System.Text;
using System.Timers;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using BranoMex.Server.Localization;
using nsoftware.IPWorks;
using SslDaemon = nsoftware.IPWorks.Ipdaemon;

namespace BranoMex.Server
{
    /// <summary>
    /// Service that allows establishing ssl connections and processing incoming messages.
    /// </summary>
    [ServiceId(ServiceId.SSLDaemonProvider)]
    public sealed class SSLDaemonProvider : PublicService, ISSLDaemonProvider
    {
        private readonly IRemoteAccesibleComputerService _remoteAccesibleComputerService;
        private readonly IIncomeMessagesManager _incomeMessagesManager;

        /// <summary>
        /// Raised every 60 seconds; it is enabled in OnStart and disabled in OnStop.
        /// </summary>
        private readonly Timer _checkTimer;

        /// <summary>
        /// Created in InitDaemon and set to null in OnStop. The event handlers, Send and Disconnect
        /// use it directly, so they expect a started service.
        /// </summary>
        private SslDaemon _daemon;
        /// <summary>
        /// Guard that lets a timer tick return at once while an earlier tick is still running.
        /// </summary>
        private bool _checkingComputersStatus;

        public SSLDaemonProvider(ServerTools tools)
            : base(tools)
        {
            _checkTimer = new Timer(60 * 1000);
            _checkTimer.Elapsed += CheckTimer_Elapsed;

            // Status results go straight to the computer info provider, and the period is 30000 ms
            // instead of the default 60000.
            _remoteAccesibleComputerService = new RemoteAccesibleComputerService(Context, Context.ComputerInfoProviderService.UpdateComputerConnectionStatus, 30000);
            _incomeMessagesManager = new IncomeMessagesManager(tools);
        }

        /// <summary>
        /// Method that init ssl daemon.
        /// </summary>
        private void InitDaemon()
        {
            try
            {
                // Stored statuses are reset before listening starts, because no client is
                // connected yet.
                Context.ComputerInfoProviderService.ResetAllConnectionStatuses();

                // create instance of ssl daemon to listen EAM clients
                _daemon = new SslDaemon();

                // Handlers are attached before Listening is set at the end, so the first
                // connection already reaches them.
                _daemon.OnConnected += OnConnected;
                _daemon.OnConnectionRequest += OnConnectionRequest;
                _daemon.OnDataIn += OnDataIn;
                _daemon.OnDisconnected += OnDisconnected;
                _daemon.OnError += OnError;
                _daemon.OnSSLClientAuthentication += OnSSLClientAuthentication;
                _daemon.OnSSLStatus += OnSSLStatus;

                // With implicit SSL the handshake starts right on connect. Clients must present a
                // certificate, and OnSSLClientAuthentication logs its details.
                _daemon.SSLStartMode = IpdaemonSSLStartModes.sslImplicit;
                _daemon.SSLAuthenticateClients = true;

                _daemon.Config("SSLSecurityFlags=0x80000003");

                _daemon.KeepAlive = true;
                _daemon.LocalPort = 8082;

                // Incoming text is split into messages at this marker. OnConnected copies it onto
                // each connection, and Send appends it after each outgoing message.
                _daemon.DefaultEOL = "[END_OF_MESSAGE]";
                _daemon.DefaultMaxLineLength = 1024 * 4; // 4 kb

                _daemon.DefaultTimeout = 60; // 1 minute
                _daemon.SSLCert = Context.CertificateProviderService.GetServerCertificate();

                Tools.LogDebug($"[SSLDaemonProvider]: Server certificate info {CertManager.CertificationManager.ToFullInfoString(_daemon.SSLCert)}");

                // No ComputerInfo from an earlier run remains once new connections arrive.
                Context.ComputersManagerService.Clear();

                _daemon.Config("MaxConnections=10000");
                _daemon.Config("InBufferSize=64000");

                // Set last, so connections are accepted only after the certificate, limits and
                // buffer size are in place.
                _daemon.Listening = true;
            }
            catch (nsoftware.IPWorks.IPWorksException e) when (e.Code == 223)
            {
                Tools.LogException(e);
                Tools.LogError(SSLDaemonService.DeleteCertificateManually, Tools.SkinProvider.LORDEMEXName, CertManager.CertificationManager.ToFullInfoString(Context.CertificateProviderService.GetServerCertificate()));
            }
            catch (Exception e)
            {
                Tools.LogException(e);
            }
        }

        /// <summary>
        /// Handle event to check computers status.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // don't check in case of executing check:
            if (_checkingComputersStatus)
                return;

            // The flag is cleared in finally, so an exception cannot block later ticks. Each
            // computer has its own try, so one failure does not skip the others.
            try
            {
                _checkingComputersStatus = true;

                // seek disconneted clients
                foreach (var computerInfo in Context.ComputersManagerService.Clients)
                {
                    try
                    {
                        if (computerInfo == null)
                            continue;

                        // Looks for a daemon connection whose ConnectionId equals the stored one.
                        // An empty result means the daemon no longer holds that connection.
                        var connectionId = GetClientIdbyComputerId(computerInfo.ConnectionId);
                        var isOnline = !string.IsNullOrEmpty(connectionId);
                        if (isOnline)
                        {
                            // A connection the daemon still holds counts as lost when
                            // PingSecondsAgo returns more than 3.
                            if (computerInfo.PingSecondsAgo() > 3) // sec
                            {
                                isOnline = false;
                            }
                        }

                        if (!isOnline)
                        {
                            Tools.LogDebug(Tools.GetString(SSLDaemonService.ComputerIsDisconnectionFromServer, computerInfo));
                            Context.ComputerInfoProviderService.UpdateComputerConnectionStatus(ConnectionStatus.Disconnected, computerInfo.ComputerId);
                            // A lost computer is marked Disconnected and removed from the manager,
                            // so later ticks no longer see it.
                            Context.ComputersManagerService.Remove(computerInfo);
                        }
                        else
                        {
                            // try to reactivate connection and check it
                            Tools.LogDebug(Tools.GetString(SSLDaemonService.CheckWhetherConnectionToComputerIsAlive, computerInfo));
                            // Computers still online are marked Connected again on every tick.
                            Context.ComputerInfoProviderService.UpdateComputerConnectionStatus(ConnectionStatus.Connected, computerInfo.ComputerId);

                            if (!string.IsNullOrEmpty(connectionId))
                            {
                                // send test message to show that connection is really established:
                                SendTestMessage(connectionId);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error log names the computer, so the failing entry can be found.
                        Tools.LogException(ex, SSLDaemonService.UpdateComputerConnectionError, computerInfo, Tools.SkinProvider.EAMName);
                    }
                }
            }
            finally
            {
                _checkingComputersStatus = false;
            }
        }

        /// <summary>
        /// Called when data is recieved
        /// </summary>
        private void OnDataIn(object sender, IpdaemonDataInEventArgs e)
        {
            try
            {
                // Data from a connection that has no ComputerInfo, such as one whose OnConnected
                // failed or that the timer removed, is only traced.
                var computerInfo = Context.ComputersManagerService.GetComputerInfoByConnectionId(e.ConnectionId);
                if (computerInfo != null)
                {
                    // Each fragment is converted and appended. The buffer is processed only when
                    // the daemon reports EOL, which means the marker was reached.
                    computerInfo.RecievedData += e.Text.Utf8ToUtf16();
                    computerInfo.RecieveTime = DateTime.Now;

                    if (e.EOL)
                    {
                        try
                        {
                            _incomeMessagesManager.ProcessIncomeMessage(computerInfo.RecievedData, computerInfo);
                        }
                        catch (Exception ex)
                        {
                            // The log includes the remote host and the whole buffered message, to
                            // help trace messages that could not be processed.
                            Tools.LogError(SSLDaemonService.DataInErrorProcess, _daemon.Connections[e.ConnectionId].RemoteHost, computerInfo.RecievedData, ex.ToString());
                        }
                        finally
                        {
                            // Cleared in finally, so a message that fails to process does not
                            // become the prefix of the next one.
                            computerInfo.RecievedData = "";
                        }
                    }
                }
                else
                {
                    Tools.LogTrace(SSLDaemonService.DataInComputerInfoWasNotFound, _daemon.Connections[e.ConnectionId].RemoteHost, e.Text);
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        /// <summary>
        /// Called on error
        /// </summary>
        private void OnError(object sender, IpdaemonErrorEventArgs e)
        {
            try
            {
                var computerInfo = Context.ComputersManagerService.GetComputerInfoByConnectionId(e.ConnectionId);
                if (computerInfo != null)
                {
                    // Uses the private LogDebug, so the entry is tied to the computer record when
                    // its id is known.
                    LogDebug(computerInfo, SSLDaemonService.SSLDaemonError, computerInfo.ComputerName, e.ErrorCode, e.Description);
                }
                else
                {
                    // Errors on connections that have no ComputerInfo are only traced, with the
                    // remote host as context.
                    Tools.LogTrace(SSLDaemonService.SSLDaemonError, _daemon.Connections[e.ConnectionId].RemoteHost, e.ErrorCode, e.Description);
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        private void OnDisconnected(object sender, IpdaemonDisconnectedEventArgs e)
        {
            try
            {
                var computerInfo = Context.ComputersManagerService.GetComputerInfoByConnectionId(e.ConnectionId);
                if (computerInfo != null)
                {
                    // The status is updated before the entry is removed, while its ComputerId is
                    // still at hand.
                    Context.ComputerInfoProviderService.UpdateComputerConnectionStatus(ConnectionStatus.Disconnected, computerInfo.ComputerId);
                    Context.ComputersManagerService.Remove(computerInfo);
                }

                // Logged for every disconnect, whether or not a ComputerInfo was found, together
                // with the daemon's connection count.
                Tools.LogDebug(SSLDaemonService.EAMClientDisconnected, _daemon.Connections[e.ConnectionId].RemoteHost, Tools.SkinProvider.EAMName,
                    e.StatusCode, e.Description, _daemon.Connections.Count);
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        private void OnConnected(object sender, IpdaemonConnectedEventArgs e)
        {
            try
            {
                // Data acceptance and the message marker are set for every connection, before the
                // status check.
                _daemon.Connections[e.ConnectionId].AcceptData = true;
                _daemon.Connections[e.ConnectionId].EOL = _daemon.DefaultEOL;

                // A nonzero status means the connection failed. No ComputerInfo is created, so
                // later data from it is only traced.
                if (e.StatusCode != 0)
                {
                    Tools.LogError(SSLDaemonService.EAMClientConnectionFailed, _daemon.Connections[e.ConnectionId].RemoteHost, Tools.SkinProvider.EAMName, e.StatusCode, e.Description);
                    return;
                }

                Tools.LogDebug(SSLDaemonService.EAMClientTryingConnect, _daemon.Connections[e.ConnectionId].RemoteHost, Tools.SkinProvider.EAMName);

                // Only the connection id, the remote IP and a receive time are known at this
                // point. The entry is added before the request below is sent to it.
                var computerInfo = new ComputerInfo
                {
                    ConnectionId = e.ConnectionId,
                    ComputerIp = _daemon.Connections[e.ConnectionId].RemoteHost,
                    RecieveTime = DateTime.Now
                };

                Context.ComputersManagerService.Add(computerInfo);

                Context.ClientProviderService.SendClientInfoRequest(computerInfo);
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        private void OnConnectionRequest(object sender, IpdaemonConnectionRequestEventArgs e)
        {
            try
            {
                // Accept is only logged here and is not changed by this handler.
                Tools.LogDebug($"[{e.Address}]: Request connection, Accept = : {e.Accept}");
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        private void OnSSLClientAuthentication(object sender, IpdaemonSSLClientAuthenticationEventArgs e)
        {
            try
            {
                Tools.LogDebug($"[{_daemon.Connections[e.ConnectionId].RemoteHost}]: Provide cert with " +
                               $"CertSubject='{e.CertSubject}', " +
                               $"CertIssuer='{e.CertIssuer}', " +
                               $"Status='{e.Status}', " +
                               $"Accept = '{e.Accept}', " +
                               $"Encoded = '{e.CertEncoded}'");
                // Logs the full certificate details, built from the encoded certificate bytes the
                // client sent.
                Tools.LogDebug(CertManager.CertificationManager.ToFullInfoString(new nsoftware.IPWorks.Certificate(e.CertEncodedB)).TrimStart());
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        private void OnSSLStatus(object sender, IpdaemonSSLStatusEventArgs e)
        {
            try
            {
                Tools.LogDebug($"[{_daemon.Connections[e.ConnectionId].RemoteHost}]: Message='{e.Message}'");
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        /// <summary>
        /// Sends the content and the end-of-message marker as two separate sends. An empty client
        /// id makes this a silent no-op. SendTime is set only after both sends return; if a send
        /// throws, the exception goes to the caller.
        /// </summary>
        private void Send(string clientId, string content)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                return;
            }

            _daemon.Send(clientId, Encoding.UTF8.GetBytes(content));
            _daemon.Send(clientId, Encoding.UTF8.GetBytes(_daemon.DefaultEOL));

            var computerInfo = Context.ComputersManagerService.GetComputerInfoByConnectionId(clientId);
            if (computerInfo != null)
            {
                computerInfo.SendTime = DateTime.Now;
            }
        }

        private void LogDebug(ComputerInfo computerInfo, LocalString message, params object[] args)
        {
            // For a non-negative ComputerId the computer record is fetched and passed to the log,
            // so the entry is tied to it; otherwise a plain entry is written.
            if (computerInfo != null && computerInfo.ComputerId >= 0)
            {
                var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
                Tools.LogDebug(computer, message, args);
            }
            else
            {
                Tools.LogDebug(message, args);
            }
        }

        private void SendTestMessage(string clientId)
        {
            try
            {
                // Send failures are logged only at debug level, naming the computer, or the raw
                // client id when no ComputerInfo matches.
                Send(clientId, "TEST");
            }
            catch (Exception ex)
            {
                var computerInfo = Context.ComputersManagerService.GetComputerInfoByConnectionId(clientId);
                Tools.LogDebug(SSLDaemonService.SendingPingMessage, computerInfo?.ComputerName ?? clientId, Tools.SkinProvider.EAMName);
                Tools.LogDebug(ex);
            }
        }

        private string GetClientIdbyComputerId(string connectionId)
        {
            // Matches the argument against each connection's ConnectionId and returns that entry's
            // key as a string. It returns null when nothing matches, because the default pair has
            // no key.
            return _daemon.Connections.FirstOrDefault(r => r.Value.ConnectionId == connectionId).Key?.ToString();
        }

        /// <summary>
        /// Start the service and initialize daemon.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            // The daemon is built before the timer and remote checks start, because the timer
            // looks up its connections.
            InitDaemon();

            _checkTimer.Enabled = true;

            _remoteAccesibleComputerService.Start();
        }

        /// <summary>
        /// Stop the service and destroy daemon.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                // The timer and the remote checks are stopped first, so they cannot update
                // statuses while everything is being reset.
                _checkTimer.Enabled = false;

                _remoteAccesibleComputerService.Stop();

                // Statuses are reset and the manager is cleared before listening stops, so no
                // connection is left marked as live.
                Context.ComputerInfoProviderService.ResetAllConnectionStatuses();
                Context.ComputersManagerService.Clear();

                if (_daemon.Listening)
                {
                    _daemon.Listening = false;
                }

                _daemon.Dispose();
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }

            // Set to null even when stopping or disposing threw, so a later OnStart always builds
            // a fresh daemon.
            _daemon = null;

            base.OnStop();
        }

        /// <summary>
        /// Nethod to send message to computer.
        /// </summary>
        /// <param name="computerInfo">Computer info with ETS information.</param>
        /// <param name="content">Message.</param>
        public void SendMessage(ComputerInfo computerInfo, string content)
        {
            try
            {
                var clientId = computerInfo.ConnectionId;
                // A ComputerInfo without a connection id cannot be reached, so only a debug
                // message is written.
                if (!string.IsNullOrEmpty(clientId))
                {
                    Send(clientId, content);
                }
                else
                {
                    // Any exception from the send is logged and not passed to the caller.
                    Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.MessageCanNotBeSendToComputer), computerInfo));
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
        }

        /// <summary>
        /// Request to be disconnected from computer.
        /// </summary>
        /// <param name="computerInfo"></param>
        public void Disconnect(ComputerInfo computerInfo)
        {
            Tools.LogDebug($"[{computerInfo}]: Request disconnection if connected");

            var connectionId = computerInfo.ConnectionId;
            if (!string.IsNullOrEmpty(connectionId))
            {
                try
                {
                    // Only asks the daemon to close the connection. The status update and removal
                    // happen when OnDisconnected fires.
                    _daemon.Disconnect(connectionId);
                }
                catch (Exception ex)
                {
                    Tools.LogDebug($"[{computerInfo}]: Exception during disconnection");
                    Tools.LogException(ex);
                }
            }
            else
            {
                Tools.LogDebug($"[{computerInfo}]: ConnectionId is absent");
            }
        }

        /// <summary>
        /// Request to be disconnected from computers.
        /// </summary>
        public void Disconnect(Computer computer)
        {
            Tools.LogDebug($"[{computer?.ToString() ?? "Unknown"}]: Request disconnection");

            if (computer == null)
                return;

            // The cache is invalidated before the connection lookup, even when no ComputerInfo is
            // found afterwards.
            Context.ComputerInfoProviderService.InvalidateCache(computer);

            // get computer info:
            var computerInfo = Context.ComputersManagerService.GetComputerInfoByComputerId(computer.ComputerId);
            if (computerInfo != null)
            {
                Disconnect(computerInfo);
            }
            else
            {
                Tools.LogDebug($"[{computer}]: ComputerInfo is absent");
            }
        }
    }
}
