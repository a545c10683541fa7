// Stand-in for the managed anti-malware client (EAM): what it says and how it answers. Every message is one of 015's
// CommunicationMessage kinds that the server's handlers (019 Communications/IncomeMessagesManager, ClientProvider,
// QuickCommandsProvider, QuarantineProvider, the scan job's handler) send or read; the client holds a small state
// (protection switches, settings, permissions, quarantine, last scan/update) that its answers report.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AttachedInfo;
using BranoMex.Messages.Structures.LicenseMessage;
using BranoMex.Messages.Structures.QuarantineMessage;
using BranoMex.Messages.Structures.QuickCommandMessage;
using Task = System.Threading.Tasks.Task;

namespace ManagedClient
{
    public sealed class EamClient : IDisposable
    {
        /// <summary>The server's keep-alive ping (SSLDaemonProvider.TEST_MESSAGE); answered in kind.</summary>
        public const string TestMessage = "TEST";

        /// <summary>The last log line of a scan, as the server's scan job waits for them (InteropScanProcess).</summary>
        public const string CompletedScanMessage = "COMPLETED";
        public const string CanceledScanMessage = "CANCELED";

        private readonly ClientOptions _options;
        private readonly ClientCertificates _certificates;
        private readonly Action<string> _log;
        private readonly ClientConnection _connection = new ClientConnection();
        private readonly ManualResetEventSlim _accepted = new ManualResetEventSlim(false);
        private readonly object _scanLock = new object();
        private CancellationTokenSource _scan;
        private long _scanJobId;
        private int _clientInfoRequests;

        public EamClient(ClientOptions options, ClientCertificates certificates, Action<string> log)
        {
            _options = options;
            _certificates = certificates;
            _log = log ?? (s => { });
            LicenseKey = options.LicenseKey ?? certificates.LicenseKey;
            Quarantine = options.Quarantine.Select(q => new QuarantineItem
            {
                QuarantineFile = q[0], OriginalFile = q[1], Detection = q[2], Risk = Risk.High, FoundTime = DateTime.UtcNow
            }).ToList();
            _connection.TextReceived += OnText;
        }

        #region State

        public string LicenseKey { get; private set; }
        public bool FileGuard { get; private set; } = true;
        public bool SurfProtection { get; private set; } = true;
        public bool BehaviorBlocker { get; private set; } = true;
        public DateTime LastUpdate { get; private set; } = DateTime.UtcNow;
        public DateTime LastScan { get; private set; }
        public DateTime LastMalwareDetection { get; private set; }
        public EAMSettingsInfo Settings { get; private set; }
        public ComputerPermissionsInfo Permissions { get; private set; }
        public List<QuarantineItem> Quarantine { get; }

        /// <summary>Set once the server has taken the client in (asked for its EAM info or pushed settings).</summary>
        public WaitHandle Accepted => _accepted.WaitHandle;

        public string EndReason { get; private set; }

        /// <summary>Every message read from the server (the keep-alive ping as a null message).</summary>
        public event Action<CommunicationMessage> Received;

        public event Action<CommunicationMessage> Sent;

        #endregion

        #region Connection

        public string Host => _options.Host ?? _certificates.Server ?? "localhost";

        public int Port => _options.Port ?? _certificates.Port ?? 8082;

        public void Connect()
        {
            _connection.Connect(Host, Port, _certificates);
            _log($"connected to {Host}:{Port} ({_connection.Stream.SslProtocol}) as {_certificates.ClientCertificate.Subject}");
        }

        /// <summary>Reads and answers until the connection ends.</summary>
        public void Run()
        {
            EndReason = _connection.Run();
            CancelScan(false);
            _log(EndReason);
        }

        /// <summary>Connects and runs on a thread of its own.</summary>
        public Task Start()
        {
            Connect();
            return Task.Factory.StartNew(Run, TaskCreationOptions.LongRunning);
        }

        public void Close() => _connection.Close();

        public void Dispose()
        {
            Close();
            CancelScan(false);
        }

        public void Send(CommunicationMessage message)
        {
            var xml = message.GetXml();
            _log($"-> {message.MessageType} {message.DataType}" + (_options.Verbose ? " " + xml : ""));
            _connection.Send(xml);
            Sent?.Invoke(message);
        }

        private void Send(MessageTypes type, ContentTypes content, object body, string parameter = null)
        {
            Send(new CommunicationMessage(type, content, body, parameter));
        }

        /// <summary>Sends message XML as given: one or more messages, each may end in the end marker.</summary>
        public void SendXml(string xml)
        {
            foreach (var text in xml.Split(new[] { ClientConnection.EndOfMessage }, StringSplitOptions.None)
                                    .Select(t => t.Trim()).Where(t => t.Length > 0))
            {
                CommunicationMessage parsed = null;
                try { parsed = CommunicationMessage.Deserialize(text); } catch (Exception) { }
                _log(parsed != null ? $"-> {parsed.MessageType} {parsed.DataType}" + (_options.Verbose ? " " + text : "") : "-> " + text);
                _connection.Send(text);
                if (parsed != null) Sent?.Invoke(parsed);
            }
        }

        #endregion

        #region Incoming

        private void OnText(string text)
        {
            if (text == TestMessage)
            {
                if (_options.Verbose) _log("<- TEST");
                Received?.Invoke(null);
                _connection.Send(TestMessage);
                return;
            }

            CommunicationMessage message;
            try
            {
                message = CommunicationMessage.Deserialize(text);
            }
            catch (Exception e)
            {
                _log("<- unreadable message: " + e.Message + ": " + text);
                return;
            }
            if (message == null)
            {
                _log("<- not a message: " + text);
                return;
            }

            _log($"<- {message.MessageType} {message.DataType}" + (_options.Verbose ? " " + text : ""));
            try
            {
                Handle(message);
            }
            catch (Exception e)
            {
                _log($"failed to answer {message.MessageType} {message.DataType}: " + (_options.Verbose ? e.ToString() : e.GetBaseException().Message));
            }
            Received?.Invoke(message);
        }

        private void Handle(CommunicationMessage message)
        {
            var body = message.MessageBody;
            switch (message.MessageType)
            {
                case MessageTypes.Request:
                    switch (message.DataType)
                    {
                        case ContentTypes.ClientInfo:
                            // The server asks again after a user's permissions or the licence change
                            // (ClientProvider.SendUserPermissionsOnline, ChangeLicenseChannel), and every Answer makes
                            // it push the settings again; so the first request of a connection gets the Answer that
                            // connects the computer, later ones the None update.
                            var first = Interlocked.Increment(ref _clientInfoRequests) == 1;
                            Send(first ? MessageTypes.Answer : MessageTypes.None, ContentTypes.ClientInfo, GetClientInfo());
                            return;
                        case ContentTypes.TokenInfo:
                            Send(MessageTypes.Answer, ContentTypes.TokenInfo, new TokenInfo { Token = _options.Token ?? _certificates.Token });
                            return;
                        case ContentTypes.EAMInfo:
                            Send(MessageTypes.Answer, ContentTypes.EAMInfo, GetEamInfo());
                            OnAccepted();
                            return;
                        case ContentTypes.EAMSettingsInfo:
                            Send(MessageTypes.Answer, ContentTypes.EAMSettingsInfo, Settings ?? new EAMSettingsInfo());
                            return;
                    }
                    break;

                case MessageTypes.SetInfo:
                    switch (message.DataType)
                    {
                        case ContentTypes.EAMSettingsInfo:
                            Settings = body as EAMSettingsInfo ?? Settings;
                            OnAccepted();
                            return;
                        case ContentTypes.EAMPermissionsInfo:
                            Permissions = body as ComputerPermissionsInfo ?? Permissions;
                            OnAccepted();
                            return;
                    }
                    break;

                case MessageTypes.None:
                    switch (message.DataType)
                    {
                        case ContentTypes.ModifiedEAMSettingsResult:
                            Settings = body as EAMSettingsInfo ?? Settings;
                            Send(MessageTypes.Answer, ContentTypes.ModifiedEAMSettingsResult, new ModifiedEAMSettingsResult { Result = _options.SettingsResult });
                            return;
                        case ContentTypes.QuickCommand:
                            QuickCommand(body as QuickCommandSettings);
                            return;
                        case ContentTypes.StartChangeLicenseSettings:
                            ChangeLicense(body as StartChangeLicenseSettings);
                            return;
                        case ContentTypes.StartScanSettings:
                            StartScan(body as StartScanSettings);
                            return;
                        case ContentTypes.StopScan:
                            CancelScan(true);
                            return;
                    }
                    break;

                case MessageTypes.Command:
                    switch (message.DataType)
                    {
                        case ContentTypes.QuarantineInfo:
                            lock (Quarantine)
                                Send(MessageTypes.Answer, ContentTypes.QuarantineInfo, new QuarantineInfo { QuarantineItems = Quarantine.ToList() });
                            return;
                        case ContentTypes.DeleteQuarantineInfo:
                            var delete = new DeleteQuarantineInfoResult();
                            foreach (var item in (body as DeleteQuarantineInfo)?.QuarantineItems ?? new List<QuarantineDeleteItem>())
                                delete.QuarantineItems.Add(new QuarantineResult { QuarantineFile = item.QuarantineFile, Result = RemoveFromQuarantine(item.QuarantineFile) ? 0 : 1 });
                            Send(MessageTypes.Answer, ContentTypes.DeleteQuarantineInfoResult, delete);
                            return;
                        case ContentTypes.RestoreQuarantineInfo:
                            var restore = new RestoreQuarantineInfoResult();
                            foreach (var item in (body as RestoreQuarantineInfo)?.QuarantineItems ?? new List<QuarantineRestoreItem>())
                                restore.QuarantineItems.Add(new QuarantineResult { QuarantineFile = item.QuarantineFile, Result = RemoveFromQuarantine(item.QuarantineFile) ? 0 : 1 });
                            Send(MessageTypes.Answer, ContentTypes.RestoreQuarantineInfoResult, restore);
                            return;
                        case ContentTypes.FalseDetectionQuarantineInfo:
                            var report = new FalseDetectionQuarantineInfoResult();
                            foreach (var item in (body as FalseDetectionQuarantineInfo)?.QuarantineItems ?? new List<FalseDetectionItem>())
                                report.QuarantineItems.Add(new QuarantineResult { QuarantineFile = item.QuarantineFile, Result = InQuarantine(item.QuarantineFile) ? 0 : 1 });
                            Send(MessageTypes.Answer, ContentTypes.FalseDetectionQuarantineInfoResult, report);
                            return;
                        case ContentTypes.RescanQuarantineInfo:
                            Send(MessageTypes.Answer, ContentTypes.RescanQuarantineInfoResult, new RescanQuarantineInfoResult { Result = 0 });
                            return;
                    }
                    break;
            }
            _log($"   ({message.MessageType} {message.DataType} is not one the client answers)");
        }

        /// <summary>
        /// Once taken in: asks for the logged-on user's permissions (IncomeMessagesManager.ProcessRequest) and sends
        /// the messages it was told to send.
        /// </summary>
        private void OnAccepted()
        {
            if (_accepted.IsSet) return;
            _accepted.Set();
            if (!string.IsNullOrEmpty(_options.UserName))
            {
                Send(MessageTypes.Request, ContentTypes.EAMPermissionsInfo, new EAMPermissionsInfoRequest
                {
                    UserName = _options.UserName,
                    HostName = _options.ComputerName,
                    DomainName = _options.DomainName,
                    IsDomain = false,
                    IsAdmin = false
                });
            }
            foreach (var xml in _options.Messages)
                SendXml(xml);
        }

        #endregion

        #region Answers

        public ClientInfo GetClientInfo() => new ClientInfo
        {
            UniqueName = _options.UniqueName ?? new Guid(System.Security.Cryptography.MD5.Create().ComputeHash(
                System.Text.Encoding.UTF8.GetBytes((_options.DomainName + "\\" + _options.ComputerName).ToUpperInvariant()))).ToString(),
            ComputerName = _options.ComputerName,
            UserName = _options.UserName,
            DomainName = _options.DomainName,
            LicenseKey = LicenseKey,
            OperationSystem = _options.OperationSystem
        };

        public ClientEAMInfo GetEamInfo() => new ClientEAMInfo
        {
            EAMInstalled = true,
            LicenseStatus = (int)LicenseInfoSubType.Valid,
            LastLicenseUpdateStatus = LicenseInfoSubType.Valid,
            SettingsChanged = false,
            LicenseKey = LicenseKey,
            LicenseType = LicenseType.EAM,
            Version = _options.Version,
            UpToDate = true,
            LastUpdate = LastUpdate,
            LastMalwareDetection = LastMalwareDetection,
            LastScan = LastScan,
            FileGuard = FileGuard,
            BehaviorBlocker = BehaviorBlocker,
            SurfProtection = SurfProtection,
            AutomaticUpdates = true,
            ScanRequired = false
        };

        private void QuickCommand(QuickCommandSettings command)
        {
            if (command == null) return;
            if (command.CommandType == QuickCommandType.EnableProtection)
            {
                var parameters = command.Parameters as EnableComponentParameters;
                if (parameters != null)
                {
                    FileGuard |= parameters.FileGuard;
                    SurfProtection |= parameters.SurfProtection;
                    BehaviorBlocker |= parameters.BehaviorBlocker;
                }
            }
            if (command.CommandType == QuickCommandType.StartUpdate)
                LastUpdate = DateTime.UtcNow;

            Send(MessageTypes.Answer, ContentTypes.QuickCommandResult, new QuickCommandAnswer
            {
                ServerJobId = command.ServerJobId,
                CommandType = command.CommandType,
                Result = _options.QuickCommandResult
            });

            switch (command.CommandType)
            {
                case QuickCommandType.StartUpdate:
                    // The update's outcome, as the server's log handler reads it (LogInfoTypes.UpdateInfo).
                    SendLog(LogInfoTypes.UpdateInfo, "Update", null, new UpdateInfo { Success = bool.TrueString, AutoUpdate = false });
                    break;
                case QuickCommandType.ResetEAMSettings:
                    // Asks for its group's settings again (IncomeMessagesManager.ProcessRequest EAMSettingsInfo).
                    Send(MessageTypes.Request, ContentTypes.EAMSettingsInfo, null);
                    break;
                case QuickCommandType.DisconnectFromConsole:
                case QuickCommandType.UninstallEam:
                    _log($"{command.CommandType}: leaving the console");
                    Task.Delay(500).ContinueWith(t => Close());
                    break;
            }
        }

        private void ChangeLicense(StartChangeLicenseSettings settings)
        {
            if (settings == null) return;
            if (_options.LicenseResultType == ChangeLicenseResultType.Ok && _options.LicenseResultStatus == LicenseInfoSubType.Valid)
                LicenseKey = settings.LicenseKey;
            Send(MessageTypes.Answer, ContentTypes.ChangeLicenseResult, new ChangeLicenseResult
            {
                ServerJobId = settings.ServerJobId,
                ResultType = _options.LicenseResultType,
                StatusType = _options.LicenseResultStatus,
                LicenseKey = settings.LicenseKey
            });
        }

        public void SendLog(LogInfoTypes type, string text, string source, object attachedInfo)
        {
            Send(MessageTypes.None, ContentTypes.Logs, new LogInfo
            {
                Message = text,
                Time = DateTime.UtcNow,
                LogType = (int)type,
                UserName = _options.UserName,
                Source = source,
                AttachedInfo = attachedInfo
            });
        }

        /// <summary>
        /// Reports each --scan-infection as found and quarantined, then, after --scan-seconds, COMPLETED; all with the
        /// server's job id as Source, the way the server's scan handler matches them to the job.
        /// </summary>
        private void StartScan(StartScanSettings settings)
        {
            if (settings == null) return;
            var cancel = new CancellationTokenSource();
            lock (_scanLock)
            {
                _scan?.Cancel();
                _scan = cancel;
                _scanJobId = settings.ServerJobId;
            }
            var source = settings.ServerJobId.ToString();
            Task.Run(async () =>
            {
                try
                {
                    foreach (var found in _options.ScanInfections)
                    {
                        var now = DateTime.UtcNow;
                        var quarantined = $"{found[0]}-{Guid.NewGuid():N}.quarantine";
                        lock (Quarantine)
                            Quarantine.Add(new QuarantineItem { QuarantineFile = quarantined, OriginalFile = found[1], Detection = found[0], Risk = Risk.High, FoundTime = now });
                        LastMalwareDetection = now;
                        SendLog(LogInfoTypes.Infection, found[0], source, new InfectionInfo
                        {
                            Type = 0, Risk = (int)Risk.High, Name = found[0], ObjectName = found[1], FoundTime = now,
                            IsDeleted = false, IsQuarantined = true, UID = Guid.NewGuid().ToString()
                        });
                    }
                    await Task.Delay(TimeSpan.FromSeconds(_options.ScanSeconds), cancel.Token);
                    LastScan = DateTime.UtcNow;
                    SendLog(LogInfoTypes.Info, CompletedScanMessage, source, null);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    _log("scan: " + e.Message);
                }
            });
        }

        private void CancelScan(bool report)
        {
            CancellationTokenSource scan;
            long jobId;
            lock (_scanLock)
            {
                scan = _scan;
                jobId = _scanJobId;
                _scan = null;
            }
            if (scan == null) return;
            scan.Cancel();
            if (report)
                SendLog(LogInfoTypes.Info, CanceledScanMessage, jobId.ToString(), null);
        }

        private bool InQuarantine(string file)
        {
            lock (Quarantine)
                return Quarantine.Any(q => string.Equals(q.QuarantineFile, file, StringComparison.OrdinalIgnoreCase));
        }

        private bool RemoveFromQuarantine(string file)
        {
            lock (Quarantine)
                return Quarantine.RemoveAll(q => string.Equals(q.QuarantineFile, file, StringComparison.OrdinalIgnoreCase)) > 0;
        }

        #endregion
    }
}
