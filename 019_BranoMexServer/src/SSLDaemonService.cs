/*
 * Runs a TLS TCP listener that managed client computers connect to, and exchanges framed XML
 * CommunicationMessage texts with each of them. Each accepted connection gets a ComputerInfo
 * record in _clientsCollection. When a connection opens, the server asks the client for
 * ClientInfo. The reply binds the record to a database Computer, and a computer that is not yet
 * authorized is then asked for an installation token. Incoming data is buffered per connection
 * until the end-of-message marker and then dispatched by message type, which saves status, logs,
 * infections, license and quick command results, and pushes settings and permissions back. A
 * 60-second timer drops records whose socket or traffic is gone and pings the rest. Public methods
 * let jobs send scan, license, quick and quarantine commands by ComputerId; OnStart must have run
 * first, because it creates _daemon.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Timers;
using BranoMex.Certification;
using BranoMex.Contracts;
using BranoMex.Contracts.QuickCommands;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Update;
using BranoMex.Interop;
using BranoMex.Localization;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.InfoMessage;
using BranoMex.Messages.Structures.LicenseMessage;
using BranoMex.Messages.Structures.QuickCommandMessage;
using BranoMex.Server.Localization;
using BranoMex.Server.QuarantineManagement;
using BranoMex.Server.QuickCommands;
using LogDebugString = BranoMex.Server.Localization.LogDebugString;
using BranoMex.Tasks.Localization;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Interop.Scan;
using BranoMex.Server.Entities;
using nsoftware.IPWorks;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Contracts.Quarantine;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.QuickCommands.Client;

namespace BranoMex.Server
{
    /// <summary>
    /// Owns the single Ipdaemon listener and the in-memory client list. Every lookup by ComputerId,
    /// ConnectionId or UserId is a linear FirstOrDefault over _clientsCollection. If two records
    /// share a key, only the one added first is ever used.
    /// </summary>
    [ServiceId(ServiceId.SSLDaemonService)]
    public sealed class SSLDaemonService : PublicService, ISSLDaemonService, IQuickCommandService, IQuarantineService
    {
        #region fields

        /// <summary>
        /// Created in InitDaemon and disposed, then set to null, in OnStop. It is null before the
        /// first start and after a stop, so sends and Connections lookups fail until the service
        /// starts again.
        /// </summary>
        private Ipdaemon _daemon;

        /// <summary>
        /// Fires every 60000 ms (60 s) on a thread-pool thread. It is enabled in OnStart after the
        /// daemon exists and disabled first in OnStop.
        /// </summary>
        private readonly Timer _checkTimer;

        /// <summary>
        /// Holds one record per accepted TLS connection. _daemon_OnConnected adds it, and
        /// ClientInfo later fills ComputerId, names and user. _daemon_OnDisconnected or the timer
        /// check removes it. Daemon events, the timer and Tools.Execute work all touch it. Loops
        /// that may remove items, or that run a long time, enumerate a ToArray snapshot.
        /// </summary>
        private readonly ObservableCollection<ComputerInfo> _clientsCollection;
        /// <summary>
        /// Receives the provider's status updater, the connected-id callback and the 30000 ms
        /// period, so it can track connectivity from outside this class.
        /// </summary>
        private readonly IRemoteAccesibleComputerService _remoteAccesibleComputerService;
        /// <summary>
        /// Caches quick command jobs by server job id. Answers from clients are recorded only for
        /// jobs still in this cache.
        /// </summary>
        private readonly IQuickCommandManager _quickCommandManager;
        /// <summary>
        /// Receives SendMessage as a delegate so that it writes to clients through this daemon.
        /// ProcessAnswer routes every quarantine answer type to it.
        /// </summary>
        private readonly IQuarantineManager _quarantineManager;
        private readonly ICertificationService _certificationService;
        /// <summary>
        /// Turns infection, blocked-host and behavior-blocker enum values into localized words for
        /// the infection log lines.
        /// </summary>
        private readonly ReportLocalizer _reportHelper;

        #endregion

        #region Private properties
        /// <summary>
        /// Read from Context on every access rather than cached, so it always reflects the current
        /// context.
        /// </summary>
        private ComputerInfoProvider ComputerProvider
        {
            get { return Context.ComputerInfoProvider; }
        }

        private UserInfoProvider UserInfoProvider
        {
            get { return Context.UserInfoProvider; }
        }

        /// <summary>
        /// Resolved from ServiceDispatcher on each access. It supplies and invalidates the
        /// per-computer installation token checked in LoadTokenInfoFromMessage.
        /// </summary>
        private IPackageProvider PackageProvider
        {
            get { return ServiceDispatcher.GetService<InstallationPackages.PackageProvider>(); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds collaborators and the timer. The socket is not opened until OnStart calls
        /// InitDaemon.
        /// </summary>
        public SSLDaemonService(ServerTools tools)
            : base(tools)
        {
            _clientsCollection = new ObservableCollection<ComputerInfo>();

            // 60000 ms between connection checks. AutoReset is left at its default, so the timer
            // keeps firing until disabled.
            _checkTimer = new Timer(60000);
            _checkTimer.Elapsed += _checkTimer_Elapsed;

            _certificationService = CertificationManager.CertificationService;

            // Passes method groups as callbacks, so the remote-access service reads the live
            // client list through GetConnectedComputersIDsList on its own 30000 ms schedule.
            _remoteAccesibleComputerService = new RemoteAccesibleComputerService(Context, ComputerProvider.UpdateComputerConnectionStatus,
                                                                                 GetConnectedComputersIDsList, CheckComputersOnlinePeriod);
            _quickCommandManager = new QuickCommandManager(Context.Tools);
            _reportHelper = new ReportLocalizer(tools);
            // SendMessage is passed as a delegate, so quarantine requests reuse the same framing
            // and error logging as the other sends.
            _quarantineManager = new QuarantineManager(tools, SendMessage);
        }

        #endregion

        #region Public methods
        /// <summary>
        /// The order matters. InitDaemon must create _daemon before the timer or the remote service
        /// can reach code that reads _daemon.Connections. If InitDaemon fails, it logs the
        /// exception and the timer still starts.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            InitDaemon();

            _checkTimer.Enabled = true;

            _remoteAccesibleComputerService.Start(0);
        }

        /// <summary>
        /// Every step runs inside one try block. A failure in any step skips the remaining steps
        /// there, but _daemon is still set to null and base.OnStop still runs.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                _checkTimer.Enabled = false;
                _remoteAccesibleComputerService.Stop();

                // Marks every computer as disconnected in the database before the in-memory list
                // is cleared, so no row is left in the Connected state once the records are gone.
                ComputerProvider.ResetAllConnectionStatuses();
                _clientsCollection.Clear();
                // Stops accepting new clients before the component is disposed.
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
            // Outside the try block, so the field is cleared even when disposal threw.
            _daemon = null;

            base.OnStop();
        }


        /// <summary>
        /// The handler is stored on the record and called from SaveLogInfo for log messages that
        /// carry a positive job id. If the computer has no record, nothing is stored and the caller
        /// is not told.
        /// </summary>
        public void AddScanHandler(long computerId, Func<LogInfo, long, long> scanHandler)
        {
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computerId);
            if (computerInfo != null)
            {
                computerInfo.OnScanMessageRecieved = scanHandler;
            }
        }

        /// <summary>
        /// Returns false when the computer has no live record. In that case a later
        /// ChangeLicenseResult from it would only be logged. Call this before
        /// SendChangeLicenseCommand so the reply finds the handler.
        /// </summary>
        public bool AddChangeLicenseResultHandler(Computer computer, Action<ChangeLicenseResult> processChangeLicenseResult)
        {
            var result = false;
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                computerInfo.OnChangeLisenseResultReceived = processChangeLicenseResult;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// After this, ChangeLicenseResult messages from the computer are only logged, and the
        /// license is no longer refreshed in ProcessChangeLisenceResults.
        /// </summary>
        public void RemoveChangeLicenseResultHandler(Computer computer)
        {
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                computerInfo.OnChangeLisenseResultReceived = null;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Used as a callback by the remote-access service. It returns an empty list when there are
        /// no clients. Records with a negative ComputerId are skipped: ids {5, -1, 7} give [5, 7].
        /// </summary>
        private IList<long> GetConnectedComputersIDsList()
        {
            if (_clientsCollection == null || !_clientsCollection.Any())
            {
                return new List<long>();
            }

            return _clientsCollection
                .Where(c => c.ComputerId >= 0)
                .Select(r => r.ComputerId)
                .ToList();
        }

        /// <summary>
        /// Runs on the timer thread over a ToArray snapshot, because disconnected records are
        /// removed inside the loop. A record counts as connected only while the daemon still has a
        /// connection with its ConnectionId and the PingSecondsAgo check passes. Each record has
        /// its own try/catch, so one failing database update does not stop the check for the
        /// others.
        /// </summary>
        private void CheckComputersConnectionStatus()
        {
            foreach (var clientData in _clientsCollection.ToArray())
            {
                try
                {
                    var clId = GetClientIdbyComputerId(clientData.ComputerId);
                    var isConnected = !string.IsNullOrEmpty(clId);

                    // A record whose last received data is older than the PingSecondsAgo threshold
                    // is treated as gone, even if its socket is still open.
                    if (isConnected && PingSecondsAgo(clientData) > 3)
                    {
                        isConnected = false;
                    }

                    // Before ClientInfo arrives the record has no ComputerName, so the IP address
                    // is used in the logs.
                    var computerDisplayName = string.IsNullOrEmpty(clientData.ComputerName)
                                                  ? clientData.ComputerIp
                                                  : clientData.ComputerName;
                    if (!isConnected)
                    {
                        // The database row is set to Disconnected and the record is dropped. Later
                        // data on that connection then reaches only the trace branch of
                        // _daemon_OnDataIn.
                        Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.ComputerIsDisconnectionFromServer), computerDisplayName));
                        ComputerProvider.UpdateComputerConnectionStatus(ConnectionStatus.Disconnected, clientData.ComputerId);
                        _clientsCollection.Remove(clientData);
                    }
                    else
                    {
                        Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.CheckWhetherConnectionToComputerIsAlive), computerDisplayName));
                        // Live records are written as Connected on every tick, which restores a
                        // row that another path had reset.
                        ComputerProvider.UpdateComputerConnectionStatus(ConnectionStatus.Connected, clientData.ComputerId);

                        if (!string.IsNullOrEmpty(clId))
                        {
                            // Sends the "TEST" ping. If the write fails, SendTestMessage logs the
                            // failure and this loop continues.
                            SendTestMessage(clId);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Tools.LogException(exception, Localization.SSLDaemonService.UpdateComputerConnectionError, exception.Message);
                }
            }
        }

        /// <summary>
        /// Measures the time since RecieveTime, which _daemon_OnDataIn and ProcessIncomeMessage
        /// refresh. A null record yields 0, so it is never judged stale.
        /// </summary>
        private long PingSecondsAgo(ComputerInfo clientData)
        {
            if (clientData != null)
            {
                return (DateTime.Now - clientData.RecieveTime).Minutes;
            }
            return 0;
        }

        /// <summary>
        /// Set while a check runs. A timer tick that fires during a long check returns at once
        /// instead of running a second check over the same list.
        /// </summary>
        private bool _checkingComputersStatus = false;

        /// <summary>
        /// Sent as the keep-alive ping by the timer check. Incoming text equal to it, ignoring
        /// case, is treated as a service message and is never parsed as XML.
        /// </summary>
        private const string TestMessage = "TEST";
        /// <summary>
        /// Handed to RemoteAccesibleComputerService as its polling period.
        /// </summary>
        private const int CheckComputersOnlinePeriod = 30000; // in milliseconds
        /// <summary>
        /// Limit used by SendTokenInfoRequest. The counter is compared before it is incremented, so
        /// starting from 0, eleven token requests are sent (counter values 0 to 10). The twelfth
        /// call, with counter 11, disconnects instead.
        /// </summary>
        private const int MaxUnauthorizedAttempts = 10;
        /// <summary>
        /// The Windows extended-length path prefix, removed from reported object paths by
        /// NormalizeInfectionPath.
        /// </summary>
        private const string UNCPrefix = @"\\?\";

        #region Event handlers

        /// <summary>
        /// The finally block clears the guard flag even when the check throws. Without it, one
        /// exception would stop all later checks.
        /// </summary>
        private void _checkTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_checkingComputersStatus)
                return;

            _checkingComputersStatus = true;

            try
            {
                CheckComputersConnectionStatus();
            }
            finally
            {
                _checkingComputersStatus = false;
            }
        }
        /// <summary>
        /// e.Text holds the client's UTF-8 bytes decoded with the local code page.
        /// Encoding.Default.GetBytes turns that text back into those bytes, and the conversion then
        /// decodes them as UTF-8. For example, a two-byte UTF-8 letter that arrived as two local
        /// characters comes out as one character again.
        /// </summary>
        private static string Utf8ToUtf16(string utf8String)
        {
            //First convert to raw bytes
            Byte[] rawBytes = Encoding.Default.GetBytes(utf8String);

            //Then convert to utf-16
            Byte[] utf16Bytes = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, rawBytes);

            //Get the char representation
            return Encoding.Unicode.GetString(utf16Bytes);
        }

        /// <summary>
        /// Handlers are attached and TLS, framing and limits are configured before Listening is set
        /// to true, so no connection can arrive before its events and settings are in place. Any
        /// failure is logged, and the daemon then does not listen, while the service still counts
        /// as started.
        /// </summary>
        private void InitDaemon()
        {
            try
            {
                // Clears connection statuses left in the database by a previous run before any new
                // client can be marked Connected.
                ComputerProvider.ResetAllConnectionStatuses();
                _daemon = new Ipdaemon();

                _daemon.OnConnected += _daemon_OnConnected;
                _daemon.OnConnectionRequest += _daemon_OnConnectionRequest;
                _daemon.OnDataIn += _daemon_OnDataIn;
                _daemon.OnDisconnected += _daemon_OnDisconnected;
                _daemon.OnError += _daemon_OnError;
                _daemon.OnSSLClientAuthentication += _daemon_OnSSLClientAuthentication;

                // Implicit mode starts the TLS handshake as soon as the TCP connection opens, and
                // the server presents SSLCert.
                _daemon.SSLStartMode = IpdaemonSSLStartModes.sslImplicit;
                _daemon.SSLAuthenticateClients = true;

                _daemon.Config("SSLSecurityFlags=0x80000003");
                _daemon.KeepAlive = true;
                _daemon.LocalPort = 8082;

                // This marker frames every message in both directions. Send writes it after each
                // payload, _daemon_OnConnected copies it onto each new connection, and
                // _daemon_OnDataIn treats e.EOL as the end of one message.
                _daemon.DefaultEOL = "[END_OF_MESSAGE]";
                // Data reaching this length without the marker is delivered in several DataIn
                // events with EOL false. _daemon_OnDataIn joins the pieces.
                _daemon.DefaultMaxLineLength = 4096;
                _daemon.DefaultTimeout = 60;

                // The server certificate comes from the certification manager. Clients must accept
                // it for the implicit TLS handshake to succeed.
                _daemon.SSLCert = _certificationService.ServerCertificate;

                // Removes records from an earlier run so that lookups cannot match connection ids
                // that no longer exist.
                _clientsCollection.Clear();

                _daemon.Config("MaxConnections=10000");
                _daemon.Config("InBufferSize=64000");
                // Opens port 8082. Exceptions from here up are caught below, so a port that is
                // already in use only produces a log entry.
                _daemon.Listening = true;
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        /// <summary>
        /// Appends each chunk to the record's RecievedData and refreshes RecieveTime. When the
        /// marker has been seen, the whole buffer is handed to ProcessIncomeMessage. For example, a
        /// long message arriving as three chunks is appended twice with EOL false and processed
        /// once, on the third chunk. Data from a connection without a record is only traced and
        /// dropped.
        /// </summary>
        private void _daemon_OnDataIn(object sender, IpdaemonDataInEventArgs e)
        {
            try
            {
                var computerInfo = GetComputerInfoByConnectionId(e.ConnectionId);
                if (computerInfo != null)
                {
                    //.Text uses local encoding and recomputed from maxLineSize param
                    computerInfo.RecievedData += Utf8ToUtf16(e.Text);
                    computerInfo.RecieveTime = DateTime.Now;

                    if (e.EOL)
                    {
                        try
                        {
                            // ProcessIncomeMessage copies the buffered text as its argument, so
                            // clearing the buffer afterwards does not affect processing that it
                            // has queued.
                            ProcessIncomeMessage(computerInfo.RecievedData, computerInfo);
                        }
                        catch (Exception exc)
                        {
                            Tools.LogError(Localization.SSLDaemonService.DataInErrorProcess, _daemon.Connections[e.ConnectionId].RemoteHost, computerInfo.RecievedData,
                                exc.ToString());
                        }
                        finally
                        {
                            // Runs in finally, so a message that fails to process does not remain
                            // in the buffer and corrupt the next one.
                            computerInfo.RecievedData = "";
                        }
                    }
                }
                else
                {
                    Tools.LogTrace(Localization.SSLDaemonService.DataInComputerInfoWasNotFound, _daemon.Connections[e.ConnectionId].RemoteHost, e.Text);
                }
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        /// <summary>
        /// Only logs the error against the computer, or against the remote host when no record
        /// exists. It changes no state; disconnection is left to OnDisconnected or the timer.
        /// </summary>
        private void _daemon_OnError(object sender, IpdaemonErrorEventArgs e)
        {
            try
            {
                var computerInfo = GetComputerInfoByConnectionId(e.ConnectionId);
                if (computerInfo != null)
                {
                    LogDebug(computerInfo, Localization.SSLDaemonService.SSLDaemonError, computerInfo.ComputerName, e.Description);
                }
                else
                {
                    Tools.LogTrace(Localization.SSLDaemonService.SSLDaemonError, _daemon.Connections[e.ConnectionId].RemoteHost + " + (computer was not found)",
                                   e.Description);
                }
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        /// <summary>
        /// UpdateConnectionStatus finds the record again by connection id, so it must run before
        /// Remove. In the other order, the lookup would fail and the database row would stay
        /// Connected.
        /// </summary>
        private void _daemon_OnDisconnected(object sender, IpdaemonDisconnectedEventArgs e)
        {
            try
            {
                var computerInfo = GetComputerInfoByConnectionId(e.ConnectionId);
                if (computerInfo != null)
                {
                    UpdateConnectionStatus(ConnectionStatus.Disconnected, computerInfo.ConnectionId);
                    _clientsCollection.Remove(computerInfo);
                }
                // The connection entry is still present in _daemon.Connections during this event,
                // so its remote host can be logged.
                Tools.LogDebug(Localization.SSLDaemonService.EAMClientDisconnected, _daemon.Connections[e.ConnectionId].RemoteHost, _daemon.Connections.Count);
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        /// <summary>
        /// AcceptData and the end-of-message marker are set on the connection first, so incoming
        /// data is delivered and framed. On a non-zero StatusCode no record is created and later
        /// data from the connection is only traced. On success, the new record starts with
        /// RecieveTime set to now, so the timer does not treat it as stale at once. The ClientInfo
        /// request starts the handshake handled in ProcessAnswer.
        /// </summary>
        private void _daemon_OnConnected(object sender, IpdaemonConnectedEventArgs e)
        {
            try
            {
                _daemon.Connections[e.ConnectionId].AcceptData = true;
                _daemon.Connections[e.ConnectionId].EOL = _daemon.DefaultEOL;
                if (e.StatusCode != 0)
                {
                    Tools.LogError(Localization.SSLDaemonService.EAMClientConnectionFailed, _daemon.Connections[e.ConnectionId].RemoteHost, e.Description);
                }
                else
                {
                    Tools.LogDebug(Localization.SSLDaemonService.EAMClientTryingConnect, _daemon.Connections[e.ConnectionId].RemoteHost);
                    var computerInfo = new ComputerInfo
                                           {
                                               ConnectionId = e.ConnectionId,
                                               ComputerIp = _daemon.Connections[e.ConnectionId].RemoteHost,
                                               RecieveTime = DateTime.Now
                                           };
                    _clientsCollection.Add(computerInfo);
                    SendClientInfoRequest(computerInfo);
                }
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        /// <summary>
        /// Only logs the request and the current pool size. It does not change whether the
        /// connection is accepted.
        /// </summary>
        private void _daemon_OnConnectionRequest(object sender, IpdaemonConnectionRequestEventArgs e)
        {
            try
            {
                Tools.LogDebug(string.Format("[{0}]: Request connection, pool: {1}", e.Address, _daemon.Connections.Count));
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        /// <summary>
        /// Logs the client certificate the daemon reports, together with the status and accept
        /// values it carries. Nothing is changed on e.
        /// </summary>
        private void _daemon_OnSSLClientAuthentication(object sender, IpdaemonSSLClientAuthenticationEventArgs e)
        {
            try
            {
                Tools.LogDebug(string.Format("[{0}]: Provide cert with CertSubject='{1}', CertIssuer='{2}', Status='{3}', Accept = '{4}', Encoded = '{5}'",
                                              _daemon.Connections[e.ConnectionId].RemoteHost,
                                              e.CertSubject, e.CertIssuer, e.Status, e.Accept, e.CertEncoded));
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        #endregion

        /// <summary>
        /// Asks the daemon to close the socket. The record is removed and the database row updated
        /// later, in _daemon_OnDisconnected. A record with no ConnectionId is only logged.
        /// </summary>
        private void DisconnectWhenConnected(ComputerInfo computerInfo)
        {
            Tools.LogDebug(string.Format("[{0}]: Request disconnection if connected", string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName));

            var connectionId = computerInfo.ConnectionId;
            if (!string.IsNullOrEmpty(connectionId))
            {
                try
                {
                    _daemon.Disconnect(connectionId);
                }
                catch (Exception ex)
                {
                    Tools.LogDebug(string.Format("[{0}]: Exception during disconnection", string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName));
                    Tools.LogException(ex);
                }
            }
            else
            {
                Tools.LogDebug(string.Format("[{0}]: ConnectionId is absent", string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName));
            }
        }

        /// <summary>
        /// A null computer is only logged. The cache entry is invalidated even when no live record
        /// exists, and only the first record with this ComputerId is disconnected.
        /// </summary>
        public void Disconnect(Computer computer)
        {
            Tools.LogDebug(string.Format("[{0}]: Request disconnection", computer?.ToString() ?? "Unknown"));

            if (computer != null)
            {
                Context.ComputerInfoProvider.InvalidateCache(computer);

                var computerInfo = _clientsCollection.FirstOrDefault(entry => entry.ComputerId == computer.ComputerId);
                if (computerInfo != null)
                {
                    DisconnectWhenConnected(computerInfo);
                }
                else
                {
                    Tools.LogDebug(string.Format("[{0}]: ComputerInfo is absent", computer));
                } 
            }
        }

        /// <summary>
        /// RecieveTime is refreshed again here because the timer check relies on it to keep the
        /// record alive. The closure runs through Tools.Execute, and the message is dispatched by
        /// MessageType to the answer, request or notification handler.
        /// </summary>
        private void ProcessIncomeMessage(string messageContent, ComputerInfo computerInfo)
        {
            if (computerInfo == null)
            {
                Tools.LogDebug(Tools.GetString(LogDebugString.ErrorProcessIncomeMessageComputerInfoIsNull));
                return;
            }

            computerInfo.RecieveTime = DateTime.Now;

            // Выполняем обработку сообщения в потоке с обработкой ошибок.
            Tools.Execute(() =>
                {
                    // A bare "TEST" is logged and discarded before CommunicationMessage parsing.
                    if (IsServiceMessage(messageContent))
                    {
                        Tools.LogDebug(LogDebugString.ServiceMessageProcessStart, messageContent);
                        return;
                    }

                    //  Новый протокол сетевого обмена.
                    var communicationMessage = CommunicationMessage.GetMessage(messageContent);

                    switch (communicationMessage.MessageType)
                    {
                        case MessageTypes.Answer:
                            ProcessAnswer(communicationMessage.ContentType, communicationMessage.BodyContent, computerInfo);
                            break;
                        case MessageTypes.Request:
                            // The user name is read before ProcessRequest can replace UserId. An
                            // EAMPermissionsInfo request without a request body then registers
                            // that earlier user again on this computer.
                            string oldUserParameter = null;
                            if (computerInfo.UserId > 0)
                            {
                                var user = UserInfoProvider.GetUser(computerInfo.UserId);
                                if (user != null)
                                {
                                    oldUserParameter = user.Name;
                                }
                            }

                            ProcessRequest(communicationMessage.ContentType, communicationMessage.BodyContent, computerInfo, oldUserParameter);
                            break;
                        case MessageTypes.None:
                            ProcessIncomeNoneMessage(communicationMessage.ContentType, communicationMessage.BodyContent, computerInfo);
                            break;
                        // Any other MessageType is logged with the name or IP of the computer and
                        // ignored.
                        default:
                            Tools.LogDebug(LogDebugString.UnknownMessageType,
                                           string.IsNullOrEmpty(computerInfo.ComputerName)
                                               ? computerInfo.ComputerIp
                                               : computerInfo.ComputerName);
                            break;
                    }
                });
        }

        /// <summary>
        /// The whole buffered message must equal "TEST", ignoring case: "test" matches, but "TEST "
        /// with a trailing space does not and is parsed as XML.
        /// </summary>
        private static bool IsServiceMessage(string incomeString)
        {
            return string.Equals(TestMessage, incomeString, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Handles replies to requests this server sent. The ClientInfo reply drives the handshake:
        /// ConnectComputerByInfo either authorizes the record or asks for a token. Only an
        /// authorized record goes on to a user refresh, token invalidation, a status request and a
        /// settings push. If a token request was sent instead, the same follow-up happens in the
        /// EamToken case once the token matches.
        /// </summary>
        private void ProcessAnswer(ContentTypes contentType, object bodyContentObject, ComputerInfo computerInfo)
        {
            var computerName = computerInfo.ComputerName;
            var computerIp = computerInfo.ComputerIp;
            LogDebug(computerInfo, Localization.SSLDaemonService.EAMProcessReceivedAnswer, string.IsNullOrEmpty(computerName) ? computerIp : computerName, contentType);

            switch (contentType)
            {
                case ContentTypes.ClientInfo:
                    ConnectComputerByInfo(bodyContentObject as ClientInfo, computerInfo);
                    // IsComputerConnected requires IsAuthorized, so a computer still waiting for
                    // its token skips this block.
                    if (IsComputerConnected(computerInfo.ComputerId))
                    {
                        var newClientInfo = bodyContentObject as ClientInfo;
                        UpdateClientUserUnfo(computerInfo, newClientInfo);

                        var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
                        PackageProvider.InvalidateToken(computer);

                        SendEamInfoRequest(computerInfo);
                        SendComputerGroupOrDefaultSettingsToClient(computerInfo);
                    }
                    break;
                case ContentTypes.ClientEamInfo:
                    SaveComputerEamInfo(bodyContentObject as ClientEAMInfo, computerInfo);
                    break;
                case ContentTypes.LogsInfo:
                    Tools.LogDebug(
                        string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: Logs",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName));
                    break;
                case ContentTypes.EAMPermissionsInfo:
                    Tools.LogDebug(
                        string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: EAMPermissionsInfo",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName));
                    break;
                // A matching token gives the same follow-up as an authorized ClientInfo reply. A
                // wrong or missing token logs an error and closes the connection.
                case ContentTypes.EamToken:
                    if (LoadTokenInfoFromMessage(bodyContentObject as TokenInfo, computerInfo))
                    {
                        SendEamInfoRequest(computerInfo);
                        SendComputerGroupOrDefaultSettingsToClient(computerInfo);
                    }
                    else
                    {
                        Tools.LogError(Localization.SSLDaemonService.ConnectionErrorComputerProvideInvalidToken, computerInfo.ComputerName, computerInfo.DomainName);
                        DisconnectWhenConnected(computerInfo);
                    }
                    break;
                case ContentTypes.ChangeLicenseResult:
                    ProcessChangeLisenceResults(computerInfo, bodyContentObject as ChangeLicenseResult);
                    break;
                case ContentTypes.QuickCommandAnswer:
                    ProcessQuickCommandAnswer(computerInfo, bodyContentObject as QuickCommandAnswer);
                    break;
                // All five quarantine answer types go to the quarantine manager, which holds the
                // pending quarantine requests.
                case ContentTypes.QuarantineList:
                case ContentTypes.QuarantineDeleteFile:
                case ContentTypes.QuarantineRestoreFile:
                case ContentTypes.QuarantineDeleteAll:
                case ContentTypes.QuarantineFalseDetectedFile:
                    _quarantineManager.ProcessQuarantineAnswers(computerInfo, contentType, bodyContentObject);
                    break;
                // Accepted with no action and without the "unknown" log entry.
                case ContentTypes.EAMSettingsInfo:
                    break;
                default:
                    Tools.LogDebug(
                        string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: unknown",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName));
                    break;
            }
        }

        /// <summary>
        /// Handles requests that the client sends. Settings requests get the computer's group
        /// settings. Permission requests first decide which user the computer reports and then send
        /// that user's permissions. EAMStatusInfo requests are accepted without a reply.
        /// </summary>
        private void ProcessRequest(ContentTypes contentType, object bodyContentObject, ComputerInfo computerInfo, string oldUserParameter)
        {
            LogDebug(computerInfo, Localization.SSLDaemonService.EAMIncomeRequest, computerInfo.ComputerName, contentType);
            switch (contentType)
            {
                case ContentTypes.EAMSettingsInfo:
                    SendComputerGroupOrDefaultSettingsToClient(computerInfo);
                    break;
                case ContentTypes.EAMPermissionsInfo:

                    var requestInfo = bodyContentObject as EAMPermissionsInfoRequest;
                    if (requestInfo != null)
                    {
                        string userName = requestInfo.UserName;
                        if (!string.IsNullOrEmpty(userName))
                        {
                            // Keeps only the part after the first backslash: "DOMAIN\jdoe" becomes
                            // "jdoe", and "A\B\C" becomes "B".
                            if (userName.Contains("\\"))
                            {
                                userName = userName.Split('\\')[1];
                            }
                            // Creates the user row when it does not exist, so every named user
                            // reported in a permission request ends up with a UserId.
                            var dbUser = UserInfoProvider.GetOrAddUser(userName, requestInfo.DomainName, requestInfo.HostName, requestInfo.IsAdmin,
                                                                       requestInfo.IsDomain);
                            computerInfo.UserId = dbUser.UserId;
                        }
                    }
                    else
                    {
                        var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
                        if (computer != null && !string.IsNullOrEmpty(oldUserParameter))
                        {
                            var user = UserInfoProvider.GetOrAddUser(oldUserParameter, computerInfo.DomainName, computerInfo.ComputerName,
                                                                     computer.IsDomain, false);
                            computerInfo.UserId = user.UserId;
                        }
                    }

                    // Sent in every branch. When no user could be resolved,
                    // SendPermissionsToClient uses the default user group.
                    SendPermissionsToClient(computerInfo);

                    break;
                case ContentTypes.EAMStatusInfo:
                    break;
            }
        }

        /// <summary>
        /// Handles notifications the client sends on its own: status, status details, logs, user
        /// changes and license results. ClientInfo here updates user data only for an authorized
        /// record, whereas the ClientInfo answer path also binds the computer.
        /// </summary>
        private void ProcessIncomeNoneMessage(ContentTypes contentType, object bodyContentObject, ComputerInfo computerInfo)
        {
            switch (contentType)
            {
                case ContentTypes.StatusInfo:
                    var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
                    // The StatusInfo body is passed with an as-cast, so a body of another type
                    // reaches SaveEamStatusInfo as null.
                    ComputerProvider.SaveEamStatusInfo(computer, bodyContentObject as StatusInfo);
                    break;
                case ContentTypes.ClientEamInfo:
                    SaveComputerEamInfo(bodyContentObject as ClientEAMInfo, computerInfo);
                    break;
                case ContentTypes.LogsInfo:
                    SaveLogInfo(computerInfo, bodyContentObject as LogInfo);
                    break;
                case ContentTypes.ClientInfo:
                    if (IsComputerConnected(computerInfo.ComputerId))
                    {
                        var newClientInfo = bodyContentObject as ClientInfo;
                        UpdateClientUserUnfo(computerInfo, newClientInfo);
                    }
                    break;
                case ContentTypes.ChangeLicenseResult:
                    ProcessChangeLisenceResults(computerInfo, bodyContentObject as ChangeLicenseResult);
                    break;
                default:
                    Tools.LogDebug(
                        string.Format("'{0}': ProcessIncomeNoneMessage UNEXPECTED MESSAGE RECEIVED: unknown",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName));
                    break;
            }

        }

        /// <summary>
        /// An Unknown status is turned into AVMLicense before the registered handler sees it. The
        /// license row is refreshed only when a handler was registered through
        /// AddChangeLicenseResultHandler; otherwise the result is only logged.
        /// </summary>
        private void ProcessChangeLisenceResults(ComputerInfo computerInfo, ChangeLicenseResult changeLicenseResult)
        {
            Tools.LogDebug(
                        string.Format("'{0}': ProcessChangeLisenceResults -> Change license answer type {1}, subtype {2} ",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName, changeLicenseResult.ResultType, changeLicenseResult.StatusType));

            if (changeLicenseResult.StatusType == LicenseInfoSubType.Unknown)
            {
                changeLicenseResult.StatusType = LicenseInfoSubType.AVMLicense;
            }

            var licenseProcessor = computerInfo.OnChangeLisenseResultReceived;
            if (licenseProcessor != null)
            {
                licenseProcessor(changeLicenseResult);
                Context.LicenseProvider.UpdateIfExistLicenseImmediatelly(changeLicenseResult.LicenseKey);
            }
            else
            {
                Tools.LogDebug(
                        string.Format("'{0}': ProcessChangeLisenceResults -> Job does not register handler to change license",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName));
            }

        }

        /// <summary>
        /// Stores the answer only if QuickCommandManager still caches its ServerJobId, so an answer
        /// to an unknown job is dropped. A status request follows in both cases.
        /// </summary>
        private void ProcessQuickCommandAnswer(ComputerInfo computerInfo, QuickCommandAnswer changeLicenseResult)
        {
            Tools.LogDebug(
                        string.Format("'{0}': ProcessQuickCommandAnswer -> QuickCommand answer type {1}, result {2} ",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName, changeLicenseResult.CommandType, changeLicenseResult.Result));

            if (_quickCommandManager.IsJobExistInCache(changeLicenseResult.ServerJobId))
            {
                _quickCommandManager.AddCommandResult(changeLicenseResult);
            }
            else
            {
                Tools.LogDebug(
                        string.Format("'{0}': ProcessQuickCommandAnswer -> Job is not registered",
                                      string.IsNullOrEmpty(computerInfo.ComputerName)
                                          ? computerInfo.ComputerIp
                                          : computerInfo.ComputerName));
            }

            // Requests fresh status whether or not the job was known, so the stored status
            // reflects what the command changed.
            SendEamInfoRequest(computerInfo);
        }

        #endregion

        #region Communicate methods

        /// <summary>
        /// Returns at once; the sends run later through Tools.Execute inside a SystemDbExecutor
        /// scope. With a group, only its member computers that have a live record get the settings.
        /// With null, every record in a snapshot of the list gets the settings of its own group, or
        /// the default group.
        /// </summary>
        public void SendGroupSettingsOnline(ComputerGroup computerGroup = null)
        {
            if (computerGroup != null)
            {
                Tools.LogDebug(Localization.SSLDaemonService.EAMComputerGroupStartUpdate, computerGroup.Name);
            }
            else
            {
                Tools.LogDebug(Localization.SSLDaemonService.EAMAllComputerGroupsStartUpdate);
            }

            Tools.Execute(() =>
                {
                    SystemDbExecutor.Execute(executor =>
                        {
                            if (computerGroup != null)
                            {
                                var computers = Context.DalManager.DalService.GetComputers(computerGroup);
                                foreach (var computer in computers)
                                {
                                    var computerInfo = _clientsCollection.FirstOrDefault(n => n.ComputerId == computer.ComputerId);
                                    if (computerInfo != null)
                                    {
                                        SendComputerGroupOrDefaultSettingsToClient(computerInfo);
                                    }
                                }
                                Tools.LogDebug(Localization.SSLDaemonService.EAMComputerGroupFinishUpdate, computerGroup.Name);
                            }
                            else
                            {
                                foreach (var c in _clientsCollection.ToArray())
                                {
                                    SendComputerGroupOrDefaultSettingsToClient(c);
                                }
                                Tools.LogDebug(Localization.SSLDaemonService.EAMAllComputerGroupsFinishUpdate);
                            }
                        });
                });
        }

        /// <summary>
        /// Runs synchronously. For each user in the group, only the first record with that UserId
        /// is updated. The two built-in computer user groups also get the settings message first,
        /// because SendComputerGroupSettings carries the permission levels for those two groups.
        /// With a null group, every record gets its permissions and no settings.
        /// </summary>
        public void SendUserGroupPermissionsOnline(UserGroup userGroup)
        {
            if (userGroup != null)
            {
                Tools.LogDebug(Localization.SSLDaemonService.UserGroupsPermissionsStartUpdate, userGroup.Name);
            }
            else
            {
                Tools.LogDebug(Localization.SSLDaemonService.AllUserGroupsPermissionsStartUpdate);
            }

            if (userGroup != null)
            {
                var users = UserInfoProvider.GetUsers(userGroup);

                foreach (var user in users)
                {
                    var computerInfo = _clientsCollection.FirstOrDefault(c => c.UserId == user.UserId);
                    if (computerInfo != null)
                    {
                        if (userGroup.UserGroupId == UserGroupProvider.ComputerGroupAdministratorId ||
                            userGroup.UserGroupId == UserGroupProvider.ComputerGroupUserId)
                        {
                            SendComputerGroupOrDefaultSettingsToClient(computerInfo);
                        }
                        SendPermissionsToClient(computerInfo);
                    }
                }
                Tools.LogDebug(Localization.SSLDaemonService.UserGroupsPermissionsFinishUpdate, userGroup.Name);
            }
            else
            {
                foreach (var c in _clientsCollection.ToArray())
                {
                    SendPermissionsToClient(c);
                }
                Tools.LogDebug(Localization.SSLDaemonService.AllUserGroupsPermissionsStartUpdate);
            }
        }

        /// <summary>
        /// A null user is ignored. After the permissions, a ClientInfo request goes out, and its
        /// reply runs the ProcessAnswer path again, which refreshes user data and resends the
        /// settings.
        /// </summary>
        public void SendUserPermissionsOnline(User user)
        {
            if (user == null)
            {
                return;
            }

            var computerInfo = _clientsCollection.FirstOrDefault(c => c.UserId == user.UserId);
            if (computerInfo != null)
            {
                SendPermissionsToClient(computerInfo);
                SendClientInfoRequest(computerInfo);
            }
        }

        /// <summary>
        /// Binds a connection to a database computer. The record's ComputerId is tried first, then
        /// the domain and computer name from ClientInfo, and a computer found by name claims this
        /// record. An unauthorized computer is sent a token request. An authorized one is marked
        /// connected in memory and in the database. An unknown computer is logged and disconnected.
        /// A null ClientInfo only logs a warning and leaves the record unbound.
        /// </summary>
        private void ConnectComputerByInfo(ClientInfo clientInfo, ComputerInfo computerInfo)
        {
            if (clientInfo == null)
            {
                LogWarning(computerInfo, Localization.SSLDaemonService.UndefinedEAMComputerInfo, computerInfo.ComputerName, computerInfo.ComputerIp);
                return;
            }
            Tools.LogDebug(Tools.GetString(LogDebugString.ClientInfoWasProvided), clientInfo.ComputerName, clientInfo.DomainName,
                           clientInfo.UserName, clientInfo.UniqueName);

            var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
            if (computer == null)
            {
                // Захват аккаунта
                computer = ComputerProvider.GetComputer(clientInfo.DomainName, clientInfo.ComputerName);
                if (computer != null)
                {
                    ComputerProvider.UpdateComputer(computer);
                    computerInfo.ComputerId = computer.ComputerId;
                }
            }

            // AddOrUpdateUser reads computerInfo.ComputerName, which is assigned on the lines
            // below, so the user lookup here sees the record's previous name.
            AddOrUpdateUser(computerInfo, clientInfo);

            computerInfo.ComputerName = clientInfo.ComputerName;
            computerInfo.DomainName = clientInfo.DomainName;

            if (computer != null)
            {
                computerInfo.ComputerId = computer.ComputerId;
                // The license key reported by the client is written onto the computer row on every
                // ClientInfo reply.
                computer.License = clientInfo.LicenseKey;
                ComputerProvider.UpdateComputer(computer);
            }

            if (computer != null && computer.IsAuthorized == false)
            {
                // The token reply comes back as an EamToken answer and is checked in
                // LoadTokenInfoFromMessage. Each call here counts as one attempt against
                // MaxUnauthorizedAttempts.
                SendTokenInfoRequest(computerInfo);
            }
            else if (computer != null)
            {
                computerInfo.IsAuthorized = true;

                ComputerProvider.ConnectComputer(computer);
                LogDebug(computerInfo, Localization.SSLDaemonService.EAMClientConnected, computerInfo.ComputerName);
            }
            else
            {
                //  Неизвестный компьютер - "захват компьютера"
                Tools.LogError(Localization.SSLDaemonService.ConnectionErrorComputerNotFound, clientInfo.ComputerName, clientInfo.DomainName);
                DisconnectWhenConnected(computerInfo);
            }
        }

        /// <summary>
        /// Looks up the record by connection id. If the record was already removed, for example by
        /// the timer check, nothing is written.
        /// </summary>
        private void UpdateConnectionStatus(ConnectionStatus connectionStatus, string connectionId)
        {
            var computerInfo = GetComputerInfoByConnectionId(connectionId);
            if (computerInfo != null)
            {
                ComputerProvider.UpdateComputerConnectionStatus(connectionStatus, computerInfo.ComputerId);
            }
        }

        /// <summary>
        /// Merges a client status report into the stored info row and saves it. The license key and
        /// the last user and group are overwritten only when the new value is non-empty, so an
        /// empty report keeps the old values. A non-empty key is also added to the license table if
        /// missing, and the computer's cache entry is invalidated at the end. A null report is only
        /// logged.
        /// </summary>
        private void SaveComputerEamInfo(ClientEAMInfo clientEamInfo, ComputerInfo computerInfo)
        {
            if (clientEamInfo == null)
            {
                var computerName = computerInfo != null ? computerInfo.ComputerName : "Unknown";
                var computerIp = computerInfo != null ? computerInfo.ComputerIp : "Unknown";
                Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.LoadComputerEamInfoFromMessageClientEAMInfoIsNull),
                                            string.IsNullOrEmpty(computerName) ? computerIp : computerName,computerName ));
                return;
            }


            LogDebug(computerInfo, Localization.SSLDaemonService.EAMGetEAMInfo, computerInfo.ComputerName);
            var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
            var eamInfo = ComputerProvider.GetEAMInfo(computer);

            if (!string.IsNullOrEmpty(clientEamInfo.LicenseKey))
            {
                eamInfo.License = clientEamInfo.LicenseKey;
            }

            eamInfo.EAMInstalled = clientEamInfo.EAMInstalled;
            eamInfo.LicenseStatus = clientEamInfo.LicenseStatus;
            if (eamInfo.LastLicenseUpdateStatus == LicenseInfoSubType.Unknown)
            {
                eamInfo.LastLicenseUpdateStatus = LicenseInfoSubType.AVMLicense;
            }

            eamInfo.LastLicenseUpdateStatus = clientEamInfo.LastLicenseUpdateStatus;
            eamInfo.ExpiredDate = clientEamInfo.ExpiredDate;
            eamInfo.AutomaticUpdates = clientEamInfo.AutomaticUpdates;
            eamInfo.BehaviorBlocker = clientEamInfo.BehaviorBlocker;
            eamInfo.FileGuard = clientEamInfo.FileGuard;
            eamInfo.LastMalwareDetection = clientEamInfo.LastMalwareDetection;
            eamInfo.LastScan = clientEamInfo.LastScan;
            eamInfo.SurfProtection = clientEamInfo.SurfProtection;
            eamInfo.UpToDate = clientEamInfo.UpToDate;
            eamInfo.Version = clientEamInfo.Version;
            eamInfo.OperationSystem = computerInfo.OperationSystem;
            eamInfo.IP = computerInfo.ComputerIp;

            var userName = GetUserName(computerInfo);
            if (!string.IsNullOrWhiteSpace(userName))
            {
                eamInfo.LastUser = userName;
            }

            var userGroupName = GetUserGroupName(computerInfo);
            if (!string.IsNullOrWhiteSpace(userGroupName))
            {
                eamInfo.LastUserGroup = userGroupName;
            }

            // Stored in UTC. The client-supplied times below are copied unchanged.
            eamInfo.LastConnected = DateTime.UtcNow;
            eamInfo.LastUpdate = clientEamInfo.LastUpdate;
            eamInfo.SettingsChanged = clientEamInfo.SettingsChanged;
            eamInfo.ScanRequired = clientEamInfo.ScanRequired;

            ComputerProvider.SaveEamInfo(ComputerProvider.GetComputerById(computerInfo.ComputerId), eamInfo);
            if (!string.IsNullOrEmpty(clientEamInfo.LicenseKey)) //Register license in database
            {
                // Registers the key with the license type reported by the client, after the info
                // row has been saved.
                Context.LicenseProvider.AddIfNotExistLicense(eamInfo.License, clientEamInfo.LicenseType);
            }
            Context.ComputerInfoProvider.InvalidateCache(computer);
        }

        /// <summary>
        /// Authorizes a computer when the token it reports equals, ignoring case, the installation
        /// token stored for it. On a match, the computer row and the record are marked authorized,
        /// the token is invalidated, the license is refreshed and the attempt counter is reset to
        /// 0. Without a stored token, or on a mismatch, the method returns false and changes
        /// nothing.
        /// </summary>
        private bool LoadTokenInfoFromMessage(TokenInfo tokenInfo, ComputerInfo computerInfo)
        {
            var result = false;
            var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
            var token = PackageProvider.GetToken(computer);
            if (token != null && string.Equals(token.Token, tokenInfo.Token, StringComparison.InvariantCultureIgnoreCase))
            {
                computer.IsAuthorized = true;
                computerInfo.IsAuthorized = true;
                ComputerProvider.UpdateComputer(computer);
                PackageProvider.InvalidateToken(computer);
                Context.LicenseProvider.UpdateIfExistLicenseImmediatelly(computer.License);
                result = true;
                computerInfo.NumberAttepmts = 0;
            }
            return result;
        }

        /// <summary>
        /// Removes a leading "\\?\" only: "\\?\C:\a.exe" becomes "C:\a.exe", and any other path is
        /// returned unchanged.
        /// </summary>
        private static string NormalizeInfectionPath(string path)
        {
            if (!path.StartsWith(UNCPrefix))
                return path;
            else
                return path.Substring(UNCPrefix.Length);
        }

        /// <summary>
        /// Saves one detection and then logs and notifies about the row returned by SaveInfection.
        /// The user is the one named in the log message, or else the computer's stored LastUser, or
        /// else an empty string. Any failure is logged against the computer and not rethrown, so
        /// SaveLogInfo continues.
        /// </summary>
        private void ProcessInfection(InfectionInfo infectionInfo, Computer computer, string userName)
        {
            try
            {
                var infectedName = infectionInfo.Name;
                var infectionPath = NormalizeInfectionPath(infectionInfo.ObjectName);
                var userNameString = string.Empty;

                if (!string.IsNullOrEmpty(userName))
                {
                    userNameString = userName;
                }
                else
                {
                    var eamInfo = ComputerProvider.GetEAMInfo(computer);
                    if (eamInfo != null)
                    {
                        userNameString = eamInfo.LastUser ?? string.Empty;
                    }
                }

                var infection = new Infection
                {
                    Data = infectionPath,
                    Name = infectedName,
                    Risk = (Risk) infectionInfo.Risk,
                    Type = (InfectionType7) infectionInfo.Type,
                    IsQuarantined = infectionInfo.IsQuarantined,
                    IsDeleted = infectionInfo.IsDeleted,
                    ActionTime = infectionInfo.FoundTime,
                    User = userNameString,
                    UID = infectionInfo.UID
                };

                var saved = ComputerProvider.SaveInfection(infection, computer);

                Context.JobDispatcher.Tools.LogInfection(computer, Localization.SSLDaemonService.InfectionFound,
                                                         _reportHelper.GetLocalizedString(saved.IsDeleted, saved.IsQuarantined).ToLower(),
                                                         saved.Name ?? string.Empty, _reportHelper.GetLocalizedString(saved.Type), saved.Data ?? string.Empty,
                                                         saved.User ?? string.Empty);
                Context.NotificationProvider.SendImmediateInfectionNotifications(saved, computer);
            }
            catch (Exception exception)
            {
                Context.JobDispatcher.Tools.LogException(computer, exception, ScanTask.InfectionHandlerError, computer);
            }
        }

        /// <summary>
        /// A null success means an update has started: Started gets the time and ActionTime gets
        /// DateTime.MinValue. True or false means it finished: ActionTime gets the time and Started
        /// gets MinValue. For example, (null, 10:00) gives Started 10:00, and (true, 10:05) gives
        /// ActionTime 10:05 with Success true.
        /// </summary>
        private void InnerEamUpdateHandler(bool? success, DateTime time, Computer computer)
        {
            try
            {
                var info = new EamUpdateInfo
                {
                    ActionTime = success != null ? time : DateTime.MinValue,
                    Started = success == null ? time : DateTime.MinValue,
                    Success = success
                };

                ComputerProvider.SaveEamUpdateInfo(info, computer);
            }
            catch (Exception exception)
            {
                Context.JobDispatcher.Tools.LogException(computer, exception, ScanTask.InfectionHandlerError, computer);
            }

        }

        /// <summary>
        /// Saves a blocked-host event the same way ProcessInfection saves a detection. Type and
        /// Event are converted from the client's numeric values by the HexTo extension methods, and
        /// failures are logged against the computer.
        /// </summary>
        private void InnerBlockedHostInfoHandler(BlockedHostInfo blockedHostInfo, Computer computer, string userName)
        {
            try
            {
                string infectionPath = NormalizeInfectionPath(blockedHostInfo.ObjectName);
                string userNameString = string.Empty;

                if (!string.IsNullOrEmpty(userName))
                {
                    userNameString = userName;
                }
                else
                {
                    var eamInfo = ComputerProvider.GetEAMInfo(computer);
                    if (eamInfo != null)
                    {
                        userNameString = eamInfo.LastUser ?? string.Empty;
                    }
                }

                var blockedHost = new BlockedHost
                {
                    Data = infectionPath,
                    Name = blockedHostInfo.HostName,
                    Type = ((int) blockedHostInfo.Type).HexToBlockedHostType(),
                    ActionTime = blockedHostInfo.FoundTime,
                    Event = blockedHostInfo.Event.HexToMalwareEvent(),
                    User = userNameString,
                };

                var saved = ComputerProvider.SaveBlockedHost(blockedHost, computer);

                Context.JobDispatcher.Tools.LogInfection(computer, Localization.SSLDaemonService.BlockedHostFound,
                                                         _reportHelper.GetLocalizedString(saved.Event).ToLower(),
                                                         saved.Name ?? string.Empty, _reportHelper.GetLocalizedString(saved.Type), saved.Data ?? string.Empty,
                                                         saved.User ?? string.Empty);
                Context.NotificationProvider.SendImmediateInfectionNotifications(saved, computer);
            }
            catch (Exception exception)
            {
                Context.JobDispatcher.Tools.LogException(computer, exception, ScanTask.InfectionHandlerError, computer);
            }
        }

        /// <summary>
        /// Saves a behavior-blocker event. It has no Name, so the log line gets one argument fewer
        /// than the detection and blocked-host entries. Failures are logged and not rethrown.
        /// </summary>
        private void InnerBehaviorBlockerHandler(BehaviorBlockerInfo behaviorBlockerInfo, Computer computer, string userName)
        {
            try
            {
                var infectionPath = NormalizeInfectionPath(behaviorBlockerInfo.ObjectName);

                var userNameString = string.Empty;
                if (!string.IsNullOrEmpty(userName))
                {
                    userNameString = userName;
                }
                else
                {
                    var eamInfo = ComputerProvider.GetEAMInfo(computer);
                    if (eamInfo != null)
                    {
                        userNameString = eamInfo.LastUser ?? string.Empty;
                    }
                }

                var behaviorBlocker = new BehaviorBlocker()
                {
                    Data = infectionPath,
                    Type = (BehaviorBlockerType) behaviorBlockerInfo.Type,
                    ActionTime = behaviorBlockerInfo.FoundTime,
                    Event = behaviorBlockerInfo.Event.HexToMalwareEvent(),
                    User = userNameString,
                };

                var saved = ComputerProvider.SaveBehaviorBlocker(behaviorBlocker, computer);

                Context.JobDispatcher.Tools.LogInfection(computer, Localization.SSLDaemonService.BehaviorBlockerFound,
                                                         _reportHelper.GetLocalizedString(saved.Event).ToLower(), 
                                                         _reportHelper.GetLocalizedString(saved.Type), saved.Data ?? string.Empty,
                                                         saved.User ?? string.Empty);
                Context.NotificationProvider.SendImmediateInfectionNotifications(saved, computer);
            }
            catch (Exception exception)
            {
                Context.JobDispatcher.Tools.LogException(computer, exception, ScanTask.InfectionHandlerError, computer);
            }
        }

        /// <summary>
        /// Builds and sends the permission list asynchronously inside a SystemDbExecutor scope. A
        /// record with no known user gets the default user group. Policies are sorted by FullName
        /// and then grouped by RuleTypeName, and GroupBy keeps that sorted order. Each item is
        /// named "RuleType.RuleName", for example "Usb" and "Read" give "Usb.Read".
        /// </summary>
        private void SendPermissionsToClient(ComputerInfo computerInfo)
        {
                var clientPermissionsInfo = new ComputerPermissionsInfo();
                Tools.Execute(() => SystemDbExecutor.Execute(_ =>
                    {
                        var user = UserInfoProvider.GetUser(computerInfo.UserId);

                        UserGroup userGroup;
                        if (user == null)
                        {
                            userGroup = UserInfoProvider.GetDefaultUserGroup();
                        }
                        else
                        {
                            userGroup = UserInfoProvider.GetUserGroup(user);
                        }

                        var policies = UserInfoProvider.GetUserGroupFilledPolicies(userGroup);
                        policies.Sort((x, y) => string.Compare(x.FullName, y.FullName, StringComparison.InvariantCultureIgnoreCase));

                        foreach (var myPolicy in policies.GroupBy(s => s.RuleTypeName, (s) => s))
                        {
                            foreach (var item in myPolicy)
                            {
                                clientPermissionsInfo.Items.Add(new PolicyItem { Name = myPolicy.Key + "." + item.RuleName, Allowed = item.Allowed.Value });
                            }
                        }

                        // Users in the two built-in computer groups get the OwnGroup level. Any
                        // other user gets the level looked up for that user.
                        if (userGroup.UserGroupId == UserGroupProvider.ComputerGroupAdministratorId ||
                            userGroup.UserGroupId == UserGroupProvider.ComputerGroupUserId)
                        {
                            clientPermissionsInfo.Level = UserGroupAccessLevelType.OwnGroup;
                        }
                        else
                        {
                            clientPermissionsInfo.Level = UserInfoProvider.GetPermissionLevel(user);
                        }

                        // The message carries the user's name, or an empty string when no user was
                        // found.
                        var message = new CommunicationMessage(MessageTypes.Answer, ContentTypes.EAMPermissionsInfo, clientPermissionsInfo, user == null ? "" : user.Name);
                        Tools.LogDebug(message.GetXml(), Localization.SSLDaemonService.EAMPermissionsSend, computerInfo.ComputerName);
                        SendMessage(computerInfo, message.GetXml());                        
                    }));
        }

        /// <summary>
        /// Uses the computer's own group, or the default group when it has none. Nothing is sent
        /// when neither exists. A record not yet bound to a computer row is only logged.
        /// </summary>
        private void SendComputerGroupOrDefaultSettingsToClient(ComputerInfo computerInfo)
        {
            var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
            if (computer != null)
            {
                var computerGroup = ComputerProvider.GetComputerGroup(computer);
                if (computerGroup == null)
                {
                    computerGroup = ComputerProvider.GetDefaultComputerGroup();
                }

                if(computerGroup != null)
                    SendComputerGroupSettings(computerInfo, computerGroup); 
            }
            else
            {
                Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.SSLDaemonServiceSendComputerGroupOrDefaultSettingsToClientComputerCanNotBeFound),
                                             string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName));
            }
        }

        /// <summary>
        /// Builds the settings from the group's filled data entry and adds the default permission
        /// levels for the two built-in computer groups. It sends them as a Notification, so no
        /// reply is expected. Exceptions are logged and not rethrown.
        /// </summary>
        private void SendComputerGroupSettings(ComputerInfo computerInfo, ComputerGroup computerGroup)
        {
            try
            {
                var computerSettings = new EAMSettingsInfo(ComputerProvider.GetComputerGroupFilledDataEntry(computerGroup));
                computerSettings.DefaultPermissions.DefaultForAdmins = UserInfoProvider.GetPermissionLevel(UserGroupProvider.ComputerGroupAdministratorId);
                computerSettings.DefaultPermissions.DefaultForUsers = UserInfoProvider.GetPermissionLevel(UserGroupProvider.ComputerGroupUserId);
                var message = new CommunicationMessage(MessageTypes.Notification, ContentTypes.EAMSettingsInfo, computerSettings);
                Tools.LogDebug(message.GetXml(), Localization.SSLDaemonService.EAMSettingsSend, computerInfo.ComputerName);
                SendMessage(computerInfo, message.GetXml());
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }
        #endregion

        #region Message Send

        /// <summary>
        /// All outgoing messages pass through here. A record without a ConnectionId is only logged.
        /// Exceptions from Send are logged and swallowed, so a public send method that returns true
        /// only means the message was attempted.
        /// </summary>
        private void SendMessage(ComputerInfo computerInfo, string content)
        {
            try
            {
                var conId = computerInfo.ConnectionId;

                if (!string.IsNullOrEmpty(conId))
                {
                    Send(conId, content);
                }
                else
                {
                    Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.MessageCanNotBeSendToComputer),
                                                 string.IsNullOrEmpty(computerInfo.ComputerName)
                                                     ? computerInfo.ComputerIp
                                                     : computerInfo.ComputerName));
                }
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
            }
        }

        /// <summary>
        /// Writes the payload and the end-of-message marker as two UTF-8 writes, so the receiver
        /// sees one framed message, for example "TEST" followed by "[END_OF_MESSAGE]". SendTime is
        /// stamped on the record. Exceptions propagate to the caller.
        /// </summary>
        private void Send(string clientId, string content)
        {
            if (!string.IsNullOrEmpty(clientId))
            {
                _daemon.Send(clientId, Encoding.UTF8.GetBytes(content));
                _daemon.Send(clientId, Encoding.UTF8.GetBytes(_daemon.DefaultEOL));

                var clData = GetComputerInfoByConnectionId(clientId);
                if (clData != null)
                {
                    clData.SendTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Failures while pinging are logged at debug level and not rethrown, so the timer loop can
        /// go on to the next client.
        /// </summary>
        private void SendTestMessage(string clientId)
        {
            try
            {
                Send(clientId, TestMessage);
            }
            catch (Exception exception)
            {
                var info = GetComputerInfoByConnectionId(clientId);
                Tools.LogDebug(Localization.SSLDaemonService.SendingPingMessage, (info != null) ? info.ComputerName : clientId);
                Tools.LogDebug(exception);
            }
        }

        /// <summary>
        /// Refreshes the record's domain, operating system and user, then the stored info row.
        /// Unlike SaveComputerEamInfo, the License and LastUserGroup fields are overwritten even
        /// when the new value is empty. A null ClientInfo is ignored.
        /// </summary>
        private void UpdateClientUserUnfo(ComputerInfo computerInfo, ClientInfo newClientInfo)
        {
            if (newClientInfo == null)
                return;

            Tools.LogDebug(Tools.GetString(LogDebugString.ClientInfoWasUpdated), newClientInfo.ComputerName, newClientInfo.DomainName,
                           newClientInfo.UserName, newClientInfo.UniqueName);

            computerInfo.DomainName = newClientInfo.DomainName;
            computerInfo.OperationSystem = newClientInfo.OperationSystem;
            AddOrUpdateUser(computerInfo, newClientInfo);

            var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
            if (computer != null)
            {
                var eamInfo = ComputerProvider.GetEAMInfo(computer);
                if (eamInfo != null)
                {
                    eamInfo.License = newClientInfo.LicenseKey;

                    var userName = GetUserName(computerInfo);
                    if (!string.IsNullOrWhiteSpace(userName))
                    {
                        eamInfo.LastUser = userName;
                    }
                    eamInfo.LastUserGroup = GetUserGroupName(computerInfo);
                    eamInfo.OperationSystem = computerInfo.OperationSystem;

                    eamInfo.IP = computerInfo.ComputerIp;
                    eamInfo.LastConnected = DateTime.UtcNow;
                    ComputerProvider.SaveEamInfo(ComputerProvider.GetComputerById(computerInfo.ComputerId), eamInfo);
                }
            }
        }

        /// <summary>
        /// Only looks up an existing user by user name, domain and the record's ComputerName; it
        /// never creates one. If either name is empty or no user matches, UserId stays unchanged.
        /// </summary>
        private void AddOrUpdateUser(ComputerInfo computerInfo, ClientInfo clientInfo)
        {
            var userName = clientInfo.UserName;
            var domainName = clientInfo.DomainName;

            if (string.IsNullOrEmpty(userName) || String.IsNullOrEmpty(domainName))
                return;

            var dbUser = UserInfoProvider.GetUser(userName, domainName, computerInfo.ComputerName);
            if (dbUser != null)
            {
                computerInfo.UserId = dbUser.UserId;
            }
        }

        /// <summary>
        /// Returns an empty string when the record has no positive UserId, the user is missing or
        /// the user has no group.
        /// </summary>
        private string GetUserGroupName(ComputerInfo computerInfo)
        {
            var userGroupName = string.Empty;
            if (computerInfo != null && computerInfo.UserId > 0)
            {
                var user = UserInfoProvider.GetUser(computerInfo.UserId);
                if (user != null)
                {
                    var userGroup = UserInfoProvider.GetUserGroup(user);
                    if (userGroup != null)
                    {
                        userGroupName = userGroup.Name;
                    }
                }
            }
            return userGroupName;
        }

        /// <summary>
        /// Returns an empty string when there is no positive UserId or no matching user. Callers
        /// skip blank names so that the stored LastUser is kept.
        /// </summary>
        private string GetUserName(ComputerInfo computerInfo)
        {
            var clientUserName = string.Empty;
            if (computerInfo != null && computerInfo.UserId > 0)
            {
                var user = UserInfoProvider.GetUser(computerInfo.UserId);
                if (user != null)
                {
                    clientUserName = user.Name;
                }
            }
            return clientUserName;
        }


        /// <summary>
        /// Finds the record for the computer and then looks in _daemon.Connections for the same
        /// ConnectionId. The default KeyValuePair has a null Key, which yields an empty string, as
        /// does a missing record. An empty result tells the timer check that the socket is gone
        /// even though the record still exists.
        /// </summary>
        private string GetClientIdbyComputerId(long computerId)
        {
            ComputerInfo clientData = _clientsCollection.FirstOrDefault(r => r.ComputerId == computerId);

            if (clientData != null)
            {
                var connection = _daemon.Connections.FirstOrDefault(r => r.Value.ConnectionId == clientData.ConnectionId);
                return connection.Key != null ? connection.Key.ToString() : "";
            }
            return "";
        }

        /// <summary>
        /// Linear search; the first record with this connection id wins, and null is returned when
        /// none matches.
        /// </summary>
        private ComputerInfo GetComputerInfoByConnectionId(string connectionId)
        {
            return _clientsCollection.FirstOrDefault(r => r.ConnectionId == connectionId);
        }

        /// <summary>
        /// Attaches the entry to the computer's log when the record has a non-negative ComputerId,
        /// and writes a general debug entry otherwise.
        /// </summary>
        private void LogDebug(ComputerInfo computerInfo, LocalString message, params object[] args)
        {
            if (computerInfo != null && computerInfo.ComputerId >= 0)
            {
                var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
                Tools.LogDebug(computer, message, args);
            }
            else
            {
                Tools.LogDebug(message, args);
            }
        }

        /// <summary>
        /// Same routing as LogDebug, at warning level.
        /// </summary>
        private void LogWarning(ComputerInfo computerInfo, LocalString message, params object[] args)
        {
            if (computerInfo != null && computerInfo.ComputerId >= 0)
            {
                var computer = ComputerProvider.GetComputerById(computerInfo.ComputerId);
                Tools.LogWarning(computer, message, args);
            }
            else
            {
                Tools.LogWarning(message, args);
            }
        }

        /// <summary>
        /// Runs under Tools.SilentExecute. The computer is found by HostName equal to the record's
        /// ComputerName, not by ComputerId, and a log from an unknown host is dropped. A Source
        /// with a value is parsed as a job id: "42" sends the log to the scan handler with job 42,
        /// or to the job log when no handler exists. Logs without a positive job id are dispatched
        /// by LogType.
        /// </summary>
        private void SaveLogInfo(ComputerInfo computerInfo, LogInfo logInfo)
        {
            Tools.SilentExecute(() =>
                {
                    var logBuilder = new StringBuilder();
                    var computer = SystemDbExecutor.Execute(executor => executor.GetItem<Computer>(c => c.HostName == computerInfo.ComputerName));
                    if (computer != null)
                    {
                        long? jobId = null;
                        // long.Parse throws on a non-numeric Source, and the exception then leaves
                        // this closure.
                        if (logInfo.Source.HaveValue()) jobId = long.Parse(logInfo.Source);

                        if (jobId != null && jobId > 0)
                        {
                            if (computerInfo.OnScanMessageRecieved != null)
                            {
                                computerInfo.OnScanMessageRecieved(logInfo, jobId.Value);
                            }
                            else
                            {
                                Context.JobDispatcher.Tools.LogInfo(computer, logInfo.Details, Localization.SSLDaemonService.ScanLogMessage, computer.HostName, logInfo.Message);
                            }
                        }
                        else
                        {
                            switch (logInfo.LogType)
                            {
                                case LogInfo.AVScanLogType:
                                    var infectionInfo = logInfo.AttachedInfo as InfectionInfo;
                                    if (infectionInfo == null) break;
                                    ProcessInfection(infectionInfo, computer, logInfo.UserName);
                                    break;
                                case LogInfo.UpdateLogType:
                                    var updateInfo = logInfo.AttachedInfo as UpdateInfo;
                                    if (updateInfo == null) break;
                                    // The update result is converted to the nullable form
                                    // InnerEamUpdateHandler expects, in which null records an
                                    // update start.
                                    InnerEamUpdateHandler(updateInfo.Success.GetValueOrNull(), DateTime.Now, computer);
                                    break;
                                case LogInfo.WebFilteringLogType:
                                    var blockedHostInfo = logInfo.AttachedInfo as BlockedHostInfo;
                                    if (blockedHostInfo == null) break;
                                    InnerBlockedHostInfoHandler(blockedHostInfo, computer, logInfo.UserName);
                                    break;
                                case LogInfo.BehaviorBlockerType:
                                    var behaviorBlockerInfo = logInfo.AttachedInfo as BehaviorBlockerInfo;
                                    if (behaviorBlockerInfo == null) break;
                                    InnerBehaviorBlockerHandler(behaviorBlockerInfo, computer, logInfo.UserName);
                                    break;
                                default:
                                    // Any other log type is written as a plain job-log entry with
                                    // the host name and message.
                                    Context.JobDispatcher.Tools.LogInfo(computer, logInfo.Details, Localization.SSLDaemonService.ScanLogMessage, computer.HostName, logInfo.Message);
                                    break;
                            }
                        }
                    }
                    return logBuilder.ToString();
                });
        }

        #endregion

        #region IEAMProtocolService Methods

        /// <summary>
        /// Requires both the database row and a live record for the computer. It returns true once
        /// the message has been handed to SendMessage, which does not report write failures. The
        /// scan preset is sent as its integer value.
        /// </summary>
        public bool SendScanCommand(Computer computer, long jobId, ScanPreset scanPreset, InfectScanAction infectScanAction, bool shutdownComputer, ScanParameters scanSettings)
        {
            var result = false;

            var currentComputer =  ComputerProvider.GetComputerById(computer.ComputerId);
            if (currentComputer != null)
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == currentComputer.ComputerId);
                if (computerInfo != null)
                {
                    var startSettings = new StartScanSettings
                                            {
                                                ServerJobId = jobId,
                                                ScanPreset = (int) scanPreset,
                                                InfectionScanAction = infectScanAction,
                                                ShutdownComputer = shutdownComputer,
                                                ScanSettings = scanSettings
                                            };

                    var cmd = new CommunicationMessage(MessageTypes.None, ContentTypes.ScanCommand, startSettings, null);
                    Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.SendingScanCommand, jobId, computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());

                    result = true;
                }
                else
                {
                    Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': SSLDaemonService -> SendScanCommand: command can not be send for {2} because computerInfo is not found", jobId, computer.HostName, computer));
                }
            }
            else
            {
                Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': SSLDaemonService -> SendScanCommand: command can not be send for {2}", jobId, computer.HostName, computer));
            }
            return result;
        }

        /// <summary>
        /// The cancel command has no body. jobId appears only in the log text, so the client
        /// cancels whatever scan it is running.
        /// </summary>
        public bool SendCancelScanCommnad(Computer computer, long jobId)
        {
            var result = false;
            var currentComputer =  ComputerProvider.GetComputerById(computer.ComputerId);
            if (currentComputer != null)
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == currentComputer.ComputerId);
                if (computerInfo != null)
                {
                    var cmd = new CommunicationMessage(MessageTypes.None, ContentTypes.CancelScanCommand, null, null);
                    Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.SendingCancelScanCommand, jobId, computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());
                    result = true;
                }
                else
                {
                    Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': SSLDaemonService -> SendCancelScanCommnad: command can not be send for {2} because computerInfo is not found", jobId, computer.HostName, computer));                    
                }
            }
            else
            {
                Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': SSLDaemonService -> SendCancelScanCommnad: command can not be send for {2}", jobId, computer.HostName, computer));                
            }
            return result;
        }

        /// <summary>
        /// The reply arrives as a ChangeLicenseResult and reaches the handler registered with
        /// AddChangeLicenseResultHandler, which must already be set when this is called. The key is
        /// not written to the database here.
        /// </summary>
        public bool SendChangeLicenseCommand(Computer computer, long hostJobId, string licenseKey)
        {
            var result = false;

            var currentComputer =  ComputerProvider.GetComputerById(computer.ComputerId);
            if (currentComputer != null)
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == currentComputer.ComputerId);
                if (computerInfo != null)
                {
                    var startChangeSettings = new StartChangeLicenseSettings()
                                              {
                                                  ServerJobId = hostJobId,
                                                  LicenseKey = licenseKey,
                                              };

                    var cmd = new CommunicationMessage(MessageTypes.None, ContentTypes.ChangeLicenseCommand, startChangeSettings, null);
                    Tools.LogDebug(Localization.SSLDaemonService.SendingChangeLicenseCommand, hostJobId, computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());

                    result = true;
                }
                else
                {
                    Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': SSLDaemonService -> SendChangeLicenseCommand: command can not be send for {2} because computerInfo is not found", hostJobId, computer.HostName, computer));
                }
            }
            else
            {
                Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': SSLDaemonService -> SendChangeLicenseCommand: command can not be send for  {2}", hostJobId, computer.HostName, computer));
            }
            return result;
        }

        /// <summary>
        /// Sends the same EAMStatusInfo request as the private overload, but first checks for a
        /// database row and a live record and reports the outcome. The reply comes back as a
        /// ClientEamInfo answer and is saved by SaveComputerEamInfo.
        /// </summary>
        public bool SendEAMInfoRequest(Computer computer)
        {
            var result = false;

            var currentComputer =  ComputerProvider.GetComputerById(computer.ComputerId);
            if (currentComputer != null)
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == currentComputer.ComputerId);
                if (computerInfo != null)
                {
                    var cmd = new CommunicationMessage(MessageTypes.Request, ContentTypes.EAMStatusInfo, null, null);
                    Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.SendingEAMInfoRequest, string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());
                    result = true;
                }
                else
                {
                    Tools.LogDebug(string.Format("'{0}': SSLDaemonService -> SendEAMInfoRequest: command can not be send for {1} because computerInfo is not found", computer.HostName, computer));
                }
            }
            else
            {
                Tools.LogDebug(string.Format("'{0}': SSLDaemonService -> SendEAMInfoRequest: command can not be send for {1}", computer.HostName, computer));
            }
            return result;
        }

        /// <summary>
        /// Sends the status request with no checks. It is used after the handshake and after quick
        /// command answers, when the record is already known.
        /// </summary>
        private void SendEamInfoRequest(ComputerInfo computerInfo)
        {
            var cmd = new CommunicationMessage(MessageTypes.Request, ContentTypes.EAMStatusInfo, null, null);
            Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.SendingEAMInfoRequest, string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);
            SendMessage(computerInfo, cmd.GetXml());
        }

        /// <summary>
        /// Looks up the record by ComputerId and sends the ClientInfo request, or only logs when no
        /// record exists.
        /// </summary>
        public void SendClientInfoRequest(Computer computer)
        {
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                SendClientInfoRequest(computerInfo);
            }
            else
            {
                Tools.LogDebug(string.Format("'{0}': SSLDaemonService -> SendClientInfoRequest: command can not be send for {1} because computerInfo is not found", computer.HostName, computer));
            }

        }
        /// <summary>
        /// The reply is handled by the ClientInfo case in ProcessAnswer, which binds or refreshes
        /// the record.
        /// </summary>
        private void SendClientInfoRequest(ComputerInfo computerInfo)
        {
            var cmd = new CommunicationMessage(MessageTypes.Request, ContentTypes.ClientInfo, null, null);
            Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.SendingClientInfoRequest, string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);
            SendMessage(computerInfo, cmd.GetXml());
        }

        /// <summary>
        /// Counts the attempt before sending. Once the counter passes MaxUnauthorizedAttempts, the
        /// computer is logged and disconnected instead of being asked again.
        /// </summary>
        private void SendTokenInfoRequest(ComputerInfo computerInfo)
        {
            if (computerInfo.NumberAttepmts++ > MaxUnauthorizedAttempts)
            {
                Tools.LogError(Localization.SSLDaemonService.ConnectionErrorComputerNotProvideToken, computerInfo.ComputerName, computerInfo.DomainName);
                DisconnectWhenConnected(computerInfo);
                return;
            }

            var cmd = new CommunicationMessage(MessageTypes.Request, ContentTypes.EamToken, null, null);
            Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.SendingRequestForToken, string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);
            SendMessage(computerInfo, cmd.GetXml());
        }

        /// <summary>
        /// Sends the key as a Notification and refreshes the license. An empty key sends nothing
        /// and returns false. A missing database row also returns false, without a log entry.
        /// </summary>
        public bool SendEnterpriseKeyInfo(Computer computer, long jobId, string enterpriseKey)
        {
            var result = false;
            var currentComputer =  ComputerProvider.GetComputerById(computer.ComputerId);
            if (currentComputer != null)
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == currentComputer.ComputerId);
                if (computerInfo != null)
                {
                    var enterpriseKeyInfo = new EnterpriseKeyInfo();
                    if (!string.IsNullOrEmpty(enterpriseKey))
                    {
                        enterpriseKeyInfo.EnterpriseKey = enterpriseKey;

                        var cmd = new CommunicationMessage(MessageTypes.Notification, ContentTypes.EnterpriseKeyInfo, enterpriseKeyInfo);
                        Tools.LogDebug(Localization.SSLDaemonService.EnterpriseKeySend, jobId, string.IsNullOrEmpty(computerInfo.ComputerName) ? computerInfo.ComputerIp : computerInfo.ComputerName);
                        SendMessage(computerInfo, cmd.GetXml());
                        Context.LicenseProvider.UpdateIfExistLicenseImmediatelly(enterpriseKey);
                        result = true;
                    }
                }
                else
                {
                    Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': SSLDaemonService -> SendEnterpriseKeyInfo: command can not be send for  {2} because computerInfo is not found", jobId, computer.HostName, computer));
                }
            }
            return result;
        }

        /// <summary>
        /// True only for a non-negative id whose first record has a ConnectionId and is authorized.
        /// A computer still in the token exchange therefore counts as not connected.
        /// </summary>
        public bool IsComputerConnected(long computerId)
        {
            var result = false;

            if (computerId >= 0)
            {
                var ci = _clientsCollection.FirstOrDefault(entry => entry.ComputerId == computerId);
                if (!string.IsNullOrEmpty(ci?.ConnectionId) && ci.IsAuthorized)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Matches computer and domain names ignoring case, and needs only a ConnectionId, so
        /// unlike the overload above it also counts computers that are not yet authorized.
        /// </summary>
        public bool IsComputerConnected(string domainOrWorkgroup, string computerName)
        {
            var result = false;

            var ci = _clientsCollection.FirstOrDefault(entry => string.Equals(entry.ComputerName, computerName, StringComparison.InvariantCultureIgnoreCase) && string.Equals(entry.DomainName, domainOrWorkgroup, StringComparison.InvariantCultureIgnoreCase));
            if (!string.IsNullOrEmpty(ci?.ConnectionId))
            {
                result = true;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Fixed reply that callers use to confirm the service answers.
        /// </summary>
        string ISSLDaemonService.Test()
        {
            return "OK";
        }

        #region IQuickCommandService methods

        /// <summary>
        /// Registers a job in the quick command cache and then sends the command that turns on all
        /// three components. The returned job id is used with QuickCommandInProgress and
        /// GetQuickCommandResult. -1 means no live record, or an exception, which is logged.
        /// </summary>
        public long EnableProtectionComponents(Computer computer)
        {
            long jobId;
            try
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);

                if (computerInfo != null)
                {
                    jobId = _quickCommandManager.AddToCacheEnableProtection(computer);
                    var enableProtection = new EnableComponentParameters
                                                        {
                                                            BehaviorBlocker = true,
                                                            FileGuard = true,
                                                            SurfProtection = true,
                                                        };
                    var comSettings = new QuickCommandSettings
                    {
                        ServerJobId = jobId,
                        CommandType = QuickCommandType.EnableProtectionComponents,
                        Parameters = enableProtection
                    };

                    var cmd = new CommunicationMessage(MessageTypes.None, ContentTypes.QuickCommand, comSettings,
                                                       null);
                    Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.QuickCommandSend, jobId,
                                   string.IsNullOrEmpty(computerInfo.ComputerName)
                                       ? computerInfo.ComputerIp
                                       : computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());
                }
                else
                {
                    Tools.LogDebug(
                        string.Format(
                            "QuickCommand[{0}]: '{1}': SSLDaemonService -> EnableProtectionComponents: quick command can not be send because computerInfo is not found",
                            computer.HostName, computer));
                    jobId = -1;
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
                jobId = -1;
            }
            return jobId;
        }

        /// <summary>
        /// Returns only the job id of the last computer. An empty list gives -1, and so does a last
        /// computer that is not connected, even if earlier ones succeeded. For example, three
        /// computers with job ids 11, 12 and 13 return 13.
        /// </summary>
        public long StartUpdates(List<Computer> computers)
        {
            var result = -1L;
            foreach (var computer in computers)
            {
                result = StartUpdate(computer);
            }

            return result;
        }

        /// <summary>
        /// Same job-then-send pattern as EnableProtectionComponents, with a DownloadUpdates command
        /// and no parameters, and -1 on no record or on an exception.
        /// </summary>
        public long StartUpdate(Computer computer)
        {
            long jobId;
            try
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);

                if (computerInfo != null)
                {
                    jobId = _quickCommandManager.AddToCacheStartUpdate(computer);
                    var comSettings = new QuickCommandSettings
                    {
                        ServerJobId = jobId,
                        CommandType = QuickCommandType.DownloadUpdates
                    };

                    var cmd = new CommunicationMessage(MessageTypes.None, ContentTypes.QuickCommand, comSettings, null);
                    Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.QuickCommandSend, jobId,
                                   string.IsNullOrEmpty(computerInfo.ComputerName)
                                       ? computerInfo.ComputerIp
                                       : computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());
                }
                else
                {
                    Tools.LogDebug(
                        string.Format("QuickCommand[{0}]: '{1}': SSLDaemonService -> StartUpdate: quick command can not be send because computerInfo is not found",
                            computer.HostName, computer));
                    jobId = -1;
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
                jobId = -1;
            }
            return jobId;
        }

        /// <summary>
        /// Sends a DisconnectFromConsole quick command under a newly registered job id. -1 means no
        /// live record or a logged exception.
        /// </summary>
        public long DisconnectEAMFromConsole(Computer computer)
        {
            long jobId;
            try
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);

                if (computerInfo != null)
                {
                    jobId = _quickCommandManager.AddToCacheStartUpdate(computer);
                    var comSettings = new QuickCommandSettings
                    {
                        ServerJobId = jobId,
                        CommandType = QuickCommandType.DisconnectFromConsole
                    };

                    var cmd = new CommunicationMessage(MessageTypes.None, ContentTypes.QuickCommand, comSettings, null);
                    Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.QuickCommandSend, jobId,
                                   string.IsNullOrEmpty(computerInfo.ComputerName)
                                       ? computerInfo.ComputerIp
                                       : computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());
                }
                else
                {
                    Tools.LogDebug(
                        string.Format("QuickCommand[{0}]: " +
                            "'{1}': SSLDaemonService -> DisconnectAntiMalwareFromConsole: quick command can not be send because computerInfo is not found",
                            computer.HostName, computer)
                        );
                    jobId = -1;
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
                jobId = -1;
            }
            return jobId;
        }

        /// <summary>
        /// Sends an UninstallFromRemote quick command under a newly registered job id, with -1 on
        /// no record or on a logged exception.
        /// </summary>
        public long UninstallEAMRemotely(BranoMex.Entities.Db.System.Computer computer)
        {
            long jobId;
            try
            {
                var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);

                if (computerInfo != null)
                {
                    jobId = _quickCommandManager.AddToCacheStartUpdate(computer);
                    var comSettings = new QuickCommandSettings
                    {
                        ServerJobId = jobId,
                        CommandType = QuickCommandType.UninstallFromRemote
                    };

                    var cmd = new CommunicationMessage(MessageTypes.None, ContentTypes.QuickCommand, comSettings, null);
                    Tools.LogDebug(cmd.GetXml(), Localization.SSLDaemonService.QuickCommandSend, jobId,
                                   string.IsNullOrEmpty(computerInfo.ComputerName)
                                       ? computerInfo.ComputerIp
                                       : computerInfo.ComputerName);
                    SendMessage(computerInfo, cmd.GetXml());
                }
                else
                {
                    Tools.LogDebug(string.Format("QuickCommand[{0}]", computer.HostName));
                    jobId = -1;
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
                jobId = -1;
            }
            return jobId;
        }
        /// <summary>
        /// True while the manager still waits for the answer to this job id.
        /// </summary>
        public bool QuickCommandInProgress(long jobId)
        {
            return _quickCommandManager.CommandInProgress(jobId);
        }

        /// <summary>
        /// Reads the result that ProcessQuickCommandAnswer stored for the job.
        /// </summary>
        public int GetQuickCommandResult(long jobId)
        {
            return _quickCommandManager.GetCommandResult(jobId);
        }

        #endregion

        #region IQuarantineService methods
        /// <summary>
        /// Returns an empty list when the computer has no live record, and otherwise the manager's
        /// list.
        /// </summary>
        public List<QuarantineFile> GetQuarantineItems(Computer computer)
        {
            var result = new List<QuarantineFile>();
            
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                result = _quarantineManager.GetQuarantineItems(computerInfo);
            }
            return result;
        }

        /// <summary>
        /// Returns an empty list when the computer has no live record, and otherwise the manager's
        /// results.
        /// </summary>
        public List<QuarantineOperationResult> DeleteQuarantineItems(Computer computer, List<QuarantineFile> quarantineFiles)
        {
            var result = new List<QuarantineOperationResult>();
            
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                result = _quarantineManager.DeleteQuarantineItems(computerInfo, quarantineFiles);
            }
            return result;
        }

        /// <summary>
        /// The request goes to the quarantine manager only when the computer has a live record.
        /// </summary>
        public List<QuarantineOperationResult> RestoreQuarantineItems(Computer computer, List<QuarantineRestoreFile> restoreItems)
        {
            var result = new List<QuarantineOperationResult>();
            
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                _quarantineManager.RestoreQuarantineItems(computerInfo, restoreItems);
            }
            return result;
        }

        /// <summary>
        /// The report goes to the quarantine manager only when the computer has a live record.
        /// </summary>
        public QuarantineOperationResult ReportFalseDetectedFile(Computer computer, QuarantineFalseDetectedFile quarantineFalseDetectedFile)
        {
            var result = new QuarantineOperationResult();
            
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                _quarantineManager.ReportFalseDetectedFile(computerInfo, quarantineFalseDetectedFile);
            }
            return result;
        }

        /// <summary>
        /// Does nothing when the computer has no live record.
        /// </summary>
        public void RescanQuarantine(Computer computer)
        {
            var computerInfo = _clientsCollection.FirstOrDefault(r => r.ComputerId == computer.ComputerId);
            if (computerInfo != null)
            {
                _quarantineManager.RescanQuarantine(computerInfo);
            }
        }

        #endregion

    }
}
