/*
 * Handles text messages from a connected client computer. Each message is deserialized into a
 * CommunicationMessage and routed by message type (None, Answer, Request) and then by content type
 * to handlers. The handlers update the stored computer, EAM info, user, token authorization and
 * log or report data through the Context provider services. The per-connection ComputerInfo is the
 * shared state: handlers write ComputerId, UserId, IsAuthorized and the names into it, and later
 * messages on the same connection read them. The expected order is a ClientInfo answer first,
 * which resolves the computer and sends a token request if the computer is not yet authorized; a
 * valid TokenInfo answer then authorizes it and triggers the EAM info request and the settings
 * push. Until that happens, every other message is dropped and answered with another token
 * request.
 */
using System;
using System.Linq;
using BranoMex.Common.Exceptions;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.AutoMapping;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AdditionalInfo;
using BranoMex.Server.Communications.Logs;
using BranoMex.Server.Localization;
using AttachedInfo = BranoMex.Messages.Structures.AttachedInfo;

using DevExpress.Mvvm;


namespace BranoMex.Server.Communications
{
    public class IncomeMessagesManager : IIncomeMessagesManager
    {
        /// <summary>
        /// Passed only to the report commands built in SaveLogInfo for infection, blocked host and
        /// behavior blocker entries.
        /// </summary>
        private readonly IReportLocalizer _reportLocalizer;

        private ServerTools Tools { get; }

        public IncomeMessagesManager(ServerTools tools)
        {
            Tools = tools;
            // Resolved once from the DevExpress default ServiceContainer, so an IReportLocalizer
            // must be registered there before this manager is constructed.
            _reportLocalizer = ServiceContainer.Default.GetService<IReportLocalizer>();
        }

        /// <summary>
        /// Attaches the warning to the stored Computer when the connection has a ComputerId of 0 or
        /// more, and otherwise writes a general warning; a ComputerId of 0 takes the first path.
        /// </summary>
        private void LogWarning(ComputerInfo computerInfo, LocalString message, params object[] args)
        {
            if (computerInfo != null && computerInfo.ComputerId >= 0)
            {
                var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
                Tools.LogWarning(computer, message, args);
            }
            else
                Tools.LogWarning(message, args);
        }

        /// <summary>
        /// Only looks the user up by user name, domain and computer name; nothing is created here.
        /// If either name is empty, or no user is found, UserId keeps its previous value.
        /// </summary>
        private void AddOrUpdateUser(ComputerInfo computerInfo, ClientInfo clientInfo)
        {
            var userName = clientInfo.UserName;
            var domainName = clientInfo.DomainName;
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(domainName))
                return;

            // only get user, actual usernames will be updated when getting eam info message
            var user = Context.UserInfoProviderService.GetUser(userName, domainName, computerInfo.ComputerName);
            if (user != null)
                computerInfo.UserId = user.UserId;
        }

        /// <summary>
        /// Refreshes domain, OS and user from a newer ClientInfo. If the computer has stored EAM
        /// info, it also overwrites the license with the client's key (even an empty one), sets
        /// LastUser only when a non-blank name is found, always sets LastUserGroup, and stamps IP
        /// and a UTC LastConnected before saving.
        /// </summary>
        private void UpdateClientUserInfo(ComputerInfo computerInfo, ClientInfo newClientInfo)
        {
            if (newClientInfo == null)
                return;

            Tools.LogDebug(Tools.GetString(LogDebugString.ClientInfoWasUpdated, newClientInfo.ComputerName, newClientInfo.DomainName,
                newClientInfo.UserName, newClientInfo.UniqueName));

            computerInfo.DomainName = newClientInfo.DomainName;
            computerInfo.OperationSystem = newClientInfo.OperationSystem;
            AddOrUpdateUser(computerInfo, newClientInfo);

            var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(computerInfo.ComputerId);
            if (eamInfo == null)
                return;

            eamInfo.License = newClientInfo.LicenseKey;
            string lastUserName = Context.UserInfoProviderService.GetUserName(computerInfo);

            if (!string.IsNullOrWhiteSpace(lastUserName))
                eamInfo.LastUser = lastUserName;

            eamInfo.LastUserGroup = Context.UserInfoProviderService.GetUserGroupName(computerInfo);
            eamInfo.OperationSystem = computerInfo.OperationSystem;
            eamInfo.IP = computerInfo.ComputerIp;
            eamInfo.LastConnected = DateTime.UtcNow;

            Context.ComputerInfoProviderService.SaveEamInfo(computerInfo.ComputerId, eamInfo);
        }

        /// <summary>
        /// Resolves the stored Computer for a ClientInfo answer and ends in one of three ways: a
        /// token request for a known but unauthorized computer, Connected status for an authorized
        /// one, or an error and disconnect when no computer matches.
        /// </summary>
        private void ConnectComputerByInfo(ClientInfo clientInfo, ComputerInfo computerInfo)
        {
            if (clientInfo == null)
            {
                // A null clientInfo means the body was not a ClientInfo; only a warning is logged
                // and computerInfo is left as it was.
                LogWarning(computerInfo, SSLDaemonService.UndefinedEAMComputerInfo, computerInfo, Tools.SkinProvider.EAMName, computerInfo.ComputerIp);
                return;
            }

            Tools.LogDebug(Tools.GetString(LogDebugString.ClientInfoWasProvided, clientInfo.ComputerName, clientInfo.DomainName,
                clientInfo.UserName, clientInfo.UniqueName));
            
            Computer computer;
            if (computerInfo.ComputerId > 0) // ComputerId was already obtained earlier after authentication
            {
                computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
            }
            else
            {
                // Looks the computer up by the domain and name the client reported. ComputerId is
                // stored at once so that AddOrUpdateUser and the calls below use it.
                computer = Context.ComputerInfoProviderService.GetComputer(clientInfo.DomainName, clientInfo.ComputerName);
                if (computer != null)
                    computerInfo.ComputerId = computer.ComputerId;
            }

            AddOrUpdateUser(computerInfo, clientInfo);
            
            // These names are overwritten even when no computer was found, so the error log and
            // the disconnect below work with the names the client reported.
            computerInfo.ComputerName = clientInfo.ComputerName;
            computerInfo.DomainName = clientInfo.DomainName;
            computerInfo.OperationSystem = clientInfo.OperationSystem;

            if (computer != null)
            {
                computerInfo.ComputerId = computer.ComputerId;
                // The client's license key is written onto the Computer row on every ClientInfo,
                // including an empty key.
                computer.License = clientInfo.LicenseKey;
                Context.ComputerInfoProviderService.UpdateComputer(computer);
            }

            // first time it is connected
            if (computer != null && !computer.IsAuthorized)
            {
                // IsAuthorized stays false here, so ProcessIncomeMessage keeps rejecting other
                // message types until a matching TokenInfo answer arrives.
                Context.SSLDaemonProviderService.SendTokenInfoRequest(computerInfo);
            }
            else if (computer != null)
            {
                // Update ComputerInfo
                computerInfo.IsAuthorized = true;

                // Only this branch marks the connection as authorized in memory and sets the
                // Connected status in storage.
                Context.ComputerInfoProviderService.UpdateConnectionStatus(ConnectionStatus.Connected, computer.ComputerId);
                Tools.LogDebug(SSLDaemonService.ClientIsConnected, computerInfo);
            }
            else
            {
                Tools.LogError(SSLDaemonService.ConnectionErrorComputerNotFound, clientInfo.ComputerName, clientInfo.DomainName);
                // An unknown computer is logged with the reported name and domain and then
                // disconnected.
                Context.SSLDaemonProviderService.Disconnect(computerInfo);
            }
        }

        /// <summary>
        /// Copies the client's EAM report onto the stored EAM info and saves it, then registers the
        /// license, sets Connected and invalidates the computer's cache. A null report only logs,
        /// using "Unknown" when there is no computer name.
        /// </summary>
        private void SaveComputerEamInfo(ClientEAMInfo clientEamInfo, ComputerInfo computerInfo)
        {
            if (clientEamInfo == null)
            {
                string computerName = computerInfo?.ComputerName ?? "Unknown";
                Tools.LogDebug(LogDebugString.LoadComputerEamInfoFromMessageClientEAMInfoIsNull, computerName);
                return;
            }

            Tools.LogDebug(SSLDaemonService.EAMGetEAMInfo, computerInfo);

            // Relies on computerInfo.ComputerId having been set earlier, by a ClientInfo answer or
            // at authentication.
            var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
            var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(computer);

            // An empty key in the report keeps the stored license rather than clearing it.
            if (!String.IsNullOrEmpty(clientEamInfo.LicenseKey))
            {
                eamInfo.License = clientEamInfo.LicenseKey;
            }
            eamInfo.EAMInstalled = clientEamInfo.EAMInstalled;
            eamInfo.LicenseStatus = clientEamInfo.LicenseStatus;
            if (eamInfo.LastLicenseUpdateStatus == LicenseInfoSubType.Unknown)
                eamInfo.LastLicenseUpdateStatus = LicenseInfoSubType.ClientRequestedLicenseUpdate;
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

            // LastUser and LastUserGroup are overwritten only by non-blank names, so an empty
            // lookup keeps the previous values.
            string userName = Context.UserInfoProviderService.GetUserName(computerInfo);
            if (!string.IsNullOrWhiteSpace(userName))
                eamInfo.LastUser = userName;

            string userGroupName = Context.UserInfoProviderService.GetUserGroupName(computerInfo);
            if (!string.IsNullOrWhiteSpace(userGroupName))
                eamInfo.LastUserGroup = userGroupName;

            eamInfo.LastConnected = DateTime.UtcNow;
            eamInfo.LastUpdate = clientEamInfo.LastUpdate;

            eamInfo.SettingsChanged = clientEamInfo.SettingsChanged;
            eamInfo.ScanRequired = clientEamInfo.ScanRequired;
            Context.ComputerInfoProviderService.SaveEamInfo(computer.ComputerId, eamInfo);

            if (!String.IsNullOrEmpty(clientEamInfo.LicenseKey))
            {
                // eamInfo.License equals the client's key at this point, because this block runs
                // only when that key was non-empty and was copied above.
                Context.LicenseProviderService.AddIfNotExistLicense(eamInfo.License, clientEamInfo.LicenseType);
            }
            Context.ComputerInfoProviderService.UpdateConnectionStatus(ConnectionStatus.Connected, computer.ComputerId);
            // The cache is invalidated last, after the EAM info save and the status update.
            Context.ComputerInfoProviderService.InvalidateCache(computer);
        }

        /// <summary>
        /// Returns true only when a token is stored for the computer and it matches the sent token
        /// under EqualsOrdinalIgnoreCase. On a match it marks both the stored Computer and the
        /// in-memory ComputerInfo as authorized, invalidates the stored token, updates the license,
        /// and resets NumberAttepmts to 0.
        /// </summary>
        private static bool LoadTokenInfoFromMessage(TokenInfo tokenInfo, ComputerInfo computerInfo)
        {
            var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);            
            var token = Context.PackageProviderService.GetToken(computer.ComputerId);
            
            if (token == null || !token.Token.EqualsOrdinalIgnoreCase(tokenInfo.Token))
                return false;

            computer.IsAuthorized = true;
            computerInfo.IsAuthorized = true;
            Context.ComputerInfoProviderService.UpdateComputer(computer);

            Context.PackageProviderService.InvalidateToken(computer.ComputerId);

            Context.LicenseProviderService.UpdateIfExistLicenseImmediatelly(computer.License);            
            computerInfo.NumberAttepmts = 0;            
            return true;
        }
        
        /// <summary>
        /// Single public entry point. A DeserializationException is only logged at debug level
        /// together with the raw content. Any other exception is logged and rethrown as a
        /// ServerError built from its message.
        /// </summary>
        public void ProcessIncomeMessage(ComputerInfo computerInfo, string content)
        {
            try
            {
                var message = content.Deserialize<CommunicationMessage>();
                Tools.LogDebug(content, LogDebugString.RecievedIncomeMessage, computerInfo, message.MessageType, message.DataType);

                // An unauthorized computer may only send an Answer carrying ClientInfo or
                // TokenInfo. Anything else, for example an Answer with EAMInfo or a Request for
                // EAMSettingsInfo, is dropped and answered with a fresh token request.
                if (!computerInfo.IsAuthorized &&
                    (message.MessageType != MessageTypes.Answer ||
                    (message.DataType != ContentTypes.ClientInfo && message.DataType != ContentTypes.TokenInfo)))
                {
                    Context.SSLDaemonProviderService.SendTokenInfoRequest(computerInfo);
                    return;
                }

                switch (message.MessageType)
                {
                    case MessageTypes.None:

                        // An unsolicited Logs message goes to SaveLogInfo; every other None
                        // content type goes to ProcessIncomeNoneMessage.
                        if (message.DataType == ContentTypes.Logs)
                        {
                            SaveLogInfo(computerInfo, message.MessageBody as LogInfo);
                        }
                        else
                        {
                            ProcessIncomeNoneMessage(message.DataType, message.MessageBody, computerInfo);
                        }

                        break;

                    case MessageTypes.Answer:
                        // The raw content is passed along because settings answers are handed over
                        // in their serialized form as well.
                        ProcessAnswer(message.DataType, message.MessageBody, content, computerInfo);
                        break;

                    case MessageTypes.Request:
                        ProcessRequest(message.DataType, message.MessageBody, computerInfo, message.Parameter);
                        break;
                }
            }
            catch (DeserializationException ex)
            {
                Tools.LogDebug($"[{computerInfo}]: {ex.Message}: {content}");
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
                throw Tools.BuildException<ServerError>(message => new ServerError(message), ex.Message);
            }
        }

        /// <summary>
        /// Handles replies to server requests. Content types it does not route are only logged as
        /// unexpected.
        /// </summary>
        private void ProcessAnswer(ContentTypes contentType, object bodyContentObject, string bodyXml, ComputerInfo computerInfo)
        {
            switch (contentType)
            {
                case ContentTypes.ClientInfo:
                    {
                        ConnectComputerByInfo(bodyContentObject as ClientInfo, computerInfo);

                        // Follow-up work runs only if ConnectComputerByInfo left the computer
                        // connected. An unauthorized computer that was just sent a token request
                        // would skip this, depending on IsComputerConnected.
                        if (Context.SSLDaemonProviderService.IsComputerConnected(computerInfo))
                        {
                            ClientInfo clientInfo = bodyContentObject as ClientInfo;

                            UpdateClientUserInfo(computerInfo, clientInfo);

                            // The stored token is invalidated on this path too, after the user and
                            // EAM data have been refreshed.
                            Context.PackageProviderService.InvalidateToken(computerInfo.ComputerId);

                            Context.SSLDaemonProviderService.SendEamInfoRequest(computerInfo);
                            Context.ClientProviderService.SendSettingsToClient(computerInfo);
                        }
                        break;
                    }
                case ContentTypes.EAMInfo:
                    SaveComputerEamInfo(bodyContentObject as ClientEAMInfo, computerInfo);
                    break;
                case ContentTypes.TokenInfo:
                    {
                        // A valid token leads straight to the EAM info request and the settings
                        // push. An invalid or missing token logs an error and disconnects.
                        if (LoadTokenInfoFromMessage(bodyContentObject as TokenInfo, computerInfo))
                        {
                            Context.SSLDaemonProviderService.SendEamInfoRequest(computerInfo);
                            Context.ClientProviderService.SendSettingsToClient(computerInfo);
                        }
                        else
                        {
                            Tools.LogError(IncomeMessageManager.ConnectionErrorComputerProvideInvalidToken, computerInfo.ComputerName, Tools.SkinProvider.EAMName, computerInfo.DomainName);
                            Context.SSLDaemonProviderService.Disconnect(computerInfo);
                        }
                		break;
                    }                    
                case ContentTypes.QuickCommandResult:
                case ContentTypes.ChangeLicenseResult:
                    Context.QuickCommandsProviderService.ProcessQuickCommandAnswer(computerInfo, contentType, bodyContentObject);
                    // After a quick command or license change result is processed, fresh EAM info
                    // is requested from the client.
                    Context.SSLDaemonProviderService.SendEamInfoRequest(computerInfo);
                    break;
                case ContentTypes.QuarantineInfo:
                case ContentTypes.MoveQuarantineFilesResult:
                case ContentTypes.DeleteQuarantineInfoResult:
                case ContentTypes.RestoreQuarantineInfoResult:
                case ContentTypes.FalseDetectionQuarantineInfoResult:
                case ContentTypes.RescanQuarantineInfoResult:
                case ContentTypes.DownloadQuarantineFilesResult:
                    Context.QuarantineProviderService.ProcessQuarantineAnswers(computerInfo, contentType, bodyContentObject);
                    break;
                case ContentTypes.ModifiedEAMSettingsResult:
                case ContentTypes.EAMSettingsInfo:
                    Context.ClientProviderService.ProcessClientSettingsAnswer(computerInfo, contentType, bodyContentObject, bodyXml);
                    break;


                // These are known content types, but they are not expected as answers, so they are
                // only logged.
                case ContentTypes.EAMPermissionsInfo:
                case ContentTypes.Logs:
                    Tools.LogDebug($@"'{computerInfo}': UNEXPECTED MESSAGE RECEIVED: {contentType}");
                    break;
                default:
                    Tools.LogDebug($@"'{computerInfo}': UNEXPECTED MESSAGE RECEIVED: unknown");
                    break;
            }
        }

        /// <summary>
        /// Handles client-initiated requests. Only EAMSettingsInfo and EAMPermissionsInfo are
        /// handled; any other content type is ignored without a log entry.
        /// </summary>
        private void ProcessRequest(ContentTypes contentType, object bodyContentObject, ComputerInfo computerInfo, string oldUserParameter)
        {
            switch (contentType)
            {
                case ContentTypes.EAMSettingsInfo:
                    Context.ClientProviderService.SendSettingsToClient(computerInfo);
                    break;
                case ContentTypes.EAMPermissionsInfo:
                    // The user is taken from a typed EAMPermissionsInfoRequest body when one is
                    // sent; otherwise the message Parameter is used below.
                    var request = bodyContentObject as EAMPermissionsInfoRequest;
                    if (request != null)
                    {
                        var userName = request.UserName;
                        if (!string.IsNullOrEmpty(userName))
                        {
                            // Sanitize username in case 'domain\username'
                            if(userName.Contains("\\"))
                            {
                                // For example, "DOMAIN\name" becomes "name"; with more than one
                                // backslash, only the second segment is kept.
                                userName = userName.Split('\\')[1];
                            }

                            var user = Context.UserInfoProviderService.GetOrAddUser(userName, request.DomainName, request.HostName, request.IsAdmin, request.IsDomain);
                            computerInfo.UserId = user.UserId;
                        }
                    }
                    else
                    {
                        // Without a typed body, the Parameter is used as the user name, together
                        // with the connection's domain, its computer name and the stored IsDomain
                        // flag, and with admin set to false.
                        var computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);

                        // Fix tricky call made from old EAM clients (those that don't send ClientEAMInfoRequest before this call)
                        if (computer != null && !string.IsNullOrEmpty(oldUserParameter))
                        {
                            var user = Context.UserInfoProviderService.GetOrAddUser(oldUserParameter, computerInfo.DomainName, computerInfo.ComputerName, computer.IsDomain, false);
                            computerInfo.UserId = user.UserId;
                        }
                    }

                    // Permissions are sent in every case, even when no user could be resolved and
                    // UserId keeps its old value.
                    Context.ClientProviderService.SendPermissionsToClient(computerInfo);

                    break;
            }
        }

        /// <summary>
        /// Handles messages the client pushes without a server request. Unknown content types are
        /// only logged.
        /// </summary>
        private void ProcessIncomeNoneMessage(ContentTypes contentType, object bodyContentObject, ComputerInfo computerInfo)
        {
            switch (contentType)
            {
                case ContentTypes.StatusInfo:
                    Context.ComputerInfoProviderService.SaveEamStatusInfo(computerInfo.ComputerId, bodyContentObject as Messages.Structures.InfoMessage.StatusInfo);
                    break;
                case ContentTypes.EAMInfo:
                    SaveComputerEamInfo(bodyContentObject as ClientEAMInfo, computerInfo);
                    break;
                case ContentTypes.ClientInfo:
                    // Unlike the ClientInfo answer, this does not run ConnectComputerByInfo; it
                    // only refreshes user and EAM data, and only when the computer is already
                    // connected.
                    if (Context.SSLDaemonProviderService.IsComputerConnected(computerInfo))
                    {
                        UpdateClientUserInfo(computerInfo, bodyContentObject as ClientInfo);
                    }
                    break;
                case ContentTypes.QuickCommandResult:
                    Context.QuickCommandsProviderService.ProcessQuickCommandAnswer(computerInfo, contentType, bodyContentObject);
                    break;

                default:
                    Tools.LogDebug($@"'{computerInfo}': ProcessIncomeNoneMessage UNEXPECTED MESSAGE RECEIVED: unknown");
                    break;
            }
        }

        private void SaveLogInfo(ComputerInfo computerInfo, LogInfo logInfo)
        {
            // The whole body runs inside Tools.SilentExecute.
            Tools.SilentExecute(() =>
            {
                ReportComputer reportComputer = null;
                Computer computer = Context.DalManagerService.DalService.SystemDbExecutor.Execute((executor) =>
                {
                    // The computer is matched by HostName against the connection's ComputerName,
                    // not by ComputerId; with no match nothing is stored.
                    return executor.FirstOrDefault<Computer>(c => c.HostName == computerInfo.ComputerName);
                });

                if (computer == null)
                    return;

                long? scanLogId = null;
                // Source carries a scan log id as text. For example, "42" routes the entry to the
                // scan path, while an empty Source or "0" falls through to the LogType switch.
                if (logInfo.Source.HaveValue())
                {
                    scanLogId = long.Parse(logInfo.Source);
                }

                if (scanLogId != null && scanLogId > 0)
                {
                    // A callback set on the ComputerInfo for a running scan receives the entry;
                    // without one, the entry is written as a general info log.
                    if (computerInfo.OnScanMessageRecieved != null)
                    {
                        computerInfo.OnScanMessageRecieved(logInfo, scanLogId.Value);
                    }
                    else
                    {
                        Context.JobDispatcherService.Tools.LogInfo(computer, logInfo.Details, SSLDaemonService.LogMessage, computer.HostName,
                            logInfo.Time.ToStringInInstalledUICultureFormat(), logInfo.Message);
                    }
                }
                else
                {
                    IGetReportComputerCommand getReportComputerCommand = null;
                    // LogType is an int compared against the cast LogInfoTypes values. Each case
                    // builds a report command only when AttachedInfo has the matching type;
                    // otherwise the command stays null.
                    switch (logInfo.LogType)
                    {

                        case (int)LogInfoTypes.Infection:
                            if (logInfo.AttachedInfo is AttachedInfo.InfectionInfo)
                            {
                                var actionTaken = (logInfo.AttachedInfo as AttachedInfo.InfectionInfo);
                                getReportComputerCommand = new AddInfectionCommand(Tools, _reportLocalizer, actionTaken, computer, logInfo.UserName);
                            }
                            break;
                        case (int)LogInfoTypes.UpdateInfo:
                            var updateLogInfo = (logInfo.AttachedInfo as AttachedInfo.UpdateInfo);
                            bool updateResult;
                            // Success is a string parsed with bool.TryParse, so "True" or "false"
                            // are accepted and any other value skips the report. The timestamp is
                            // local DateTime.Now, unlike the UTC times used elsewhere here.
                            if (updateLogInfo != null && bool.TryParse(updateLogInfo.Success, out updateResult))
                            {
                                getReportComputerCommand = new AddInnerEamUpdateCommand(Tools, updateResult, DateTime.Now, computer);
                            }
                            break;
                        case (int)LogInfoTypes.BlockedHostInfo:
                            if (logInfo.AttachedInfo is AttachedInfo.BlockedHostInfo)
                            {
                                var blockedInfo = (logInfo.AttachedInfo as AttachedInfo.BlockedHostInfo);
                                getReportComputerCommand = new AddBlockedHostCommand(Tools, _reportLocalizer, blockedInfo, computer, logInfo.UserName);
                            }
                            break;
                        case (int)LogInfoTypes.BehaviorBlockerInfo:
                            if (logInfo.AttachedInfo is AttachedInfo.BehaviorBlockerInfo)
                            {
                                var behaviourInfo = (logInfo.AttachedInfo as AttachedInfo.BehaviorBlockerInfo);
                                getReportComputerCommand = new AddBehaviorBlockerCommand(Tools, _reportLocalizer, behaviourInfo, computer, logInfo.UserName);

                            }
                            break;
                        default:
                            Context.JobDispatcherService.Tools.LogInfo(computer, logInfo.Details, SSLDaemonService.LogMessage, computer.HostName,
                                logInfo.Time.ToStringInInstalledUICultureFormat(), logInfo.Message);
                            break;
                    }

                    // When no command was built, reportComputer stays null, which is also always
                    // the case on the scan path.
                    reportComputer = getReportComputerCommand?.Execute();
                }

                // The forensics log is added on every path, with reportComputer possibly null.
                if (logInfo.ForensicsLogInfo != null)
                {
                    // After mapping, the date, details and user are overridden from the log entry;
                    // Details takes logInfo.Message, not logInfo.Details.
                    var forensicsLógInfo = AutoMapperService.Map<Entities.Db.Log.ForensicsLog>(logInfo.ForensicsLogInfo);
                    var additionalInfo = new AdditionalInfo(logInfo.AdditionalInfo);
                    forensicsLógInfo.Date = logInfo.Time;
                    forensicsLógInfo.Details = logInfo.Message;
                    forensicsLógInfo.UserName = logInfo.UserName;
                    Context.ComputerInfoProviderService.AddForensicsLog(forensicsLógInfo, additionalInfo, computer, reportComputer);
                }
            });
        }
    }
}
